using System;
using System.Collections;

namespace Flowgorithm
{
	/// <summary>
	/// Intermediary expressions used by code generation
    /// This allows flexibility to convert types, strings, etc. on the fly
	/// </summary>
    internal class GenerateExp
	{
		public string Text;					// text/code defining expression
		public int Precedence;				// precedence of the text
		public Exp.BaseType Type;			// Flowgorithm base type
        public GenerateExpSource Source;    // origin of expression (literal or variable)
        public string Tag;					// optional tag, commonly used for browsing multi-dimensional arrays

		public GenerateExp()
		{
			Text = "";
			Precedence = 0;
			Type = Exp.BaseType.None;
            Source = GenerateExpSource.Expression;
			Tag = "";
		}

        /// <summary>
        /// Source is always Expression here; callers set Literal or Variable afterwards.
        /// </summary>
        public GenerateExp(string text, int precedence, Exp.BaseType type)
		{
			Text = text;
			Precedence = precedence;
			Type = type;
			Source = GenerateExpSource.Expression;
			Tag = "";
		}

        public GenerateExp(string text, int precedence, Exp.BaseType type, string tag)
		{
			Text = text;
			Precedence = precedence;
			Type = type;
			Source = GenerateExpSource.Expression;
			Tag = tag;
		}

		/// <summary>
		/// A left operand with equal or higher precedence stays bare, so "a - b" on the left of "-"
		/// gives "a - b - c" with no extra parentheses.
		/// </summary>
		public string ParanLeft(int requiredPrecedence)
		{
			// add parantheses if necessary for right-to-left evaluation
			if(Precedence >= requiredPrecedence)
				return Text;
			return "(" + Text + ")";
		}

		/// <summary>
		/// A right operand with equal precedence is wrapped, so "b - c" on the right of "-" gives
		/// "a - (b - c)" and keeps its grouping.
		/// </summary>
		public string ParanRight(int requiredPrecedence)
		{
			// add parantheses if necessary for left-to-right evaluation
			if(Precedence > requiredPrecedence)
				return Text;
			return "(" + Text + ")";
		}

		/// <summary>
		/// Equal precedence is wrapped here, just as for a right operand.
		/// </summary>
		public string ParanUnary(int requiredPrecedence)
		{
			// add parantheses if necessary for unary op
			return ParanRight(requiredPrecedence);
		}

		/// <summary>
		/// Same rule as ParanLeft: parentheses only when this precedence is lower than required.
		/// </summary>
		public string Paran(int requiredPrecedence)
		{
			// add parantheses if necessary
			if(Precedence >= requiredPrecedence)
				return Text;
			return "(" + Text + ")";
		}

		public override string ToString()
		{
			return Text;
		}

		// Legacy code that helps simplify type checking
		// These have a more verbose older style so that the code is closer to resulting flowart
		public bool IsString
		{
			get
			{
                return (this.Type == Exp.BaseType.Character || this.Type == Exp.BaseType.String);
			}
		}

		public bool IsNumber
		{
			get
			{
                return (this.Type == Exp.BaseType.Integer || this.Type == Exp.BaseType.Real);
			}
		}

		public bool IsReal
		{
			get
			{
                return (this.Type == Exp.BaseType.Real);
			}
		}

		public bool IsInteger
		{
			get
			{
                return (this.Type == Exp.BaseType.Integer);
			}
		}

		public bool IsBoolean
		{
			get
			{
                return (this.Type == Exp.BaseType.Boolean);
			}
		}
        public bool IsLiteral
        {
            get
            {
                return (this.Source == GenerateExpSource.Literal);
            }
        }

        public bool IsVariable
        {
            get
            {
                return (this.Source == GenerateExpSource.Variable);
            }
        }
    }
    /// <summary>
    /// The new members hide the ArrayList ones, so code that goes through an ArrayList reference
    /// can still store items of any type.
    /// </summary>
    class GenerateExpList : ArrayList
    {
        new public GenerateExp this[int index]
        {
            // Using "as" gives null for an item that is not a GenerateExp, rather than throwing.
            get { return base[index] as GenerateExp; }
            set { base[index] = value; }
        }

        new public int Add(GenerateExp item)
        {
            return base.Add(item);
        }
    }
}
