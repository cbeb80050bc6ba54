/*
 * Plain holder pairing a rendered bitmap with its size in units and a top offset, all set once by
 * the constructor.
 */
using System.Drawing;

namespace Flowchart {
	public class DrawShapeResult {

		public int    UnitWidth;
		public int    UnitHeight;
		public int    OffsetTop;
		public Bitmap Bitmap;

		public DrawShapeResult(int unitWidth, int unitHeight, int offsetTop, Bitmap bitmap) {
			UnitWidth = unitWidth;
			UnitHeight = unitHeight;
			OffsetTop = offsetTop;
			Bitmap = bitmap;
		}
	}
}
