/*
 * Plots a one-argument function onto a copy of a caller-supplied canvas bitmap, and draws vertical
 * and horizontal grid layers the same way. Callers first fix the plotting window with
 * SetGraphParameters. It stores the x and y bounds and derives the per-pixel step and the
 * pixels-per-unit scale from those bounds and the canvas size. GraphFunction then walks one x
 * value per pixel column, maps each result to a row and draws a dot there. The grid methods read
 * the canvas and the major increments, not the plotting bounds. Clear drops every bitmap,
 * including the canvas, so a canvas must be supplied again before anything is drawn.
 */
using System;
using System.Diagnostics;
using System.Drawing;

namespace Lormevex.OptionCalculator
{
    public class FunctionGrapher
    {
        EventLog eventLog;
        /// <summary>
        /// Source image for all drawing: every layer is created at its size, and GraphFunction and
        /// both grid methods start from a copy of it.
        /// </summary>
        Bitmap canvasBitmap;
        Bitmap graphBitmap;
        Bitmap overlayBitmap;
        Bitmap resultBitmap;
        Bitmap verticalGridBitmap;
        Bitmap horizontalGridBitmap;

        /// <summary>
        /// Plot window in function units, set through SetGraphParameters or the properties.
        /// </summary>
        double upperX;
        double upperY;
        double lowerX;
        double lowerY;
        /// <summary>
        /// Pixels per unit; for example, 256 rows over a y range of 8 gives 32.
        /// </summary>
        double scalingFactorX;
        double scalingFactorY;
        /// <summary>
        /// Units per pixel; GraphFunction advances x by incrementX for each column.
        /// </summary>
        double incrementY;
        double incrementX;
        double domainX;
        double domainY;
        /// <summary>
        /// Row of the last plotted point, kept so that a failure can be logged with it.
        /// </summary>
        int yValue;
        /// <summary>
        /// Passed to the function's SetBeta before every plot; it starts at 0 and is not reset by
        /// Clear.
        /// </summary>
        double betaFactor;

        // gridlines default settings
        double gridMinorIncrementX = 10.0;
        /// <summary>
        /// Grid spacings are in pixels, not function units; the vertical grid tests each pixel
        /// column x against the major X value.
        /// </summary>
        double gridMinorIncrementY = 10.0;
        double gridMajorIncrementX = 50.0;
        double gridMajorIncrementY = 50.0;
        
        /// <summary>
        /// Layers are created at once at the canvas size, so a null canvas throws here.
        /// </summary>
        public FunctionGrapher(EventLog eventlog, Bitmap canvas)
        {
            this.eventLog = eventlog;
            this.canvasBitmap = canvas;
            InitializeImageObjects();
        }

        /// <summary>
        /// Without an event log, failures in GraphFunction are not recorded anywhere.
        /// </summary>
        public FunctionGrapher(Bitmap canvas)
        {
            this.canvasBitmap = canvas;
            InitializeImageObjects();
        }

        /// <summary>
        /// Creates only the layers that are still null, each blank and canvas-sized. Layers that
        /// already exist keep their old size even after the canvas changes. Throws if the canvas is
        /// null, as it is straight after Clear.
        /// </summary>
        internal void InitializeImageObjects()
        {
            if (this.graphBitmap == null)
            {
                this.graphBitmap = new Bitmap(this.canvasBitmap.Width, this.canvasBitmap.Height);
            }

            if (this.verticalGridBitmap == null)
            {
                this.verticalGridBitmap = new Bitmap(this.canvasBitmap.Width, this.canvasBitmap.Height);
            }

            if (this.horizontalGridBitmap == null)
            {
                this.horizontalGridBitmap = new Bitmap(this.canvasBitmap.Width, this.canvasBitmap.Height);
            }

            if (this.overlayBitmap == null)
            {
                this.overlayBitmap = new Bitmap(this.canvasBitmap.Width, this.canvasBitmap.Height);
            }

            if (this.resultBitmap == null)
            {
                this.resultBitmap = new Bitmap(this.canvasBitmap.Width, this.canvasBitmap.Height);
            }
        }

