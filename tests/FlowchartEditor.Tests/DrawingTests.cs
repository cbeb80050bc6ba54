/*
 * Checks the drawing layer from end to end. twoShapes opens a Main chart of two outputs from a
 * file written by Charts, lays it out, and sets a window wider than the chart. Each test then
 * reads back one result: the painted Bitmap, the selection after mouse clicks, or an exported SVG
 * or EMF file. Pixel probes sit half a scale unit inside or beside the laid-out rectangles, so
 * they land on fill or page rather than on borders or captions. Two tests build images straight
 * from Vector.Canvas and MainGraphics to check arc edges and flush caption alignment.
 */
using System;
using System.Drawing;
using System.IO;
using System.Xml;
using Flowchart;
using Flowgorithm;
using Xunit;

namespace FlowchartEditor.Tests
{
    /// <summary>
    /// The drawing layer as the program's page uses it: a chart of two output shapes joined by a
    /// line, laid out, painted, exported and clicked through Stm.Program, plus the Vector rules
    /// those jobs rest on.
    /// </summary>
    public class DrawingTests
    {
        /// <summary>
        /// Holds what the tests need from the opened chart: the page, the two output statements in
        /// body order, and the line found among the body's canvas parts.
        /// </summary>
        private class Chart
        {
            public Stm.Program Page;
            public Stm.Statement First, Second;
            /// <summary>
            /// The last Flowchart.Line among the body's parts; it stays null if the body holds
            /// none.
            /// </summary>
            public Flowchart.Line Join;
        }

        // a page set up as Library's static constructor sets up its program, showing a Main of
        // two outputs; the window is wider than the chart, as in the editor, so it starts left of it
        private static Chart twoShapes(string file)
        {
            Stm.Program page = new Stm.Program();
            page.SetShapes(new ChartStyle("default", Flowgorithm.Properties.Resources.Chart_Default).GenerateShapeList());
            page.SetStyles(new ColorScheme(true, "Pastel", Flowgorithm.Properties.Resources.Scheme_Pastel));
            // Once the file's entities are decoded, the first expression is the string literal
            // "<One> & 1", whose markup characters the SVG test later looks for in the exported
            // caption.
            string path = Charts.Write(file, Charts.Chart("Main", "", "",
                "<output expression=\"&quot;&lt;One&gt; &amp; 1&quot;\" newline=\"True\"/>\n" +
                "<output expression=\"&quot;Two&quot;\" newline=\"True\"/>"));
            // Open has to succeed, otherwise DisplayFunction and the body indexing below would not
            // refer to this chart.
            Assert.True(page.Open(path).Success);
            // The chart is laid out before TotalWidth and TotalHeight are read, so the window is
            // sized from the real chart extent.
            page.Refresh(true);
            // The window is 100 wider than the chart; the paint test expects its left edge at -50,
            // half of that spare width on each side.
            page.SetWindow(0, 0, page.TotalWidth + 100, page.TotalHeight + 10);
            Chart chart = new Chart { Page = page };
            Stm.Block body = page.DisplayFunction.Body;
            // SubExpressions 0 and 1 are the two outputs in file order; the casts throw if the
            // body holds anything else at those places.
            chart.First = (Stm.Statement)body.SubExpressions[0];
            chart.Second = (Stm.Statement)body.SubExpressions[1];
            // The body is also a Vector.Canvas whose parts include the drawn lines, so the loop
            // scans them and keeps the last line it finds as Join.
            Vector.Canvas parts = body;
            for (int i = 0; i < parts.Count; i++)
                if (parts[i] is Flowchart.Line)
                    chart.Join = (Flowchart.Line)parts[i];
            return chart;
        }

        /// <summary>
        /// Integer division truncates, so Rectangle(10, 20, 5, 7) gives (12, 23).
        /// </summary>
        private static Point centre(Rectangle r)
        {
            return new Point(r.Left + r.Width / 2, r.Top + r.Height / 2);
        }

        /// <summary>
        /// Colours are compared as ARGB ints so they can be matched directly against the styles'
        /// colours, which also go through ToArgb.
        /// </summary>
        private static int pixel(Bitmap image, int x, int y)
        {
            return image.GetPixel(x, y).ToArgb();
        }

