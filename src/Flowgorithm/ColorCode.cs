/*
 * Holds an ordered list of ColorLine entries, each pairing a line of text with its indent and the
 * IStyled source that produced it. Add(ColorCode) appends the other list's own ColorLine objects
 * in their order. Last returns null when the list is empty.
 */
using System.Collections;

namespace Flowgorithm
{
	internal class ColorCode
	{
		private ArrayList lines;

		public ColorCode()
		{
			lines = new ArrayList();
		}

		public ColorCode(Stm.IStyled source, int indent, string text)
		{
			lines = new ArrayList();
			lines.Add(new ColorLine(source, indent, text));
		}

		#region Public Properties

		public ColorLine this[int index]
		{
			get
			{
				return lines[index] as ColorLine;
			}
		}
		#endregion

		#region Public Methods

		public void Add(ColorLine line)
		{
			lines.Add(line);
		}

		public void Add(ColorCode code)
		{
			for (int i = 0; i < code.Count; i++)
			{
				lines.Add(code[i]);
			}
		}


		public void Add(Stm.IStyled source, int indent, string text)
		{
			lines.Add(new ColorLine(source, indent, text));
		}

		public void Add(int indent, string text)
		{
			// Lines added this way have no source statement.
			lines.Add(new ColorLine(null, indent, text));
		}
		public void Clear()
		{
			lines.Clear();
		}

		#endregion

		#region Public Properties

		public int Count
		{
			get
			{
				return lines.Count;
			}
		}

		public ColorLine Last
		{
			get
			{
				if (lines.Count == 0)
				{
					return null;
				}
				return lines[lines.Count-1] as ColorLine;
			}
		}
		#endregion

	}
}
