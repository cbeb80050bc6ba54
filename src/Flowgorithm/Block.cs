/*
 * Lays out a vertical sequence of child statements as one flowchart block. updateBaseItems
 * rebuilds the item list and creates one connector line per statement, Prepare gives those lines
 * the page's "Line" style, and Arrange stacks the statements, lines up their anchors on one shared
 * x, routes a line between each neighbouring pair and re-adds statements and then lines as items.
 * Arrange reads lines by index, so it relies on updateBaseItems having built one line per
 * statement.
 */
using System.Runtime.InteropServices;

namespace Flowgorithm {
    partial class Stm {
        public partial class Block : Stm.Statement {
            /// <summary>
            /// Gives each statement its index as Order and builds one line per statement, tagged
            /// with this block and the 1-based position i + 1.
            /// </summary>
            private void updateBaseItems() {
                base.Clear();
                for (int i = 0; i < statements.Count; i++) {
                    statements[i].Order = i;
                    base.Add(statements[i]);
                }

                // Cleared first so that repeated rebuilds replace the lines instead of adding to
                // them.
                lines.Clear();
                for (int i = 0; i < statements.Count; i++) {
                    Flowchart.Line line = new Flowchart.Line(true);
                    line.Order = i;
                    line.Tag = new Stm.ChartTag(this, i + 1);

                    lines.Add(line);
                    base.Add(line);
                }
            }

            public override Stm.ID ID {
                get {
                    return ID.Block;
                }
            }

            public override void Prepare(Flowchart.Page page) {
                for (int i = 0; i < lines.Count; i++) {
                    Flowchart.Line line = (lines[i] as Flowchart.Line);
                    line.Style = page.Styles["Line"];
                }
            }

            public override void Arrange(Flowchart.Page page) {
                base.Clear();

                int x, y;

                //Largest AnchorOffsetX
                int maxOffset = 0;
                // The widest anchor offset becomes the shared vertical axis: with offsets 20 and
                // 50, maxOffset is 50 and the first statement gets Left 30, so both anchors sit at
                // x = 50.
                for (int i = 0; i < statements.Count; i++) {
                    Stm.Statement statement = statements[i];
                    if (statement.AnchorOffsetX > maxOffset) {
                        maxOffset = statement.AnchorOffsetX;
                    }
                }

                //Layout Items
                y = 0;
                for (int i = 0; i < statements.Count; i++) {
                    Stm.Statement statement = statements[i];
                    statement.Top = y;
                    statement.Left = maxOffset - statement.AnchorOffsetX;

                    // The next statement starts below this one's bottom edge plus the page's
                    // vertical spacing.
                    y = statement.Bottom + page.SpacingVertical;
                    AnchorOffsetBottom = statement.AnchorOffsetBottom;
                }

                //Layout lines
                for (int i = 0; i < lines.Count - 1; i++) {
                    // Line i runs straight down along x = maxOffset from statement i's bottom
                    // anchor to statement i + 1's top anchor, so the last line gets no points.
                    Flowchart.Line line = (Flowchart.Line)lines[i];
                    Stm.Statement fromStatement = statements[i];
                    Stm.Statement toStatement = statements[i + 1];

                    line.Visible = true;
                    line.Arrow = toStatement.ShowArrowTo();

                    // Old points are removed because Arrange may run again after a layout change.
                    line.Clear();
                    line.AddPoint(maxOffset, fromStatement.AnchorBottom);
                    line.AddPoint(maxOffset, toStatement.AnchorTop);
                }

                //Compute Block Anchors
                AnchorOffsetX = maxOffset;
                // An empty block has both vertical anchors at 0.
                if (statements.Count >= 1) {
                    AnchorOffsetTop = statements[0].AnchorOffsetTop;
                    AnchorOffsetBottom = statements[statements.Count - 1].AnchorOffsetBottom;
                } else {
                    AnchorOffsetTop = 0;
                    AnchorOffsetBottom = 0;
                }

                //Add statements
                for (int i = 0; i < statements.Count; i++) {
                    base.Add(statements[i]);
                }

                //Add lines after statements
                for (int i = 0; i < statements.Count - 1; i++) {
                    // Only Count - 1 lines are added, and they come after every statement in the
                    // item order.
                    this.Add(lines[i]);
                }
            }

            /// <summary>
            /// Whether an arrow points into the block depends on its first statement; an empty
            /// block shows none.
            /// </summary>
            public override bool ShowArrowTo() {
                if (statements.Count == 0) {
                    return false;
                }
                return statements[0].ShowArrowTo();
            }
        }
    }


}
