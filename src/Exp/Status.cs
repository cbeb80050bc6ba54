// Status of a step: a code plus named fields that describe it (a variable name, a required and an
// actual type, ...). Ok, Complete, Pause and WaitInput are the only codes that are not errors.
using System.Globalization;

internal static partial class Exp
{
    public static class Status
    {
        /// <summary>
        /// Ok must stay the default value: the run loop goes on while a step returns default(Code).
        /// </summary>
        public enum Code
        {
            Ok = 0,
            Complete,
            Pause,
            WaitInput,

            // syntax
            Incomplete,
            LexicalError,
            SyntaxEnd,
            SyntaxUnexpected,
            IdentifierInvalid,

            // types
            ArgCountMismatch,
            ArgTypeMismatch,
            SubscriptTypeMismatch,
            AssignTypeMismatch,
            MathTypeMismatch,
            BooleanTypeMismatch,
            CompareTypeMismatch,
            EqualityTypeMistmatch,
            NotTypeMismatch,
            NegateTypeMismatch,
            ShapeTypeMismatch,

            // run time
            VarNotInitialized,
            VarNotDeclared,
            DuplicateDef,
            MissingSubscripts,
            BadSubscript,
            NotAnArray,
            IllegalValue,
            ModulusByZero,
            DivideByZero,
            Overflow,
            StepIsZero,
            StepIsNegative,

            // functions
            MethodNotDefined,
            FuncMissingReturnVar,
            FuncReturnsNoValue,

            // files
            FileInvalidMode,
            FileReadPastEnd,
            FileNotFound,
            FileCannotAccess,
            FileAlreadyOpen,
            FileNotOpen,
            FileAlreadyExists,

            StackOverflow,
            Internal
        }

        /// <summary>
        /// Name marks a field whose value is a shape, field or type name to be translated; Text
        /// marks literal text such as a user identifier or a message.
        /// </summary>
        public enum Type
        {
            Text,
            Name
        }

        public class Field
        {
            public string Name { get; }
            public string Value { get; }
            public Type Type { get; }

            public Field(string name, string value) : this(name, Type.Text, value)
            {
            }

            public Field(string name, int value) : this(name, Type.Text, value.ToString(CultureInfo.InvariantCulture))
            {
            }

            public Field(string name, Type type, string value)
            {
                Name = name;
                Type = type;
                Value = value ?? "";
            }
        }

        public class Data
        {
            private Field[] fields;

            public Code Code { get; }

            public Data() : this(Code.Ok)
            {
            }

            public Data(Code code, params Field[] fields)
            {
                Code = code;
                this.fields = fields ?? new Field[0];
            }

            public bool IsError
            {
                get { return Code != Code.Ok && Code != Code.Complete && Code != Code.Pause && Code != Code.WaitInput; }
            }

            public int Count
            {
                get { return fields.Length; }
            }

            public Field this[int index]
            {
                get { return fields[index]; }
            }
        }
    }
}