        #region properties

        public Bitmap Result
        {
            get { return resultBitmap; }
            set { resultBitmap = value; }
        }

        public Bitmap VerticalGrid
        {
            get { return verticalGridBitmap; }
            set { verticalGridBitmap = value; }
        }

        public Bitmap HorizontalGrid
        {
            get { return horizontalGridBitmap; }
            set { horizontalGridBitmap = value; }
        }

        public Bitmap Overlay
        {
            get { return overlayBitmap; }
            set { overlayBitmap = value; }
        }

        public Bitmap Graph
        {
            get { return graphBitmap; }
            set { graphBitmap = value; }
        }

        public Bitmap Canvas
        {
            get { return canvasBitmap; }
            // Assigning a canvas also creates any null layers at the new size.
            set
            {
                this.canvasBitmap = value;
                InitializeImageObjects();
            }
        }

        /// <summary>
        /// The bounds and derived values below are stored as given, and setting one does not
        /// recompute the others. GraphFunction recalculates the increments and scales from the
        /// bounds and the canvas in any case.
        /// </summary>
        public double IncrementX
        {
            get { return incrementX; }
            set { incrementX = value; }
        }

        public double IncrementY
        {
            get { return incrementY; }
            set { incrementY = value; }
        }

        public double ScalingFactorY
        {
            get { return scalingFactorY; }
            set { scalingFactorY = value; }
        }

        public double ScalingFactorX
        {
            get { return scalingFactorX; }
            set { scalingFactorX = value; }
        }

        public double LowerY
        {
            get { return lowerY; }
            set { lowerY = value; }
        }

        public double LowerX
        {
            get { return lowerX; }
            set { lowerX = value; }
        }

        public double UpperY
        {
            get { return upperY; }
            set { upperY = value; }
        }

        public double UpperX
        {
            get { return upperX; }
            set { upperX = value; }
        }

        public double DomainX
        {
            get { return domainX; }
            set { domainX = value; }
        }

        public double DomainY
        {
            get { return domainY; }
            set { domainY = value; }
        }

        public double GridMinorIncrementY
        {
            get { return this.gridMinorIncrementY; }
            set { gridMinorIncrementY = value; }
        }

        public double GridMinorIncrementX
        {
            get { return gridMinorIncrementX; }
            set { gridMinorIncrementX = value; }
        }

        public double GridMajorIncrementY
        {
            get { return gridMajorIncrementY; }
            set { gridMajorIncrementY = value; }
        }

        public double GridMajorIncrementX
        {
            get { return gridMajorIncrementX; }
            set { gridMajorIncrementX = value; }
        }

        public double BetaFactor
        {
            get { return betaFactor; }
            set { betaFactor = value; }
        }

        #endregion
        #region graph function

