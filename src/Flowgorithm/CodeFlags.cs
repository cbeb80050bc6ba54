/*
 * Keeps named boolean flags for code generation, with lookups that fall back to an optional Parent
 * list and read as false when no list in the chain holds the name. SetTypeFlags and SetExprFlags
 * describe one or two expressions by type name plus a suffix: they first clear every type flag for
 * those suffixes, then set the matching ones, so a flag left over from an earlier expression
 * cannot stay true. HasFlags and Add take comma-separated names where a leading "~" means false,
 * and ToString writes the local flags back in that same format.
 */
using System;
using System.Windows.Forms;
using Flowgorithm;

namespace Flowgorithm
{
	/// <summary>
	/// A class to manage boolean flags used when generating code
	/// </summary>
	internal class CodeFlags : Flowchart.NamedList
	{
		#region Public Declarations

		public Stm.StatementList Declares;
		public CodeFlags Parent;
		#endregion

		#region Public Methods

		/// <summary>
		/// Initializes the object without a Parent.
		/// </summary>
		public CodeFlags()
		{
			Declares = new Stm.StatementList();
			Parent = null;
		}

		/// <summary>
		/// Initializes the object and sets the Parent to the CodeFlags value provided.
		/// </summary>
		/// <param name="parent">the list to use as the Parent</param>
		public CodeFlags(CodeFlags parent)
		{
			Declares = new Stm.StatementList();
			Parent = parent;
		}

		/// <summary>
		/// Supplies false for a name the list does not hold, which matches the indexer's result
		/// when no Parent holds it either.
		/// </summary>
		public override object NotFound(string name)
		{
			return false;
		}

		private string fixName(string name)
		{
			// Names taken from a comma list are trimmed and passed through ASCII.LCase before use.
			// The indexer itself does not do this, so names used directly must already be in that
			// form.
			return ASCII.LCase(name.Trim());
		}

		/// <summary>
		/// Any type other than the four listed maps to "none". The clearing helpers never reset
		/// flags built on "none".
		/// </summary>
		private string getFlagTypeName(Exp.BaseType type)
		{
			string fieldValue;
			switch(type)
			{
				case Exp.BaseType.Boolean:
					fieldValue = "boolean";
					break;
				case Exp.BaseType.Integer:
					fieldValue = "integer";
					break;
				case Exp.BaseType.Real:
					fieldValue = "real";
					break;
				case Exp.BaseType.String:
					fieldValue = "string";
					break;
				default:
					fieldValue = "none";
					break;
			}
			return fieldValue;
		}
		
		private void setTypeFlagsFalse(string suffix)
		{
			this["integer"   + suffix] = false;
			this["real"      + suffix] = false;
			this["boolean"   + suffix] = false;
			this["string"    + suffix] = false;
		}

		/// <summary>
		/// For example, with suffixes "-1" and "-2" and separator "-", this clears "integer-1"
		/// through "string-2" and all 16 pairs from "integer-integer" to "string-string", 24 flags
		/// in all.
		/// </summary>
		private void setTypeFlagsFalse(string suffix1, string suffix2, string sep)
		{
			this["integer"   + suffix1] = false;
			this["real"      + suffix1] = false;
			this["boolean"   + suffix1] = false;
			this["string"    + suffix1] = false;
			this["integer"   + suffix2] = false;
			this["real"      + suffix2] = false;
			this["boolean"   + suffix2] = false;
			this["string"    + suffix2] = false;
			this["integer"   + sep + "integer"] = false;
			this["integer"   + sep + "real"]    = false;
			this["integer"   + sep + "boolean"] = false;
			this["integer"   + sep + "string"]  = false;
			this["real"      + sep + "integer"] = false;
			this["real"      + sep + "real"]    = false;
			this["real"      + sep + "boolean"] = false;
			this["real"      + sep + "string"]  = false;
			this["boolean"   + sep + "integer"] = false;
			this["boolean"   + sep + "real"]    = false;
			this["boolean"   + sep + "boolean"] = false;
			this["boolean"   + sep + "string"]  = false;
			this["string"    + sep + "integer"] = false;
			this["string"    + sep + "real"]    = false;
			this["string"    + sep + "boolean"] = false;
			this["string"    + sep + "string"]  = false;
		}

