using System;

namespace Flowgorithm
{
	/// <summary>
	/// A class to hold both a line of code and the statement responsible for it
	/// </summary>
	internal class ColorLine
	{
		public Stm.IStyled Source;
		public String text;
		public int Indent;

		public string Text
		{
			get
			{
				return text;
			}
			set
			{
				// Newlines are removed so that one ColorLine always holds a single line of output.
				text = value.Replace("\n", "");
			}
		}

		/// <summary>
		/// Initializes the object using null and empty string as default values.
		/// </summary>
		public ColorLine()
		{
			this.Source = null;
			this.Text = "";
			this.Indent = 0;
		}

		/// <summary>
		/// Initializes the object and sets the Source and Text variables to the passed values.
		/// </summary>
		/// <param name="source">the source of the line of code, in this case an IStyled interface</param>
		/// <param name="text">the line of code</param>
		public ColorLine(Stm.IStyled source, int indent, string text)
		{
			// A negative indent is clamped to zero.
			if(indent < 0)
			{
				indent = 0;
			}
			this.Source = source;
			this.Text = text;
			this.Indent = indent;
		}
	}
}