        /// <summary>
        /// Returns a new bitmap, a copy of the canvas with the curve drawn on it; the canvas and
        /// the Graph layer are left untouched. Column i is evaluated at lowerX + i*incrementX, so
        /// for -4 to 4 over 128 columns the last x is 3.9375, not 4. Values above the window are
        /// pinned to the top row and values below it to the bottom row, so clipped stretches show
        /// as flat lines.
        /// </summary>
        internal Bitmap GraphFunction(IFunction algorithm, Color color)
        {
            Bitmap graph = new Bitmap(canvasBitmap);
            Graphics drawing = Graphics.FromImage(graph);
            Pen pen = new Pen(color, 1.0f);

            try
            {
                this.InitializeImageObjects();
                // Recomputes the increments and scales from the stored bounds and the current
                // canvas, overriding anything set through the properties.
                this.SetGraphParameters(canvasBitmap, this.lowerX, this.upperX, this.lowerY, this.upperY);
                algorithm.SetBeta(this.betaFactor);
                double xValue = this.lowerX;

                for (int locationX = 0; locationX < canvasBitmap.Width; locationX++)
                {
                    double functionValue = algorithm.Function(xValue);

                    // A NaN result matches none of the branches below and is plotted on row 0.
                    int locationY = 0;

                    // Rows count down from the top. With y from 0.2 to 0.6 over 100 rows the scale
                    // is 250, so a value of 0.399 lands on row 99 - (int)49.75 = 50.
                    if (functionValue > this.upperY)
                    {
                        locationY = 0;
                    }
                    else if (functionValue >= this.lowerY && functionValue <= this.upperY)
                    {
                        // recalculate y-value
                        locationY = canvasBitmap.Height - 1 - (int)((functionValue - this.lowerY) * scalingFactorY);
                    }
                    else if (functionValue < this.lowerY)
                    {
                        locationY = canvasBitmap.Height - 1;
                    }

                    this.yValue = locationY;
                    // A 1x1 ellipse marks a single dot at the computed pixel; consecutive points
                    // are not joined by lines.
                    drawing.DrawEllipse(pen, locationX, locationY, 1, 1);
                    xValue = xValue + this.incrementX;
                }
            }
            catch (Exception e)
            {
                // Errors are logged and then swallowed, so a partially drawn bitmap is still
                // returned; a grapher made without an event log only swallows them.
                this.eventLog?.WriteEntry("FunctionGrapher.GraphFunction() " + algorithm.ToString(), EventLogEntryType.FailureAudit);
                this.eventLog?.WriteEntry(e.ToString(), EventLogEntryType.Warning);
                this.eventLog?.WriteEntry("locationY: " + yValue.ToString(), EventLogEntryType.Information);
                this.eventLog?.WriteEntry("Type: " + algorithm.GetType().ToString(), EventLogEntryType.Information);
            }

            // Disposal comes after the catch, so a logged failure still releases the drawing
            // objects.
            drawing.Dispose();
            pen.Dispose();
            return graph;
        }

        #endregion
        #region set graph parameters

        internal void SetGraphParameters()
        {
            SetGraphParameters(canvasBitmap, lowerX, upperX, lowerY, upperY);
        }

        internal void SetGraphParameters(double minX, double maxX, double minY, double maxY)
        {
            SetGraphParameters(canvasBitmap, minX, maxX, minY, maxY);
        }

        /// <summary>
        /// Core overload: stores the bounds and derives the rest. For a 128x256 canvas with -4 to 4
        /// on both axes this gives domains of 8, incrementX 0.0625, incrementY 0.03125, scaleX 16
        /// and scaleY 32. Dividing the int size by a double domain is a floating-point division.
        /// </summary>
        internal void SetGraphParameters(Size size, double minX, double maxX, double minY, double maxY)
        {
            this.lowerX = minX;
            this.lowerY = minY;
            this.upperX = maxX;
            this.upperY = maxY;
            this.domainX = maxX - minX;
            this.domainY = maxY - minY;
            this.incrementX = domainX / size.Width;
            this.incrementY = domainY / size.Height;
            this.scalingFactorY = size.Height / domainY;
            this.scalingFactorX = size.Width / domainX;
        }

        /// <summary>
        /// Replaces the canvas without creating layers; any null layers are rebuilt at the new size
        /// on the next GraphFunction call.
        /// </summary>
        internal void SetGraphParameters(Bitmap canvas, double minX, double maxX, double minY, double maxY)
        {
            this.canvasBitmap = canvas;
            SetGraphParameters(canvas.Size, minX, maxX, minY, maxY);
        }

        #endregion
        #region gridlines