		public void SetExprFlags(GenerateExp expr1, string suffix1, GenerateExp expr2, string suffix2, string betweenBoth)
		{
			SetTypeFlags(expr1.Type, suffix1, expr2.Type, suffix2, betweenBoth);
			this["literal" + suffix1] = expr1.IsLiteral;
			this["literal" + suffix2] = expr2.IsLiteral;
			this["variable" + suffix1] = expr1.IsVariable;
			this["variable" + suffix2] = expr2.IsVariable;
			// In this two-expression form the tag gets the same "tag-" prefix that the
			// single-expression form adds.
			if (expr1.Tag != "")
			{
				this["tag-" + expr1.Tag + suffix1] = true;
			}
			if (expr2.Tag != "")
			{
				this["tag-" + expr2.Tag + suffix2] = true;
			}
		}

		public void SetExprFlags(GenerateExp expr, string suffix)
		{
			SetTypeFlags(expr.Type, suffix);
			this["literal" + suffix] = expr.IsLiteral;
			this["variable" + suffix] = expr.IsVariable;
			if (expr.Tag != "")
			{
				this["tag-" + expr.Tag + suffix] = true;
			}
		}

		public void SetExprFlags(GenerateExp expr)
		{
			SetExprFlags(expr, "");
		}

		/// <summary>
		/// For example, Integer with "-1" and Real with "-2" joined by "-" leaves "integer-1",
		/// "real-2" and "integer-real" true and the other 21 type flags false.
		/// </summary>
		public void SetTypeFlags(Exp.BaseType type1, string suffix1, Exp.BaseType type2, string suffix2, string betweenBoth)
		{
			this.setTypeFlagsFalse(suffix1, suffix2, betweenBoth);
			this[getFlagTypeName(type1) + suffix1] = true;
			this[getFlagTypeName(type2) + suffix2] = true;
			this[getFlagTypeName(type1) + betweenBoth + getFlagTypeName(type2)] = true;
		}

		public void SetTypeFlags(Exp.BaseType type, string suffix)
		{
			this.setTypeFlagsFalse(suffix);
			this[getFlagTypeName(type) + suffix] = true;
		}

		public void SetTypeFlags(Exp.BaseType type)
		{
			SetTypeFlags(type, "");
		}

		/// <summary>
		/// Combines the names with AND and stops at the first false one. Empty entries are skipped,
		/// so "" or "a,,b" still works, and a blank list returns true.
		/// </summary>
		public bool HasFlags(string names)
		{
			string[] namelist = this.getFlagNameList(names);
			bool current = true;
			int i;
			for (i = 0; current && i < namelist.Length; i++)
			{
				if (namelist[i] != "")
				{
					if (namelist[i].StartsWith("~"))
					{
						string fname = namelist[i].Substring(1);
						// A name no list in the chain holds reads as false, so "~x" is true for an
						// unknown x.
						current = !this[fname];
					}
					else
					{
						current = this[namelist[i]];
					}
				}
			}
			return current;
		}

		public void Add(string names)
		{
			if (names.Trim() != "")
			{
				int i;
				string[] namelist = this.getFlagNameList(names);
				for (i = 0; i < namelist.Length; i++)
				{
					if (namelist[i].StartsWith("~"))
					{
						// An explicit false is stored in this list, so it hides a true value held
						// by the Parent.
						this[namelist[i].Substring(1)] = false;
					}
					else
					{
						this[namelist[i]] = true;
					}
				}
			}
		}

		private string[] getFlagNameList(string names)
		{
			string[] namelist = names.Split(',');
			for (int i = 0; i < namelist.Length; i++)
			{
				namelist[i] = fixName(namelist[i]);
			}
			return namelist;
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// Reads check this list first and then ask the Parent, recursively. Writes only ever go to
		/// this list.
		/// </summary>
		public bool this[string name]
		{
			get
			{
				if (Contains(name))
				{
					return (bool)(base[name]);
				}
				else
				{
					return Parent != null && Parent[name];
				}
			}
			set
			{
				base[name] = value;
			}
		}
		#endregion

		#region Overrides

		/// <summary>
		/// Lists only this level's flags, not the Parent's, in the "a, ~b" form that Add accepts.
		/// </summary>
		public override string ToString()
		{
			int i;
			string name;
			string current = "";
			for (i = 0; i < Count; i++)
			{
				name = this.NameAt(i);
				if (!(bool)this[i])
				{
					name = "~" + name;
				}
				if (i != 0)
				{
					current += ", ";
				}
				current += name;
			}
			return current;
		}
		#endregion
	}
}
