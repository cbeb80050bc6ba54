/*
 * Index-ordered list of chart items kept in an ArrayList; Add returns the new item's index, and an
 * out-of-range index throws as ArrayList does.
 */
using System;
using System.Collections;

namespace Flowchart
{
	public class ChartItemList
	{
		public ChartItem this [int Index] {
			get {
				return items[Index] as ChartItem;
			}
			set {
				items[Index] = value;
			}
		}

		public int Count {
			get {
				return items.Count;
			}
		}

		public void Clear() {
			items.Clear();
		}

		public int Add(ChartItem item) {
			return items.Add(item);
		}

		ArrayList items = new ArrayList();
	}
}
