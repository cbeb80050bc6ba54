using System;
using System.Windows.Forms;
using Flowgorithm;

namespace Flowgorithm
{
	/// <summary>
	/// The class for creating a list of NameMap.
	/// </summary>
	internal class NameMapList : Flowchart.NamedList
	{
		#region Public Declarations

		public NameMapList Parent;
		#endregion

		#region Public Methods

		/// <summary>
		/// Adds a new NameMap to the list using the name key as the reference.
		/// </summary>
		/// <param name="Name">the key to use when accessing the NameMap</param>
		/// <param name="Value">the NameMap to add</param>
		public new int Add(string Name, NameMap Value)
		{
			return base.Add(Name, Value);
		}

		/// <summary>
		/// Gets the NameMap at the position in the list specified by index.
		/// </summary>
		public NameMap this[int Index]
		{
			get
			{
				return (NameMap)(base[Index]);
			}
			set
			{
				base[Index] = value;
			}
		}

		/// <summary>
		/// Gets the NameMap specified by the key Name.
		/// </summary>
		public NameMap this[string Name]
		{
			get
			{
				// Lookup checks this scope first, then walks up through the Parent chain, so an
				// inner name hides an outer one with the same key.
				if (Contains(Name))
				{
					return (NameMap)(base[Name]);
				}
				else if (Parent != null)
				{
					return Parent[Name];
				}
				else
				{
					// A name found in no scope is added to the outermost list with type None and
					// its flowchart name unchanged, so later lookups return that same entry.
					NameMap Map = new NameMap(Exp.BaseType.None, false, Name);
					base.Add(Name, Map);
					return Map;
				}
			}
			set
			{
				base[Name] = value;
			}
		}




		/// <summary>
		/// Initializes the object.
		/// </summary>
		public NameMapList() { }

		/// <summary>
		/// Initializes the object and sets the Parent to the NameMapList value specified.
		/// </summary>
		/// <param name="parent">the NameMapList to use as the Parent</param>
		public NameMapList(NameMapList parent)
		{
			Parent = parent;
		}

		/// <summary>
		/// Returns a fresh entry with an empty NewName each time and does not store it, unlike the
		/// string indexer, which adds a missing name.
		/// </summary>
		public override object NotFound(string name)
		{
			return new NameMap(Exp.BaseType.None, false, "");
		}

		public string ToList(Stm.StringList names)
		{
			return ToList(names, "", "");
		}

		/// <summary>
		/// Joins mapped names with ", " and wraps each one in prefix and postfix, so names a and b
		/// with prefix "&amp;" give "&amp;A, &amp;B" when they map to A and B. An empty list gives
		/// "".
		/// </summary>
		public string ToList(Stm.StringList names, string prefix, string postfix)
		{
			int i;
			string current = "";
			for (i = 0; i < names.Count; i++)
			{
				if (i != 0)
				{
					current += ", ";
				}
				current += prefix + this[names[i]].NewName + postfix;
			}
			return current;
		}
		#endregion
	}
}