        [Fact]
        public void TwoJoinedShapesPaintInTheirStyleWhereTheLayoutPutsThem()
        {
            App.Run(() =>
            {
                Chart c = twoShapes("paint.fprg");
                Stm.Program page = c.Page;
                Assert.Equal(-50, page.Window.Left);
                // The painted image covers the window rather than the whole chart, so its size
                // must equal Window.Size.
                Bitmap image = (Bitmap)page.Image;
                Assert.Equal(page.Window.Size, image.Size);

                int fill = page.Styles["Output"].FillColor.ToArgb();
                // Half a scale unit is the probe offset: far enough inside a top edge to miss the
                // border, yet above the caption text.
                int half = page.Scale / 2;
                Rectangle first = c.First.WindowArea, second = c.Second.WindowArea;
                // The probes between the shapes rely on a vertical gap, so this ordering is
                // checked first.
                Assert.True(first.Bottom < second.Top, "the second shape is laid out below the first");
                // inside each outline, between its top border and its caption
                Assert.Equal(fill, pixel(image, centre(first).X, first.Top + half));
                Assert.Equal(fill, pixel(image, centre(second).X, second.Top + half));
                // the page's colour beside them, the line's colour joining them (above its arrowhead)
                int below = first.Bottom + half;
                Assert.Equal(page.Styles["Page"].FillColor.ToArgb(), pixel(image, first.Left - half, first.Top + half));
                Assert.Equal(page.Styles["Page"].FillColor.ToArgb(), pixel(image, c.Join.Window.Left - half, below));
                Assert.Equal(page.Styles["Line"].BorderColor.ToArgb(), pixel(image, c.Join.Window.Left, below));
            });
        }

        [Fact]
        public void MouseDownSelectsTheShapeUnderItAndNothingElsewhere()
        {
            App.Run(() =>
            {
                Chart c = twoShapes("select.fprg");
                Stm.Program page = c.Page;
                // The centre of the second shape's WindowArea is taken as a point that surely lies
                // on it.
                Point on = centre(c.Second.WindowArea);
                // A click is a down followed by an up at the same point; the selection is only
                // checked after both.
                page.HandleMouseDown(on.X, on.Y);
                page.HandleMouseUp(on.X, on.Y);
                Assert.Equal(1, page.Selection.Items.Count);
                Assert.Same(c.Second, page.Selection.Items[0]);
                Assert.True(c.Second.IsSelected && !c.First.IsSelected);
                // the next paint shows it in the selected style
                page.Refresh(true);
                // WindowArea is read again after the repaint instead of reusing the value taken
                // before the click.
                Rectangle second = c.Second.WindowArea;
                Assert.Equal(page.Styles["Selected"].FillColor.ToArgb(),
                    pixel((Bitmap)page.Image, centre(second).X, second.Top + page.Scale / 2));

                // just beside it: nothing, and the earlier selection is gone
                page.HandleMouseDown(second.Left - page.Scale, on.Y);
                page.HandleMouseUp(second.Left - page.Scale, on.Y);
                Assert.False(page.HasSelection);
                Assert.False(c.Second.IsSelected);
            });
        }

        [Fact]
        public void ChartAsSvgIsValidWithOneElementPerShapeAndItsCaption()
        {
            App.Run(() =>
            {
                Chart c = twoShapes("svg.fprg");
                Stm.Program page = c.Page;
                string path = App.TempFile("chart.svg");
                // The creator text contains & and <, so the file only loads as XML below if export
                // escapes them.
                page.ExportSVG(path, "Tests & <creator>", true);

                XmlDocument svg = new XmlDocument();
                svg.Load(path);
                XmlNamespaceManager ns = new XmlNamespaceManager(svg.NameTable);
                // SVG elements sit in the SVG namespace, so XPath needs a bound prefix ("s") to
                // match them; unprefixed names would match nothing.
                ns.AddNamespace("s", "http://www.w3.org/2000/svg");
                Assert.Equal("svg", svg.DocumentElement.LocalName);
                // The SVG's width and height follow the whole chart's TotalWidth and TotalHeight,
                // not the window.
                Assert.Equal(page.TotalWidth.ToString(), svg.DocumentElement.GetAttribute("width"));
                Assert.Equal(page.TotalHeight.ToString(), svg.DocumentElement.GetAttribute("height"));

                // The fill is written as '#' plus the lowercased FillCode. Exactly two elements
                // with that fill means one per output shape.
                string fill = "#" + page.Styles["Output"].FillCode.ToLowerInvariant();
                Assert.Equal(2, svg.SelectNodes("//s:*[@fill='" + fill + "']", ns).Count);
                // XmlDocument has decoded the entities, so the caption compares against the plain
                // text, and Single proves each caption appears once.
                Assert.Single(svg.SelectNodes("//s:text[.='Output \"<One> & 1\"']", ns));
                Assert.Single(svg.SelectNodes("//s:text[.='Output \"Two\"']", ns));
            });
        }

