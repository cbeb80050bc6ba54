/*
 * Base for every flowchart element, built on a vector canvas whose children are either further
 * chart items or plain vector pieces. The page drives a cycle through it: Update recurses through
 * Prepare, the children's Update, Arrange and the bounds and region refresh, then NeedsRedraw and
 * HasChanged decide whether a render is due and NotifiyRendered lets items record what was drawn.
 * Find, Select and MouseOver also recurse, moving coordinates into each child's frame by
 * subtracting that child's Left and Top.
 */
using System.Drawing;
using Vector;

namespace Flowchart {
	public abstract class ChartItem : Vector.Canvas {
		public object  Tag;
		public int     AnchorOffsetX;
		public int     AnchorOffsetBottom;
		public int     AnchorOffsetTop;
		public int     Order;

		/// <summary>
		/// Hides the canvas indexer; a child that is not a chart item, such as a plain vector
		/// piece, reads as null.
		/// </summary>
		new public ChartItem this[int index] {
			get {
				return base[index] as ChartItem;
			}
		}

		new public void Add(ChartItem item) {
			base.Add(item);
		}
		
		/// <summary>
		/// Order matters: Prepare reads page settings before children are sized, children are sized
		/// before Arrange places them, and bounds and regions are recomputed last so they match the
		/// arranged layout.
		/// </summary>
		public void Update(Page page) {
			Prepare(page);
			ChartItemList list = GetChartItems();
			for (int i = 0 ; i < list.Count ; i++)
				list[i].Update(page);
			Arrange(page);
			RefreshBounds();
			CalculateRegions(-page.Window.Left, -page.Window.Top, page.Scale, page.Margin, page.Margin);

		}

		private bool changed = false;

		/// <summary>
		/// True if this item or any descendant reports a change; the loop stops at the first one.
		/// </summary>
		public bool NeedsRedraw(Page page) {
			bool result = HasChanged(page);
			ChartItemList list = GetChartItems();
			for (int i = 0 ; !result && i < list.Count ; i++)
				if (list[i].NeedsRedraw(page))
					result = true;
			return result;
		}

		public virtual bool HasChanged(Page page) {
			return false;
		}

		public virtual void Prepare(Page page) {
			Font = page.Font;
		}
	
		/// <summary>
		/// Only a single child is handled: it is pinned to the origin and its anchor offsets are
		/// inherited. With zero or several children nothing moves, leaving placement to subclasses.
		/// </summary>
		public virtual void Arrange(Page page) {
			ChartItemList list = GetChartItems();
			if (list.Count == 1) {
				list[0].Top = 0;
				list[0].Left = 0;
				AnchorOffsetX = list[0].AnchorOffsetX;
				AnchorOffsetTop = list[0].AnchorOffsetTop;
				AnchorOffsetBottom = list[0].AnchorOffsetBottom;
			}
		}

		/// <summary>
		/// When true, Select claims children lying wholly inside the box, and Find names this item
		/// as Parent when no child did.
		/// </summary>
		public bool HandlesSelection = false;

		public virtual bool SelectionPoint(int X, int Y) {
			return (X >= 0 && X < Width && Y >= 0 && Y < Height);
		}

		public virtual bool CanClickSelect {
			get {
				return true;
			}
		}

		public bool IsSelected = false;

		#region Constructor
		public ChartItem() : base() {
			Left = 0;
			Top = 0;
			AnchorOffsetX = 0;
			AnchorOffsetTop = 0;
			AnchorOffsetBottom = 0;
			HandlesSelection = false;
			IsSelected = false;
			Visible = true;
		}

		#endregion

		#region Properties
		public int AnchorX {
			get { return Left + AnchorOffsetX; }
			// Converts a parent-space X back to an offset, e.g. Left 10 and value 16 store 6.
			set { AnchorOffsetX = value - Left; }
		}

		public int AnchorTop {
			get { return Top + AnchorOffsetTop; }
		}

		public int AnchorBottom {
			get { return Bottom - AnchorOffsetBottom; }
		}

		public int AnchorOffsetLeft {
			get { return AnchorOffsetX; }
		}

		/// <summary>
		/// Distance from the anchor to the right edge, e.g. Width 20 and AnchorOffsetX 6 give 14.
		/// </summary>
		public int AnchorOffsetRight {
			get { return (Width - AnchorOffsetX); }
		}

		public int Middle {
			get {
				return  Top + (Height / 2);
			}
		}
		#endregion

