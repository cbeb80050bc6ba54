/*
 * Selection outcome: the selected items and the container that claimed them, or null when none
 * did.
 */
namespace Flowchart {
	public class SelectResult {

		public ChartItem Parent;
		public ChartItemList Items;

		public SelectResult() {
			Parent = null;
			Items = new ChartItemList();
		}

		public SelectResult(ChartItem Parent) {
			this.Parent = Parent;
			this.Items = new ChartItemList();
		}
	}
}
