using System;
using System.Collections;					// for ArrayList
namespace Flowgorithm;

internal static partial class Stm
{
	#region Statement Stack

	// ============================================================================================================

	public class StringList : System.Collections.ArrayList
	{
		// adds a string to the list

		public int Add(string text)
		{
			// Typed wrapper over ArrayList. The string indexer hides the object one and casts on
			// every read.
			return base.Add(text);
		}

		#region Array Functions

		// typed access to the string at the given position

		public new string this[int index]
		{
			// Throws InvalidCastException if something other than a string was stored through the
			// base list.
			get { return (string)base[index]; }
			set { base[index] = value; }
		}

		#endregion Array Functions
	}

	// ============================================================================================================

	// a specialized statementlist that does not need
	// much more than ExpressionList carries since all Statement-content
	// is an ExpressionList. We could have used ExpressionList, but this
	// matches the C# name more closely

	public partial class Block : Stm.Statement
	{
		/// <summary>
		/// Holds the child statements in order. Every change to statements ends with
		/// updateBaseItems, and new mutators must do the same.
		/// </summary>
		private Flowchart.ChartItemList lines = new Flowchart.ChartItemList();
		private Stm.StatementList statements = new Stm.StatementList();

		public Block()
		{
			// HandlesSelection is set, yet SelectionPoint is always false, so a click never
			// selects the block itself.
			this.HandlesSelection = true;
		}


		public override bool SelectionPoint(int X, int Y)
		{
			return false;
		}

		public override Exp.ExpressionList SubExpressions
		{
			get
			{
				return this.statements;
			}
		}

		public override Exp.Status.Data Initialize(Exp.ScopeEnviron environ, Exp.Instance values)
		{
			return new Exp.Status.Data();
		}

		public override Exp.EvaluateResult Evaluate(int evaluateCount, Exp.ScopeEnviron environ, Exp.Instance values)
		{
			// Returns how many values it received.
			return new Exp.EvaluateResult(new Exp.Instance(values.Count));
		}


		#region Array Functions

		// the statement at the given position

		public Stm.Statement this[int Index]
		{
			get { return this.statements[Index]; }
		}

		public int Count
		{
			get
			{
				return this.statements.Count;
			}
		}

		public void Clear()
		{
			base.Clear();
			lines.Clear();
			this.statements.Clear();
		}

		/// <summary>
		/// Only an index from 0 to Count - 1 inserts before that item. Count, anything larger and
		/// any negative index append. Example: with 3 items, both 3 and -1 append.
		/// </summary>
		public void Insert(int index, Stm.Statement item)
		{
			// an index outside the list appends the item

			if ((index >= 0) && (index <= (this.statements.Count - 1)))
				this.statements.Insert(index, item);
			else
				this.statements.Add(item);

			this.updateBaseItems();
		}

		public void Insert(int index, Stm.StatementList list)
		{
			// an index outside the list appends the items

			if ((index >= 0) && (index <= (this.statements.Count - 1)))
				this.statements.InsertRange(index, list);
			else
				this.statements.Add(list);

			this.updateBaseItems();
		}

		public void Remove(Stm.Statement item)
		{
			this.statements.Remove(item);
			this.updateBaseItems();
		}

		public void Replace(Stm.Statement old, Stm.Statement by)
		{
			// Every occurrence of old is replaced, not just the first.
			for (int i = 0; i < this.statements.Count; i++)
			{
				if (this.statements[i] == old)
					this.statements[i] = by;
			}
			this.updateBaseItems();
		}


		public void RemoveAt(int index)
		{
			this.statements.RemoveAt(index);
			this.updateBaseItems();
		}

		// extra function to rip out all instances of a type and
		// place them in the new list

		public override Stm.StatementList RemoveByID(Stm.ID id)
		{
			Stm.StatementList statementsLeft = new Stm.StatementList();
			Stm.StatementList statementsRemoved = new Stm.StatementList();
			int i;

			// Matching statements are removed whole with their contents. Only the kept ones are
			// searched recursively, and their matches follow the top-level ones in the result.
			for (i = 0; i < this.statements.Count; i++)
			{
				if (this.statements[i].ID == id)
					statementsRemoved.Add(this.statements[i]);
				else
					statementsLeft.Add(this.statements[i]);
			}

			// now to the recursion

			for (i = 0; i < statementsLeft.Count; i++)
				statementsRemoved.Add(statementsLeft[i].RemoveByID(id));

			// all done - reinstall non-removed one

			this.statements.Clear();
			// Kept statements are put back in their original order.
			this.statements.Add(statementsLeft);
			this.updateBaseItems();

			return statementsRemoved;
		}

		/// <summary>
		/// Returns the new item's index, which is always the last.
		/// </summary>
		public int Add(Stm.Statement item)
		{
			this.statements.Add(item);

			this.updateBaseItems();

			return this.statements.Count - 1;
		}

		/// <summary>
		/// Returns the index of the last item. It is -1 when both the list and the block are empty.
		/// </summary>
		public int Add(Stm.StatementList list)
		{
			for (int i = 0; i < list.Count; i++)
				this.statements.Add(list[i]);

			this.updateBaseItems();

			return this.statements.Count - 1;
		}

		#endregion Array Functions
	}


	#endregion Statement Stack
}