		/// <summary>
		/// Requires full containment with inclusive edges and a matching layer; a partly covered
		/// item does not count.
		/// </summary>
		public bool IsInside(int layer, int boxLeft, int boxTop, int BoxRight, int boxBottom) {
			return (Layer == layer &&
				boxLeft <= Left && BoxRight >= Right &&
				boxTop <= Top && boxBottom >= Bottom);
		}

		protected int Max(int a, int b) {
			if (a > b)
				return a;
			else
				return b;
		}

		protected int Max(int a, int b, int c) {
			int result = a;
			if (b > result)
				result = b;
			if (c > result)
				result = c;
			return result;
		}
	
		protected int Max(int a, int b, int c, int d) {
			int result = a;
			if (b > result)
				result = b;
			if (c > result)
				result = c;
			if (d > result)
				result = d;
			return result;
		}

		protected ChartItemList GetChartItems() {
			ChartItemList result = new ChartItemList();
			for (int i = 0 ; i < this.Count ; i++)
				if (this[i] is ChartItem)
					result.Add(this[i] as ChartItem);
			return result;
		}

		public void SetSelection(bool Value) {
			this.IsSelected = Value;
			ChartItemList list = GetChartItems();
			for (int i = 0 ; i < list.Count ; i++)
				list[i].SetSelection(Value);
		}
		
		/// <summary>
		/// The box is in local coordinates. If this item handles selection and a child lies fully
		/// inside, it becomes Parent and every contained child is marked and collected. Otherwise
		/// children are asked in order with the box shifted into their frame; the first non-empty
		/// result wins, and a full miss returns the last child's empty result.
		/// </summary>
		public virtual SelectResult Select(int layer, int boxLeft, int boxTop, int boxRight, int boxBottom) {
			bool hit = false;
			SelectResult result = new SelectResult();
			int index;
			ChartItem child;
			ChartItemList children = GetChartItems();

			// Let Containing Shape Handle Selection
			if (HandlesSelection) {
				for(index = 0; index < children.Count; index++)
					if (children[index].IsInside(layer, boxLeft, boxTop, boxRight, boxBottom))
						hit = true;
			}

			// Claim Selection
			if (hit) {
				result.Parent = this;
				for(index = 0; index < children.Count; index++)
					if (children[index].IsInside(layer, boxLeft, boxTop, boxRight, boxBottom)) {
						children[index].SetSelection(true);
						result.Items.Add(children[index]);
					}
			} else {

				// Have Children Handle Selection
				hit = false;
				for (index = 0; index < children.Count && !hit; index++) {
					child = children[index];
					result = child.Select(
						layer, boxLeft - child.Left, boxTop - child.Top,
						boxRight - child.Left, boxBottom - child.Top);
					if (result.Items.Count != 0)
						hit = true;
				}
			}
			return result;
		}

		/// <summary>
		/// A hit on this item wins over its children; otherwise children are searched in order
		/// until one reports Found. Parent is set even when nothing was found.
		/// </summary>
		public virtual FindResult Find(int x, int y) {
			FindResult result = new FindResult();
			bool found = false;

			// Check If Hit Self
			if (Visible && SelectionPoint(x, y)) {
				result = new FindResult(this);
				found = true;
			}

			// Check If Hit Child
			if (!found) {
				ChartItemList children = GetChartItems();
				for (int i = 0 ; !found && i < children.Count ; i++) {
					result = children[i].Find(x - children[i].Left, y - children[i].Top);
					found = result.Found;
				}
			}

			// If Child Didn't Own Selection, Claim It
			if (this.HandlesSelection && result.Parent == null)
				result.Parent = this;

			return result;

		}

		/// <summary>
		/// Every child is visited, even after a hit, so each can update its hover state; after a
		/// hit the coordinates are moved far negative so later children are tested away from the
		/// pointer.
		/// </summary>
		public virtual FindResult MouseOver(int X, int Y) {

			// Handle Mouse Over Events
			int index;
			FindResult result;
			bool found = false;
			ChartItem item = null;
			ChartItemList children = GetChartItems();
			for (index = 0; index < children.Count; index++) {
				result = children[index].MouseOver(X - children[index].Left, Y - children [index].Top);
				if (result.Found) {
					X = -100;
					Y = -100;
					found = true;
					item = result.Item;
				}
				if (result.Changed)
					changed = true;
			}
			return new FindResult{ Found = found, Item = item, Changed = changed };
		}

		public virtual void NotifiyRendered(Page page) {
			ChartItemList list = GetChartItems();
			for (int i = 0 ; i < list.Count ; i++)
				list[i].NotifiyRendered(page);
		}
	}
}