        /// <summary>
        /// Replaces the stored vertical grid with a copy of the canvas. Full-height lines are drawn
        /// at every x that is an exact multiple of the major X increment. With the default of 50 on
        /// a 256-wide canvas, these are x = 0, 50, 100, 150, 200 and 250.
        /// </summary>
        public Bitmap GetVerticalGridBitmap(Color color)
        {
            verticalGridBitmap = new Bitmap(canvasBitmap);
            Graphics drawing = Graphics.FromImage(verticalGridBitmap);
            Pen pen = new Pen(color, 1.0f);

            for (int x = 0; x < verticalGridBitmap.Width; x++)
            {
                // draw lines for x-values
                if (x % this.gridMajorIncrementX == 0.0)
                {
                    drawing.DrawLine(pen, x, 0, x, verticalGridBitmap.Height);
                }
            }

            drawing.Dispose();
            pen.Dispose();
            return verticalGridBitmap;
        }

        /// <summary>
        /// Replaces the stored horizontal grid with a copy of the canvas. It draws a line across
        /// the middle, plus mirrored pairs whose spacing is a quarter of the height plus the major
        /// Y increment.
        /// </summary>
        public Bitmap GetHorizontalGridBitmap(Color color)
        {
            horizontalGridBitmap = new Bitmap(canvasBitmap);
            Graphics drawing = Graphics.FromImage(horizontalGridBitmap);
            Pen pen = new Pen(color, 1.0f);

            // For 192 rows the spacing is 48 + 50 = 98 and halfway is 96, so no row above the
            // midline qualifies and only the x-axis is drawn.
            int incrementY = (horizontalGridBitmap.Height / 4) + (int)gridMajorIncrementY;
            int halfway = horizontalGridBitmap.Height / 2;

            // x-axis
            drawing.DrawLine(pen, 0, halfway, horizontalGridBitmap.Width, halfway);

            // draw lines for cdf y-values
            for (int y = 0; y < halfway; y++)
            {
                
                // Lines are placed symmetrically above and below the midline at multiples of
                // incrementY from it; row 0 is included only when halfway is itself a multiple.
                if ((halfway - y) % incrementY == 0)
                {
                    drawing.DrawLine(pen, 0, y, horizontalGridBitmap.Width, y);
                    drawing.DrawLine(pen, 0, horizontalGridBitmap.Height - y, horizontalGridBitmap.Width, horizontalGridBitmap.Height - y);
                }
            }

            drawing.Dispose();
            pen.Dispose();
            return horizontalGridBitmap;
        }

        /// <summary>
        /// Turns a line count into a pixel spacing by integer division, so 256 / 5 = 51. A count of
        /// zero throws DivideByZeroException.
        /// </summary>
        public void SetNumberGridLines(int desiredCount)
        {
            int increment = canvasBitmap.Width / desiredCount;
            this.GridMajorIncrementX = increment;
        }

        /// <summary>
        /// Reverses SetNumberGridLines with truncation: 256 / 51 gives 5.
        /// </summary>
        public int GetNumberGridLines()
        {
            return (int)(canvasBitmap.Width / this.GridMajorIncrementX);
        }

        #endregion
        #region clear

        /// <summary>
        /// After this, a canvas must be supplied again before anything is drawn.
        /// </summary>
        public void Clear()
        {
            this.ClearImageObjects();
            this.ClearParameters();
        }

        public void ClearImageObjects()
        {
            this.canvasBitmap = null;
            this.graphBitmap = null;
            this.verticalGridBitmap = null;
            this.horizontalGridBitmap = null;
            this.overlayBitmap = null;
            this.resultBitmap = null;
        }

        /// <summary>
        /// Resets the bounds and derived values to zero, but leaves betaFactor and the grid
        /// increments unchanged.
        /// </summary>
        public void ClearParameters()
        {
            this.upperX = 0.0;
            this.upperY = 0.0;
            this.lowerX = 0.0;
            this.lowerY = 0.0;
            this.scalingFactorX = 0.0;
            this.scalingFactorY = 0.0;
            this.incrementY = 0.0;
            this.incrementX = 0.0;
            this.domainX = 0.0;
            this.domainY = 0.0;
        }

        #endregion
    }
}
