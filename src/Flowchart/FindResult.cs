/*
 * Outcome of a hit test: the constructor taking a source marks a hit, the empty one a miss, and
 * both properties answer false when no item was hit.
 */
namespace Flowchart {
	public class FindResult {

		public ChartItem Item;
		public bool      Found;
		public bool      Changed;
		public ChartItem Parent;

		public FindResult(ChartItem Source) {
			Item = Source;
			Found = true;
			Changed = false;
		}

		public FindResult() {
			Item = null;
			Found = false;
			Changed = false;
		}

		public bool IsSelected {
			get {
				if (Item == null)
					return false;
				else
					return Item.IsSelected;
			}
		}

		public bool CanClickSelect {
			get {
				if (Item == null)
					return false;
				else
					return Item.CanClickSelect;
			}
		}
	}
}
