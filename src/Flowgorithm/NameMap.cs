using System;
using System.Windows.Forms;
using Flowgorithm;

namespace Flowgorithm
{
	/// <summary>
	/// A class to manage the mapping of variable names as they appear in the flowchart to names as they must appear in the code.
	/// </summary>
	internal class NameMap
	{
		public Exp.BaseType Type;
		public bool IsArray;
		public string NewName;
		public NameSource Source;
		public string Index0, Index1;

		/// <summary>
		/// Initializes the object using the values entered.
		/// </summary>
		/// <param name="type">the data type associated with the variable</param>
		/// <param name="isArray">whether the variable is an array or not</param>
		/// <param name="newName">the name of the variable as it must appear in the code</param>
		public NameMap(Exp.BaseType type, bool isArray, string newName)
		{
			// A null name is stored as an empty string, so NewName is never null and callers can
			// concatenate it without a check.
			if (newName == null)
			{
				newName = "";
			}
			this.Type = type;
			this.IsArray = isArray;
			this.NewName = newName;
			// Without a source argument the origin is recorded as Unknown, which SourceName
			// reports as "unknown".
			Source = NameSource.Unknown;
			Index0 = "";
			Index1 = "";
		}

		/// <summary>
		/// Initializes the object using the values entered.
		/// </summary>
		/// <param name="type">the data type associated with the variable</param>
		/// <param name="isArray">whether the variable is an array or not</param>
		/// <param name="newName">the name of the variable as it must appear in the code</param>
		/// <param name="source">the source of the name (declare, parameter, or function)</param>
		public NameMap(Exp.BaseType type, bool isArray, string newName, NameSource source)
		{
			if (newName == null)
			{
				newName = "";
			}
			this.Type = type;
			this.IsArray = isArray;
			this.NewName = newName;
			Source = source;
			// Indexes default to empty strings rather than null, so code reading Index0 and Index1
			// can treat them as text.
			Index0 = "";
			Index1 = "";
		}

		/// <summary>
		/// Initializes the object using the values entered.
		/// </summary>
		/// <param name="type">the data type associated with the variable</param>
		/// <param name="isArray">whether the variable is an array or not</param>
		/// <param name="newName">the name of the variable as it must appear in the code</param>
		/// <param name="index0">the starting index of the array (e.g. 1)</param>
		/// <param name="index1">the ending index of the arry (e.g. 10)</param>
		public NameMap(Exp.BaseType type, bool isArray, string newName, NameSource source, string index0, string index1)
		{
			if (newName == null)
			{
				newName = "";
			}
			this.Type = type;
			this.IsArray = isArray;
			this.NewName = newName;
			Source = source;
			// These are stored as given and may be null here, unlike NewName, which is always
			// replaced by an empty string when null.
			Index0 = index0;
			Index1 = index1;
		}

		#region Public Properties

		/// <summary>
		/// Maps Source to the lowercase word for its origin; any value other than Function,
		/// Parameter or Declare gives "unknown".
		/// </summary>
		public string SourceName
		{
			get
			{
				switch(Source)
				{
					case NameSource.Function:
						return "function";
					case NameSource.Parameter:
						return "parameter";
					case NameSource.Declare:
						return "declare";
					default:
						return "unknown";
				}
			}
		}


		#endregion
	}
}