        [Fact]
        public void ChartAsEmfIsAWellFormedRecordStream()
        {
            App.Run(() =>
            {
                Chart c = twoShapes("emf.fprg");
                string path = App.TempFile("chart.emf");
                c.Page.ExportEMF(path, "Tests", true);

                byte[] emf = File.ReadAllBytes(path);
                // Offsets follow the EMF header layout: record type at 0, signature at 40, total
                // file size at 48, record count at 52.
                Assert.Equal(1, BitConverter.ToInt32(emf, 0));                 // header record first
                Assert.Equal(0x464D4520, BitConverter.ToInt32(emf, 40));       // " EMF"
                Assert.Equal(emf.Length, BitConverter.ToInt32(emf, 48));       // size of the whole file
                int records = BitConverter.ToInt32(emf, 52);
                // Every record begins with its type and byte size. The walk advances by size, and
                // the assert fails before a size below 8 could stall or misalign it.
                int at = 0, count = 0, type = 0, polygons = 0;
                while (at < emf.Length)
                {
                    type = BitConverter.ToInt32(emf, at);
                    int size = BitConverter.ToInt32(emf, at + 4);
                    Assert.True(size >= 8 && size % 4 == 0 && at + size <= emf.Length, "record " + count + " fits the file");
                    // Record type 3 is counted as a polygon.
                    if (type == 3)
                        polygons++;
                    at += size;
                    count++;
                }
                // After the loop, count must match the header's record count, and type holds the
                // type of the last record read.
                Assert.Equal(records, count);
                Assert.Equal(14, type);                                        // end-of-file record last
                Assert.True(polygons >= 3, "background and the two shapes are polygons");
            });
        }

        /// <summary>
        /// An outline pixel is opaque and dark, which tells it apart from a red fill or a
        /// transparent background.
        /// </summary>
        private static bool outline(Color c)
        {
            return c.A != 0 && c.R < 128;
        }

        [Fact]
        public void ArcEdgesBulgeToTheirSideAndStayInTheBox()
        {
            App.Run(() =>
            {
                // as the style previews draw them: the delay's right edge bulges out; stored data
                // bulges out on the left and in on the right
                Font font = new Font(FontFamily.GenericSansSerif, 9);
                // The scale of a canvas with the same font and UnitsPerChar 2 gives the unit that
                // the probes offset by half of.
                int scale = new Vector.Canvas(font) { UnitsPerChar = 2 }.Scale;
                int red = Color.Red.ToArgb();
                // The probes below expect red inside each shape and a dark outline around it.
                Flowchart.Style style = new Flowchart.Style(Color.Black, Color.Red, Color.Black);
                Bitmap delay = MainGraphics.CreateShape("Wait", font, 12, 16, ShapeType.Delay, style, style);
                Bitmap stored = MainGraphics.CreateShape("Wait", font, 12, 16, ShapeType.StoredData, style, style);
                int middle = delay.Height / 2;

                // Half a unit in from the delay's right edge on the middle row is still fill, and
                // its last column is outline, so the bulge is neither clipped nor hollow.
                Assert.Equal(red, pixel(delay, delay.Width - 1 - scale / 2, middle));
                Assert.True(outline(delay.GetPixel(delay.Width - 1, middle)), "the bulge's tip is drawn, not cut off");
                Assert.Equal(red, pixel(stored, scale / 2, middle));
                Assert.True(outline(stored.GetPixel(0, middle)));
                // Stored data's right edge bends inward, so the same probe on that side falls
                // outside the shape, where alpha is 0.
                Assert.Equal(0, stored.GetPixel(stored.Width - 1 - scale / 2, middle).A);
            });
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void FlushCaptionStartsAtTheReadingStart(bool rightToLeft)
        {
            App.Run(() =>
            {
                // a code line as the code view builds it: flush text in a wide box
                Vector.Canvas canvas = new Vector.Canvas(new Font(FontFamily.GenericSansSerif, 9)) { UnitsPerChar = 2 };
                // The box is far wider than the three-character caption, so the side the text hugs
                // shows up clearly.
                Rectangle box = new Rectangle(0, 0, 60, 2);
                canvas.Add(new Vector.Box(box, Color.White, Color.White));
                canvas.Add(new Vector.Caption("abc", box, Color.Black, Color.White,
                    new Vector.TextFormat(false, true, false, false) { RightToLeft = rightToLeft }));
                Bitmap image = canvas.Create();
                // left starts past the last column and right at -1, so the first dark pixel moves
                // both; right stays -1 if nothing was drawn.
                int left = image.Width, right = -1;
                for (int x = 0; x < image.Width; x++)
                    for (int y = 0; y < image.Height; y++)
                        if (image.GetPixel(x, y).R < 128)
                        {
                            left = Math.Min(left, x);
                            right = Math.Max(right, x);
                        }
                Assert.True(right >= 0, "the text is drawn");
                // Right-to-left text must lie wholly in the right half and left-to-right text
                // wholly in the left half.
                if (rightToLeft)
                    Assert.True(left > image.Width / 2, "text from " + left + " in " + image.Width);
                else
                    Assert.True(right < image.Width / 2, "text up to " + right + " in " + image.Width);
            });
        }
    }
}
