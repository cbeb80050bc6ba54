// A scope: its variables, streams and methods, the argument values of a call, and the scope it
// sits in. Names are looked up through the enclosing scopes, trimmed and ignoring case.
using System;
using System.Collections.Generic;

internal static partial class Exp
{
    public class ScopeEnviron
    {
        private ScopeEnviron parent;

        public List<Variable> LocalVariables { get; } = new List<Variable>();
        public List<Stream> LocalStreams { get; } = new List<Stream>();
        public MethodList LocalMethods { get; } = new MethodList();

        /// <summary>
        /// The argument values a function call hands to the method running in this scope.
        /// </summary>
        public List<Instance> External { get; } = new List<Instance>();

        public ScopeEnviron()
        {
        }

        public ScopeEnviron(ScopeEnviron parent)
        {
            this.parent = parent;
        }

        internal ScopeEnviron Parent
        {
            get { return parent; }
        }

        /// <summary>
        /// The variable named name in this scope or an enclosing one; null when there is none.
        /// </summary>
        public Variable Variable(string name)
        {
            string key = (name ?? "").Trim();

            for (ScopeEnviron scope = this; scope != null; scope = scope.parent)
                foreach (Variable v in scope.LocalVariables)
                    if (string.Equals(v.Name, key, StringComparison.OrdinalIgnoreCase))
                        return v;
            return null;
        }

        public bool HasVariable(string name)
        {
            return Variable(name) != null;
        }

        /// <summary>
        /// The stream named name in this scope or an enclosing one; null when there is none.
        /// </summary>
        public Stream Stream(string name)
        {
            for (ScopeEnviron scope = this; scope != null; scope = scope.parent)
                foreach (Stream s in scope.LocalStreams)
                    if (s.Name == name)
                        return s;
            return null;
        }

        /// <summary>
        /// The scope whose methods include name, searching outwards; null when none has it.
        /// </summary>
        internal ScopeEnviron MethodOwner(string name)
        {
            for (ScopeEnviron scope = this; scope != null; scope = scope.parent)
                if (scope.LocalMethods.Contains(name))
                    return scope;
            return null;
        }

        /// <summary>
        /// Methods by name (trimmed, ignoring case), in the order they were added.
        /// </summary>
        public class MethodList
        {
            private List<IMethod> list = new List<IMethod>();

            public int Count
            {
                get { return list.Count; }
            }

            public IMethod this[int index]
            {
                get { return list[index]; }
                set { list[index] = value; }
            }

            /// <summary>
            /// The method named name, or null.
            /// </summary>
            public IMethod this[string name]
            {
                get
                {
                    int i = FindIndex(name);
                    return i == -1 ? null : list[i];
                }
            }

            public int Add(IMethod method)
            {
                list.Add(method);
                return list.Count - 1;
            }

            public void Remove(string name)
            {
                int i = FindIndex(name);
                if (i != -1)
                    list.RemoveAt(i);
            }

            public void Clear()
            {
                list.Clear();
            }

            public bool Contains(string name)
            {
                return FindIndex(name) != -1;
            }

            public int FindIndex(string name)
            {
                string key = (name ?? "").Trim();

                for (int i = 0; i < list.Count; i++)
                    if (string.Equals(list[i].Name, key, StringComparison.OrdinalIgnoreCase))
                        return i;
                return -1;
            }
        }
    }

    /// <summary>
    /// Parameter and Local variables show in the variable watch; Hidden ones ($folder, a
    /// function's return value) do not.
    /// </summary>
    public enum VariableCategory
    {
        Local,
        Parameter,
        Hidden
    }

    public class Variable
    {
        public string Name { get; }
        public Instance Instance { get; }
        public VariableCategory Category { get; }

        /// <summary>
        /// An uninitialized scalar.
        /// </summary>
        public Variable(string name, BaseType type, VariableCategory category)
            : this(name, new Instance(type), category)
        {
        }

        /// <summary>
        /// A variable that shares instance (an array passed by reference).
        /// </summary>
        public Variable(string name, Instance instance, VariableCategory category)
        {
            Name = (name ?? "").Trim();
            Instance = instance;
            Category = category;
        }

        /// <summary>
        /// A scalar that starts with initialText read as type.
        /// </summary>
        public Variable(string name, string initialText, BaseType type, VariableCategory category)
            : this(name, new Instance(initialText, type), category)
        {
        }

        /// <summary>
        /// An array of arraySize uninitialized elements, or an uninitialized scalar when
        /// arraySize is 0.
        /// </summary>
        public Variable(string name, int arraySize, BaseType type, VariableCategory category)
            : this(name, arraySize == 0 ? new Instance(type) : new Instance(type, arraySize), category)
        {
        }
    }
}
