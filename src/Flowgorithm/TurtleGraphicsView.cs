using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Flowgorithm
{
    class TurtleGraphicsView
    {
        // Background Model - variables used to describe the model and image of the program after input is drawn.

        // Turtle’s heading/direction:  0=east, 90=north, 180=west 270=south
        private double angle;

        // Current turtle coordinates (virtual canvas)
        private Coordinates position;

        // Saved content from the fixed buffer when it was shifted (Start point of the line bundle accumulated in the buffer.)
        private Coordinates startPosition;

        // Turtles heading direction as saved content from the fixed buffer (Start direction of the line bundle accumulated in the buffer.)
        private double startAngle;

        // Line color index as saved content from the fixed buffer (Start color of the line bundle accumulated in the buffer.)
        private int startLineIndex;

        // Stores graphical actions entered. (with some possible cleanup)
        private FiniteBuffer list;

        // Current pixel area size of image.
        private System.Drawing.Size size;

        // Horizontal bounds of the virtual canvas.
        private double left;
        private double right;

        // Vertical bounds of the virtual canvas.
        private double top;
        private double bottom;

        // Current pen color.
        private Color lineColor;

        // Turtle and background colors.
        private Color turtleColor;
        private Color backColor;

        // Grid color.
        private Color gridColor;

        // Size of grid.
        private int gridSize;

        // Current line drawing color as index into the palette.
        private int lineIndex;

        // Current line drawing palette.
        private Color[] palette;

        // Pen sizes.
        private double penWidth;
        private Pen linePen;
        private Pen turtlePen;
        private bool showGrid;

        // Offset in pixel area for virtual canvas
        private int imgOffsetX;
        private int imgOffsetY;

        // Pixel to virtual canvas factor.
        private double scale;

        // Virtual canvas image actual size to display
        private System.Drawing.Bitmap imgWithTurtle;
        private System.Drawing.Bitmap imgBlank;

        // Is image buffer stale.
        private bool redrawBlankImage;
        private bool redrawTurtleImage;

        // Fence points.
        private const int FenceMin = -1000000;
        private const int FenceMax = 1000000;

        public TurtleGraphicsView()
        {
            // Create Buffer for drawing actions
            list = new FiniteBuffer(1000);

            // Initialize color palette.
            palette = new System.Drawing.Color[10];
            palette[0] = System.Drawing.Color.FromArgb(16, 16, 16);
            palette[1] = System.Drawing.Color.FromArgb(128, 128, 128);
            palette[2] = System.Drawing.Color.FromArgb(224, 32, 48);
            palette[3] = System.Drawing.Color.FromArgb(240, 112, 32);
            palette[4] = System.Drawing.Color.FromArgb(240, 192, 32);
            palette[5] = System.Drawing.Color.FromArgb(48, 192, 128);
            palette[6] = System.Drawing.Color.FromArgb(48, 192, 224);
            palette[7] = System.Drawing.Color.FromArgb(32, 128, 224);
            palette[8] = System.Drawing.Color.FromArgb(160, 96, 192);
            palette[9] = System.Drawing.Color.FromArgb(192, 108, 64);

            // Initial image size to draw.
            size = new System.Drawing.Size(100, 100);

            // Just initialize to some image.
            imgWithTurtle = new System.Drawing.Bitmap(1, 1);
            imgBlank = new System.Drawing.Bitmap(1, 1);

            // Show Grid
            showGrid = true;

            // Default colors.
            lineIndex = 0;
            turtleColor = Color.LightGreen;
            backColor = Color.DarkBlue;
            gridColor = Color.Gray;

            // Default penWidth
            penWidth = 2;
            linePen = new Pen(lineColor, 2);
            turtlePen = new Pen(turtleColor, 2);

            // Default grid size.
            gridSize = 25;

            // Initialize any internal variables based on user settings.
            Clear();
        }

        /// <summary>
        /// Set the buffer size for drawing actions before collapse into the background.
        /// </summary>
        /// <param name="size">Size to set.  Should be between 10 and 100,000.</param>
        public void SetBufferSize(int size)
        {
            // A value outside the range falls back to 10,000 rather than failing.
            if (size < 10 || size > 100000)
            {
                size = 10000;
            }
            // A new empty buffer is created; commands held in the old one are not carried over.
            list = new FiniteBuffer(size);
        }


        /// <summary>
        /// Clears out any drawing in memory and prepares for a new drawing
        ///     Note - allocated memory in the FiniteBuffer will not be released until new are overwritted or the program closes.
        /// </summary>
        public void Clear()
        {
            // Default 'fence' size in virtual canvas cm
            left = -50;
            right = 50;
            top = -50;
            bottom = 50;
            imgOffsetX = 0;
            imgOffsetY = 0;
            setScaleValues();

            // Default turtle positions.
            startAngle = 90.0;
            startPosition = new Coordinates(0, 0);
            startLineIndex = 0;
            angle = 90.0;
            position = new Coordinates(0, 0);

            // Force calculation of blank image.
            redrawBlankImage = true;
            redrawTurtleImage = true;

            // Clear buffer.
            list.Clear();
        }

        /// <summary>
        /// Number of commands on the internal buffer.
        /// </summary>
        public int Count
        {
            get
            {
                return list.Count;
            }
        }

        /// <summary>
        /// Current X position of the turtle on the virtual canvas.
        /// </summary>
        public double CurrentX
        {
            get
            {
                return position.X;
            }
        }

        /// <summary>
        /// Current Y position of the turtle on the virtual canvas.
        /// </summary>
        public double CurrentY
        {
            get
            {
                return position.Y;
            }
        }


        public Color TurtleColor
        {
            get
            {
                return turtleColor;
            }
            set
            {
                if (turtleColor != value)
                {
                    turtleColor = value;
                    turtlePen = new Pen(turtleColor, (float)penWidth);
                    redrawBlankImage = true;
                    redrawTurtleImage = true;
                }
            }
        }

        public System.Drawing.Color[] Palette
        {
            set
            {
                // draw() and GenerateSVG read the start colour from it, so the array must hold at
                // least one colour.
                palette = value;
            }
        }

        public Color GridColor
        {
            get
            {
                return gridColor;
            }
            set
            {
                if (gridColor != value)
                {
                    gridColor = value;
                    redrawBlankImage = true;
                    redrawTurtleImage = true;
                }
            }
        }

        public int GridSize
        {
            get
            {
                return gridSize;
            }
        }

        public bool ShowGrid
        {
            get
            {
                return showGrid;
            }
            set
            {
                if (showGrid != value)
                {
                    showGrid = value;
                    redrawBlankImage = true;
                    redrawTurtleImage = true;
                }
            }
        }

        public double PenSize
        {
            get
            {
                return penWidth;
            }
            set
            {
                penWidth = value;
                redrawBlankImage = true;
                redrawTurtleImage = true;
            }
        }

        public Color BackColor
        {
            get
            {
                return backColor;
            }
            set
            {
                if (backColor != value)
                {
                    backColor = value;
                    redrawBlankImage = true;
                    redrawTurtleImage = true;
                }
            }
        }

        /// <summary>
        /// A utility helper from create a graphics using hign quality drawing.
        /// </summary>
        /// <param name="image">Image to draw upon</param>
        /// <returns>Graphic to use.</returns>
        private Graphics getGraphics(Image image)
        {
            Graphics g = Graphics.FromImage(image);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            return g;
        }

        /// <summary>
        /// A utility to turn the angle.
        /// </summary>
        /// <param name="angle">The current angle.</param> 
        /// <param name="delta">Amount to change the direction.</param>
        /// <returns>New linewith heading direction after turn.</returns>
        private double calcTurn(double angle, double delta)
        {
            // In C#, % keeps the sign of the dividend, so negative results are wrapped back into
            // 0..360. For example, 10 + (-30) = -20 becomes 340, and 350 + 20 = 370 becomes 10.
            double result = (angle + delta) % 360;
            if (result < 0)
                result += 360;
            return result;
        }

        /// <summary>
        /// A utility to move the turtle around in the virtual canvas.
        /// </summary>
        /// <param name="current">The current lineWith position.</param> 
        /// <param name="degrees">The lineWith heading direction.</param>
        /// <param name="distance">Abount to move forward. Must be positive.</param>
        /// <returns>New lineWith location after moving forward.</returns>
        private Coordinates calcForward(Coordinates current, double degrees, double distance)
        {
            // translate to virtual canvas coordinates
            double phi = Math.PI * degrees / 180.0;
            double x = current.X + Math.Cos(phi) * distance;
            // Y is subtracted because virtual Y grows downward, matching pixel rows (top is the
            // smaller value). Heading 90 with distance 10 from (0,0) gives (0,-10), which is up on
            // screen.
            double y = current.Y - Math.Sin(phi) * distance;

            // Fence 
            if (x < FenceMin)
                x = FenceMin;
            else if (x > FenceMax)
                x = FenceMax;

            if (y < FenceMin)
                y = FenceMin;
            else if (y > FenceMax)
                y = FenceMax;

            return new Coordinates(x, y);
        }

        /// <summary>
        /// Checks to see if we need to redraw the blank image corresponding to the gridlines and linework.  
        /// Does not include the turtle image.
        /// </summary>
        private void refreshBlankImage()
        {
            if (redrawBlankImage)
            {
                draw();         // Causes creation of image.
                redrawBlankImage = false;
            }
        }

        /// <summary>
        /// Checks to see if we need to redraw the blank image corresponding to the turtle.
        /// </summary>
        private void refreshTurtleImage()
        {
            if (redrawTurtleImage)
            {
                generateTurtleImage();  // Causes creation of image.
                redrawTurtleImage = false;
            }
        }

        /// <summary>
        /// Change the size of the view to the given with and height
        /// </summary>
        /// <param name="width">width in pixels.</param>
        /// <param name="height">height in pixels</param>
        public void SetDimensions(int width, int height)
        {
            // Zero or negative sizes are ignored. An unchanged size skips the rescale and the
            // redraw.
            if (width >= 1 && height >= 1)
            {
                if (size.Width != width || size.Height != height)
                {
                    redrawBlankImage = true;
                    redrawTurtleImage = true;
                    size = new Size(width, height);
                    setScaleValues();
                }
            }
        }

        /// <summary>
        /// Recalculates the scaling values from virtual canvas to pixel coordinates on the actual drawing.
        /// </summary>
        private void setScaleValues()
        {
            // The canvas span is counted inclusively, so the default bounds of -50 to 50 give 101
            // units. The 32 pixels subtracted from each side leave a margin around the drawing.
            var xSigmas = right - left + 1;
            var ySigmas = bottom - top + 1;
            var xPix = size.Width - 32;
            var yPix = size.Height - 32;
            var scaleX = xPix / xSigmas;
            var scaleY = yPix / ySigmas;
            // The smaller of the two factors is used so that the whole canvas fits both ways and
            // units stay square. For a 100x100 image: (100-32)/101 ≈ 0.673 pixels per unit on both
            // axes.
            if (scaleX < scaleY)
                scale = scaleX;
            else
                scale = scaleY;
            // These offsets centre the scaled canvas in the pixel area. With the 100x100 example,
            // (100 - 101*0.673)/2 gives 16 pixels on each side.
            imgOffsetX = (int)(size.Width - xSigmas * scale)  / 2;
            imgOffsetY = (int)(size.Height - ySigmas * scale) / 2;
        }

        /// <summary>
        /// Draws a line segment onto the given Graphics context.
        /// </summary>
        /// <param name="g">The graphics context to draw upon.</param>
        /// <param name="pen">The pen to use (used for size and color.)</param>
        /// <param name="unscaledFrom">Start point in virtual canvas coordinates.</param>
        /// <param name="unscaledDest">End point in virtual canvas coordinates.</param>
        private void drawLineToScale(Graphics g, Pen pen, Coordinates unscaledFrom, Coordinates unscaledDest)
        {
            var start = coordToPixel(unscaledFrom);
            var end = coordToPixel(unscaledDest);
            g.DrawLine(pen, start.X, start.Y, end.X, end.Y);
        }

        /// <summary>
        /// Convert virtual canvas coordinate into pixel coordinates
        /// </summary>
        /// <param name="coord">Virtual canvas location.</param>
        /// <returns>Pixel location to draw upon.</returns>
        private Point coordToPixel(Coordinates coord)
        {
            var x = imgOffsetX + (coord.X - left) * scale;
            var y = imgOffsetY + (coord.Y - top) * scale;
            // The result is truncated to whole pixels; pixeltoCoord is its inverse, apart from
            // that rounding.
            return new Point((int)x, (int)y);
        }

        /// <summary>
        /// Convert pixel coordinate to virtual canvas coordinates.
        /// </summary>
        /// <param name="pixel">Pixel location</param>
        /// <returns>Virtual canvas location.</returns>
        private Coordinates pixeltoCoord(Point pixel)
        {
            var x = (pixel.X - imgOffsetX) / scale + left;
            var y = (pixel.Y - imgOffsetY) / scale + top;
            return new Coordinates(x, y);
        }

        /// <summary>
        /// Add a command to the buffer with a action string.
        /// </summary>
        /// <param name="action">Command to add.</param>
        /// <param name="value">Double value associated with the command.</param>
        public void Add(string action, double value)
        {
            Command cmd = new Command(action, value);
            Add(cmd);
        }

        /// <summary>
        /// Add a first class command to the buffer.  
        /// </summary>
        /// <param name="cmd">Command to store.</param>
        public void Add(Command cmd)
        {
            Coordinates point;

            // Check to see if cmd length causes need to update background.
            if (cmd.Action == ActionCode.Draw || cmd.Action == ActionCode.Move)
            {
                // This is the end point of the move, computed from the current turtle state before
                // the command runs. The canvas is grown first so that the scale is final before
                // anything is drawn.
                point = calcForward(position, angle, cmd.Value);
                updateMaxMin(point);
            }

            // When the buffer is full, the oldest command's effect is folded into
            // startPosition/startAngle/startLineIndex. Replaying the buffer from those start
            // values then still ends at the current turtle position, heading and colour.
            if (list.Count == list.Capacity)
            {
                // Shift out the first entry.
                absorbFirst();
            }

            // The blank image must be up to date, including any rescale from updateMaxMin, before
            // the new command is drawn onto it incrementally. Otherwise the new line would be
            // drawn onto a stale bitmap at the wrong scale.
            refreshBlankImage();

            // Add command to the list and update the blankImage with it.
            run(cmd);
            
            addOrMerge(cmd);
            redrawTurtleImage = true;
        }

        /// <summary>
        /// Shifts the first item out of the drawing buffer.  Records the input into the background image position, angle and color.
        /// </summary>
        private void absorbFirst()
        {
            // How to get rid of the first entry when needed.
            Command c = (Command)list[0];

            switch (c.Action)
            {
                case ActionCode.Turn:
                    startAngle = calcTurn(startAngle, c.Value);
                    break;
                case ActionCode.Angle:
                    startAngle = c.Value;
                    break;
                case ActionCode.Draw:
                case ActionCode.Move:
                    startPosition = calcForward(startPosition, startAngle, c.Value);
                    break;
                case ActionCode.Home:
                    startPosition = new Coordinates(0.0, 0.0);
                    startAngle = 90.0;
                    break;
                case ActionCode.Color:
                    startLineIndex = (int)c.Value;
                    break;
            }

            // The slot is overwritten with Nothing, which run, GenerateLogo and GenerateSVG all
            // pass over without effect.
            list[0] = new Command(ActionCode.Nothing, 0);
        }
        
        /// <summary>
        /// Add a first class command to the buffer.  
        /// </summary>
        /// <param name="cmd">Command to store.</param>
        private void addOrMerge(Command cmd)
        {
            Command prior;
            int last;

            if (list.Count == 0)
            {
                list.Add(cmd);
                return;
            }

            last = list.Count - 1;
            prior = (Command)list[last];
            // Consecutive commands of the same kind are merged to save buffer slots. This is only
            // done where the combined command has the same net effect.
            if (prior.Action == cmd.Action)
            {
                switch (cmd.Action)
                {
                    case ActionCode.Draw:
                        // Draws are merged only when both go the same direction. A forward
                        // followed by a backward would sum to a shorter, or zero, segment and lose
                        // the retraced line. Math.Sign(0) is 0, so a zero-length draw is stored
                        // separately.
                        if (Math.Sign(prior.Value) == Math.Sign(cmd.Value))
                        {
                            prior.Value += cmd.Value;
                            list[last] = prior;
                        }
                        else
                        {
                            // Separate components
                            list.Add(cmd);
                        }
                        break;
                    case ActionCode.Move:
                    // Moves leave no trace and turns only change heading, so summing them gives
                    // the same final state. For example, Turn 30 then Turn -45 becomes Turn -15.
                    case ActionCode.Turn:
                        prior.Value += cmd.Value;
                        list[last] = prior;
                        break;
                    case ActionCode.Color:
                    case ActionCode.Angle:
                        // Only the last of consecutive colour or heading changes matters, because
                        // no line was drawn in between.
                        prior.Value = cmd.Value;
                        list[last] = prior;
                        break;
                    case ActionCode.Home:
                        return;
                }
            }
            else
            {
                list.Add(cmd);
            }
        }

        /// <summary>
        /// Checks to see if the bounds of item to draw are outside the current virtual canvas.  
        /// If so the canvas will be increased in size.
        /// </summary>
        /// <param name="point">Point to test.</param>
        private void updateMaxMin(Coordinates point)
        {
            bool changed = false;

            // Update left, right, top, bottom variables
            if (point.X < left)
            {
                // The bound is pushed 32 units past the point so that small further moves do not
                // force a rescale and a full redraw every time.
                left = point.X - 32;
                changed = true;
            }
            if (point.X > right)
            {
                right = point.X + 32;
                changed = true;
            }
            if (point.Y < top)
            {
                top = point.Y - 32;
                changed = true;
            }
            if (point.Y > bottom)
            {
                bottom = point.Y + 32;
                changed = true;
            }

            // A changed bound alters the scale, so both cached images are invalid and must be
            // redrawn from the buffer.
            if (changed)
            {
                redrawBlankImage = true;
                redrawTurtleImage = true;

                // Update scale values
                setScaleValues();
            }
        }

        /// <summary>
        /// Generates the image to display onto the form.  
        /// This includes all buffered up and background commands.  
        /// The image of the turtle itself will also be drawn.
        /// </summary>
        public Image Image
        {
            get
            {
                refreshBlankImage();
                refreshTurtleImage();

                return imgWithTurtle;
            }
        }

        public Image ImageNoTurtle {
            get
            {
                refreshBlankImage();

                return imgBlank;
            }
        }

        /// <summary>
        /// Generates an image of the turtle to draw upon the blank image.  Called internally.
        /// </summary>
        private void generateTurtleImage()
        {
            // run() mutates position and angle, so the real turtle state is saved here and
            // restored after the outline is drawn.
            var p = position;
            var a = angle;

            // The turtle is drawn on a copy so that imgBlank stays a turtle-free cache for
            // incremental drawing. This needs imgBlank to be current, which is why Image refreshes
            // it first.
            imgWithTurtle = (Bitmap)imgBlank.Clone();
            Graphics g = getGraphics(imgWithTurtle);
            // diamond turtle of size $d$
            var d = (int)(48 / scale);
            var c = Math.Sqrt(5) / 4 * d;
            // The outline starts and ends at the turtle position, so its tip marks where the next
            // line begins.
            run(g, turtlePen, ActionCode.Turn, 120);
            run(g, turtlePen, ActionCode.Draw, c);
            run(g, turtlePen, ActionCode.Turn, -150);
            run(g, turtlePen, ActionCode.Draw, d);
            run(g, turtlePen, ActionCode.Turn, -120);
            run(g, turtlePen, ActionCode.Draw, d);
            run(g, turtlePen, ActionCode.Turn, -150);
            run(g, turtlePen, ActionCode.Draw, c);

            position = p;
            angle = a;
        }

        /// <summary>
        /// Generates an image of all the commands in the buffer and the background.
        /// </summary>
        private void draw()
        {
            // The colour resets to the start colour because Color commands in the buffer are
            // replayed from the start. Pens are rebuilt here so that PenSize and TurtleColor
            // changes take effect.
            lineColor = palette[startLineIndex % palette.Length];
            linePen = new Pen(lineColor, (float)penWidth);
            turtlePen = new Pen(turtleColor, (float)penWidth);
            // A fresh bitmap is created at the current pixel size, replacing the previous blank
            // image.
            imgBlank = new System.Drawing.Bitmap(size.Width, size.Height);
            Graphics g = getGraphics(imgBlank);
            draw(g);
        }

        private int computeBlockValue(int value, int block)
        {
            int result;
            // Compute new value.
            if ((value % block) == 0)
            {
                result = value;
            }
            else
            {
                result = block * (value / block + 1);
            }
            return result;
        }

        /// <summary>
        /// Called locally and by draw() to draw grid and graphics commands.
        /// </summary>
        /// <param name="g">The graphic to draw upon.</param>
        private void draw(Graphics g)
        {
            int value;
            int newValue;
            int i;
            float[] dashValues = { 2, 8 };

            g.Clear(backColor);

            // Draw grid lines.
            value = (int)(32 / scale);

            // Compute new value.
            if (value <= 10)
                newValue = 10;
            else if (value < 50)
                newValue = computeBlockValue(value, 25);               
            else
            {
                newValue = computeBlockValue(value, 50);
            }
            gridSize = newValue;

            if (showGrid)
            {
                // Grid color
                Pen pen = new Pen(gridColor);
                pen.DashPattern = dashValues;
                var topLeftCorner = pixeltoCoord(new Point(0, 0));
                var bottomRightCorner = pixeltoCoord(new Point(size.Width, size.Height));

                // The lines start at a multiple of gridSize near the top-left edge so that they
                // pass through the canvas origin. C# % keeps the sign, so with -60 and a step of
                // 25 the first line falls at -50.
                for (var vert = topLeftCorner.Y - (topLeftCorner.Y % gridSize); vert < bottomRightCorner.Y; vert += gridSize)
                {
                    var pix = coordToPixel(new Coordinates(0, vert));
                    g.DrawLine(pen, 0, pix.Y, size.Width, pix.Y);
                }
                for (var hz = topLeftCorner.X - (topLeftCorner.X % gridSize); hz < bottomRightCorner.X; hz += gridSize)
                {
                    var pix = coordToPixel(new Coordinates(hz, 0));
                    g.DrawLine(pen, pix.X, 0, pix.X, size.Height);
                }
            }

            // Reset angle and position
            angle = startAngle;
            position = startPosition;

            // Draw commands
            for (i = 0; i < list.Count; i++)
            {
                run(g, (Command)list[i]);
            }

            // The turtle image is built from imgBlank, so any redraw of imgBlank makes it stale.
            redrawTurtleImage = true;
        }

        /// <summary>
        /// Called internally or through draw().  Directs a turtle to do a command on some graphics content.  Updates position and heading of turtle.
        /// </summary>
        /// <param name="g">Graphics context to draw upon. Normally blank and draw or image for generateTurtle.</param>
        /// <param name="command">Command to do.</param>
        private void run(Graphics g, Command command)
        {
            run(g, linePen, command.Action, command.Value);
        }

        /// <summary>
        /// Called internally or through draw().  Adds a command Action and value to the background Graphics context.  Updates position and heading of turtle on virtual canvas.
        /// </summary>
        /// <param name="command">Command to do.</param>
        private void run(Command command)
        {
            Graphics g = getGraphics(imgBlank);
            run(g, linePen, command.Action, command.Value);
        }

        /// <summary>
        /// Called internally or indirectly.  Adds the command to the background Graphics context.  Updates position and heading of turtle.
        /// </summary>
        /// <param name="g">Graphics context to draw upon. Normally blank and draw or image for generateTurtle.</param>
        /// <param name="pen">Pen to use for the command.</param>
        /// <param name="action">Command to add.</param>
        /// <param name="value">Value associated with command.</param>
        private void run(Graphics g, Pen pen, ActionCode action, double value)
        {
            Coordinates dest;

            switch (action)
            {
                case ActionCode.Draw:
                    dest = calcForward(position, angle, value);
                    drawLineToScale(g, pen, position, dest);
                    position = dest;
                    break;
                case ActionCode.Move:
                    position = calcForward(position, angle, value);
                    break;
                case ActionCode.Turn:
                    angle = calcTurn(angle, value);
                    break;
                case ActionCode.Angle:
                    // Passing the value through calcTurn normalises any heading into 0..360. For
                    // example, -90 becomes 270 and 450 becomes 90.
                    angle = calcTurn(value, 0);
                    break;
                case ActionCode.Home:
                    position = new Coordinates(0.0, 0.0);
                    angle = 90.0;
                    break;
                case ActionCode.Color:
                    // The palette index wraps, so with 10 colours, Color 12 draws with palette[2].
                    lineIndex = (int)value;
                    lineColor = palette[(int)value % palette.Length];
                    linePen = new Pen(lineColor, (float)penWidth);
                    break;
            }
        }

        /// <summary>
        /// Generates a Logo-esque program as a string to export the turtle commands.
        /// </summary>
        /// <returns>Logo program.</returns>
        public string GenerateLogo()
        {
            StringBuilder sb = new StringBuilder();
            int i;
            Command c;
            // A Logo turtle starts with the pen down. pu/pd are emitted only when the pen state
            // changes between Move and Draw.
            bool isPenDown = true;

            for (i = 0; i < list.Count; i++)
            {
                c = (Command)list[i];
                switch (c.Action)
                {
                    case ActionCode.Draw:
                        if (!isPenDown)
                        {
                            sb.Append("pd ");
                            isPenDown = true;
                        }
                        sb.Append("fd " + c.Value.ToString());
                        break;
                    case ActionCode.Move:
                        if (isPenDown)
                        {
                            sb.Append("pu ");
                            isPenDown = false;
                        }
                        sb.Append("fd " + c.Value.ToString());
                        break;
                    case ActionCode.Turn:
                        if (c.Value > 0)
                        {
                            sb.Append("lt " + c.Value.ToString());
                        }
                        else
                        {
                            sb.Append("rt " + (Math.Abs(c.Value)).ToString());
                        }
                        break;
                    case ActionCode.Angle:
                        // Logo's heading 0 is north and turns clockwise: 90 - heading.
                        sb.Append("seth " + calcTurn(90, -c.Value).ToString());
                        break;
                    case ActionCode.Home:
                        sb.Append("home");
                        break;
                    case ActionCode.Color:
                        sb.Append("pc " + c.Value.ToString());
                        break;
                }
                // The output is broken onto a new line after every tenth command to keep the lines
                // short.
                if (i % 10 == 9)
                    sb.Append("\n");
                else
                    sb.Append(" ");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Converts the double value to a string.
        /// Note:  Converts to US format.
        /// </summary>
        /// <param name="value">Value to display.</param>
        /// <returns>Converted value.</returns>
        private string num(double value)
        {
            // en-US is used so that decimals always use a point, whatever the user's locale, which
            // SVG numbers need. "0.###" keeps up to three decimals, so 12.34567 becomes "12.346"
            // and 5.0 becomes "5".
            var cinfo = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
            return value.ToString("0.###", cinfo);
        }


        /// <summary>
        /// Helper class for building a SVG output file.
        /// </summary>
        class SVGPath
        {
            public Color Color;
            public int Width;
            public string Commands;

            public SVGPath()
            {
                Color = Color.Black;
                Commands = "";
            }
        }

        /// <summary>
        /// Converts the color to the form RRGGBB by exporting in hex.
        /// </summary>
        /// <param name="color">Color to convert.</param>
        /// <returns>Color in RRGGBB base 16.</returns>
        private string toHexColor(Color color)
        {
            // Only R, G and B are written; alpha is dropped from the exported colour.
            var red = color.R.ToString("X2");
            var green = color.G.ToString("X2");
            var blue = color.B.ToString("X2");
            return "#" + red + green + blue;
        }

        /// <summary>
        /// Generates a SVG for commands for export.
        /// </summary>
        /// <returns>SVG output.</returns>
        public string GenerateSVG()
        {
            StringBuilder sb = new StringBuilder();
            SVGPath p = new SVGPath();
            ArrayList paths = new ArrayList();

            // Extra variables used to calculate size.  
            Command c;
            Coordinates dest;
            double heading;
            double scaledX0, scaledX1, scaledY0, scaledY1;
            double width, height;
            int i;
            int w;
            Color color = palette[startLineIndex % palette.Length];

            // Used for iterating along to create paths.
            heading = startAngle;
            dest = new Coordinates(startPosition.X, startPosition.Y);
            scaledX0 = dest.X;
            scaledX1 = dest.X;
            scaledY0 = dest.Y;
            scaledY1 = dest.Y;

            // Indicates that the next entry should be a "M" in the path.
            bool newPath = true;

            // Iterate through all the commands.
            for (i = 0; i < list.Count; i++)
            {
                c = (Command)list[i];

                switch (c.Action)
                {
                    case ActionCode.Draw:
                        // A new SVG path begins on the first draw after a move, a home, a colour
                        // change or the start of the export. The "M" places the pen at the current
                        // point without drawing.
                        if (newPath)
                        {
                            // Create a new path.
                            if (p.Commands != "")
                            {
                                paths.Add(p);
                            }
                            p = new SVGPath();
                            p.Color = color;
                            p.Width = 3;
                            p.Commands += " M " + num(dest.X) + " " + num(dest.Y);
                        }
                        dest = calcForward(dest, heading, c.Value);
                        p.Commands += " L " + num(dest.X) + " " + num(dest.Y);
                        newPath = false;
                        break;
                    case ActionCode.Move:
                        dest = calcForward(dest, heading, c.Value);
                        newPath = true;
                        break;
                    case ActionCode.Turn:
                        heading = calcTurn(heading, c.Value);
                        break;
                    case ActionCode.Angle:
                        heading = calcTurn(c.Value, 0);
                        break;
                    case ActionCode.Home:
                        dest = new Coordinates(0, 0);
                        heading = 90.0;
                        newPath = true;
                        break;
                    case ActionCode.Color:
                        Color prior = color;
                        color = palette[(int)c.Value % palette.Length];
                        if (prior != color)
                        {
                            // Setting the same colour again does not split the path.
                            newPath = true;
                        }
                        break;
                }

                // Update max and min sizes.
                if (dest.X < scaledX0)
                {
                    scaledX0 = dest.X;
                }
                if (dest.X > scaledX1)
                {
                    scaledX1 = dest.X;
                }
                if (dest.Y < scaledY0)
                {
                    scaledY0 = dest.Y;
                }
                if (dest.Y > scaledY1)
                {
                    scaledY1 = dest.Y;
                }
            }

            // Add the last path to the array.
            if (p.Commands != "")
            {
                paths.Add(p);
            }

            // A margin of 10 on each side is added. For example, X from -30 to 70 gives a width of
            // 120.
            width = scaledX1 - scaledX0 + 20;
            height = scaledY1 - scaledY0 + 20;

            sb.Append("<svg width=\"" + num(width) + "\" height=\"" + num(height) +
                "\" xmlns=\"http://www.w3.org/2000/svg\">\n");

            // Draw Background
            sb.Append("   <rect\n");
            sb.Append("      x = \"0\"\n");
            sb.Append("      y = \"0\"\n");
            sb.Append("      width = \"" + num(width) + "\"\n");
            sb.Append("      height = \"" + num(height) + "\"\n");
            sb.Append("      fill = \"" + toHexColor(backColor) + "\"/>\n");

            // Export paths.
            for (w = 0; w < paths.Count; w++)
            {
                p = (paths[w] as SVGPath);
                sb.Append("   <path\n");
                sb.Append("      stroke = \"" + toHexColor(p.Color) + "\"\n");
                sb.Append("      stroke-width = \"" + p.Width.ToString() + "\"\n");
                sb.Append("      fill = \"none\"\n");
                // The translation shifts the smallest coordinate to 10, so all paths land inside
                // the margin. With a minimum X of -30 it becomes 40.
                sb.Append("      transform = \"translate(" +
                    num(-scaledX0 + 10) + " " + num(-scaledY0 + 10) + ")\"\n");
                sb.Append("      d = \"" + p.Commands.Trim() + "\"/>\n");
            }

            sb.Append("</svg>\n");

            return sb.ToString();
        }

        class Coordinates
        {
            public double X;
            public double Y;
            public Coordinates(double x, double y)
            {
                X = x;
                Y = y;
            }
        }

        public enum ActionCode
        {
            /// <summary>
            /// Marks a buffer slot whose command has been absorbed into the start state. Every
            /// switch here ignores it.
            /// </summary>
            Nothing = -1,
            Draw = 1,
            Move = 2,
            Turn = 3,
            Angle = 4,
            Home = 5,
            Color = 6
        }

        public struct Command
        {
            public ActionCode Action;
            public double Value;
            public Command(ActionCode action, double value)
            {
                Action = action;
                Value = value;
            }
            public Command(string action, double value)
            {
                // Names are matched case-insensitively, with "head" as an alias for "angle". Any
                // unknown name becomes Draw.
                switch (action.ToLower())
                {
                    case "turn":
                        Action = ActionCode.Turn;
                        break;
                    case "head":
                    case "angle":
                        Action = ActionCode.Angle;
                        break;
                    case "home":
                        Action = ActionCode.Home;
                        break;
                    case "move":
                        Action = ActionCode.Move;
                        break;
                    case "draw":
                        Action = ActionCode.Draw;
                        break;
                    case "color":
                        Action = ActionCode.Color;
                        break;
                    default:
                        // An unrecognised action is recorded as Draw, so it still moves the
                        // turtle.
                        Action = ActionCode.Draw;
                        break;
                }
                Value = value;
            }
            public override string ToString()
            {
                return Action.ToString() + " " + Value.ToString();
            }
        }

    }
}
