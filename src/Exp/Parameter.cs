// Parameters of a function, and the interface a callable function offers to the interpreter.
using System.Collections;

internal static partial class Exp
{
    /// <summary>
    /// A function the interpreter can call by name. The implementer is also the IExpression that
    /// runs in the call's scope, with the arguments in ScopeEnviron.External.
    /// </summary>
    public interface IMethod
    {
        string Name { get; }
        BaseType ReturnType { get; }
    }

    public class Parameter
    {
        public string Name { get; set; } = "";
        public BaseType Type { get; set; } = BaseType.Integer;
        public bool IsArray { get; set; }

        /// <summary>
        /// The type's name for messages, with " Array" for an array parameter.
        /// </summary>
        public string TypeName()
        {
            return Type.ToString() + (IsArray ? " Array" : "");
        }
    }

    public class ParameterList : ArrayList
    {
        public new Parameter this[int index]
        {
            get { return base[index] as Parameter; }
            set { base[index] = value; }
        }
    }
}
