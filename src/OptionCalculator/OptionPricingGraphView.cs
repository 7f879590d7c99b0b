/*
 * Draws Black-Scholes option curves as a stack of full-size bitmap layers and composites them onto
 * the control. On each redraw, every visible layer is rebuilt. The shared FunctionGrapher is given
 * an axis range and returns a fresh bitmap for the algorithm's current GraphType, or for the
 * active distribution's graph type, and that bitmap replaces the layer field. TryDoubleBuffer
 * paints a white base and then each enabled layer, in a fixed order, into an off-screen image, and
 * copies that image to the screen in one call. A resize disposes and rebuilds every size-dependent
 * bitmap and Graphics at the parent panel's size. Exceptions in the rendering methods are written
 * to the application's event log as warnings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

namespace Lormevex.OptionCalculator
{
    /// <summary>
    /// The control owns every layer bitmap and each Graphics drawn through them. Their sizes follow
    /// Width and Height at creation time, which at construction is the size InitializeComponent
    /// sets, 668 by 527.
    /// </summary>
    public class OptionPricingGraphView : UserControl
    {
        
        #region Fields

        /// <summary>
        /// Supplies the event log used by the catch blocks, the window state checked on resize, and
        /// the PricingModel read by the time line and distribution layers.
        /// </summary>
        private MainApplication mainApplication;
        /// <summary>
        /// Shared by all layer renderers. Each renderer calls SetGraphParameters right before
        /// GraphFunction, so it does not rely on the range a previous layer left behind.
        /// </summary>
        internal FunctionGrapher functionGrapher;
        /// <summary>
        /// Holds the algorithm behind PricingAlgorithm. With the first constructor it is the same
        /// object as mainApplication.PricingModel.
        /// </summary>
        internal OptionPricingModel pricingModel;

        /// <summary>
        /// Bound to the matching layer bitmaps by InitializeGraphics. canvasGraphic targets the
        /// control's window itself; it and doubleBufferGraphic are recreated on every
        /// TryDoubleBuffer.
        /// </summary>
        internal Graphics timeNowGraphic;
        internal Graphics pdfGraphic;
        internal Graphics putPriceGraphic;
        internal Graphics callPriceGraphic;
        internal Graphics minimumValueGraphic;
        internal Graphics doubleBufferGraphic;
        internal Graphics gridGraphic;
        internal Graphics cdfGraphic;
        internal Graphics canvasGraphic;
        internal Graphics forwardPriceGraphic;

        /// <summary>
        /// All layers share one size, so each is drawn at 0,0 over the others without scaling.
        /// blankLayer is filled white once, and doubleBufferImage receives the composited frame.
        /// </summary>
        internal Bitmap blankLayer;
        internal Bitmap timeNowLayer;
        internal Bitmap pdfLayer;
        internal Bitmap cdfLayer;
        internal Bitmap callPriceLayer;
        internal Bitmap putPriceLayer;
        internal Bitmap minimumValueLayer;
        internal Bitmap gridLayer;
        internal Bitmap doubleBufferImage;
        internal Bitmap newBackgroundImage;
        internal Bitmap forwardPriceLayer;

        /// <summary>
        /// Created once and not rebuilt by TryResize, since they do not depend on the control's
        /// size. tealPen draws the time line.
        /// </summary>
        internal Pen bluePen;
        internal Pen blackPen;
        internal Pen orangePen;
        internal Pen greenPen;
        internal Pen tealPen;
        internal Pen violetPen;
        internal Pen minimumValuePen;
        
        /// <summary>
        /// TryDrawTimeNow moves both time-now points to the same X and keeps their Y at 0 and the
        /// control height, so the line spans the full height.
        /// </summary>
        internal PointF timeNowUpperPoint;
        internal PointF timeNowLowerPoint;
        internal PointF blackScholesPoint1;
        internal PointF blackScholesPoint2;
        internal PointF d1DynamicPoint;
        internal PointF d2DynamicPoint;

        /// <summary>
        /// Layer switches read by TryDoubleBuffer. By default grid, call, minimum value and time
        /// line are shown, while put, forward, CDF and PDF are hidden.
        /// </summary>
        private bool callLayerVisible = true;
        private bool putLayerVisible = false;
        private bool minimumValueLayerVisible = true;
        private bool timeLineLayerVisible = true;
        private bool gridLayerVisible = true;
        private bool infoPanelLayerVisible = true;
        private bool cumulativeDistributionLayerVisible = false;
        private bool probabilityDistributionLayerVisible = false;
        private bool forwardPriceLayerVisible = false;
        /// <summary>
        /// Chooses the zoomed price range 0 to 15 with three grid bands, or 0 to 100 with ten
        /// bands.
        /// </summary>
        private bool isMagnified = true;

        #endregion

        #region Code

        /// <summary>
        /// InitializeComponent must run before InitializeCustomComponents so the layer bitmaps get
        /// the control's designed size.
        /// </summary>
        public OptionPricingGraphView(MainApplication mainApplication)
        {
            this.mainApplication = mainApplication;
            this.pricingModel = mainApplication.PricingModel;

            InitializeComponent();
            InitializeCustomComponents();
        }
        /// <summary>
        /// The supplied model drives PricingAlgorithm and therefore the call, put, forward and
        /// minimum value curves. The time line and distribution layers still read
        /// mainApplication.PricingModel.
        /// </summary>
        public OptionPricingGraphView(MainApplication mainApplication, OptionPricingModel pricingModel)
        {
            this.mainApplication = mainApplication;
            this.pricingModel = pricingModel;

            InitializeComponent();
            InitializeCustomComponents();
        }
        
        #region Initialization

        /// <summary>
        /// Order matters. Graphics.FromImage needs the bitmaps from InitializeLayers.
        /// InitializeGraph ends in TryDoubleBuffer, which disposes canvasGraphic and
        /// doubleBufferGraphic and uses functionGrapher, so all three must exist before it runs.
        /// </summary>
        private void InitializeCustomComponents()
        {
            InitializeLayers();
            InitializeGraphics();
            InitializeDrawingPens();
            InitializeDrawingObjects();
            InitializeGraph();
        }

        /// <summary>
        /// The canvas handed to FunctionGrapher is sized to the control at this moment, which is
        /// why TryResize calls this method again.
        /// </summary>
        private void InitializeDrawingObjects()
        {
            Bitmap canvas = new Bitmap(this.Width, this.Height);
            functionGrapher = new FunctionGrapher(mainApplication.MainEventLog, canvas);

            // Point values convert implicitly to PointF. Lower points start at the bottom edge, Y
            // = Height, which TryResize refreshes for a new height.
            timeNowUpperPoint = new Point(0, 0);
            timeNowLowerPoint = new Point(0, this.Height);
            blackScholesPoint1 = new Point(0, this.Height);
            blackScholesPoint2 = new Point(0, this.Height);
            d1DynamicPoint = new Point(0, this.Height);
            d2DynamicPoint = new Point(0, this.Height);
        }

        private void InitializeDrawingPens()
        {
            bluePen = new Pen(Color.Blue, 1);
            blackPen = new Pen(Color.Black, 1);
            orangePen = new Pen(Color.Orange, 1);
            greenPen = new Pen(Color.ForestGreen, 1);
            tealPen = new Pen(Color.Teal, 1);
            violetPen = new Pen(Color.Violet, 1);
            minimumValuePen = new Pen(Color.Black, 1);
        }

        /// <summary>
        /// A zero width or height makes the Bitmap constructor throw, so this must not run while
        /// the control has no area.
        /// </summary>
        private void InitializeLayers()
        {
            putPriceLayer = new Bitmap(this.Width, this.Height);
            timeNowLayer = new Bitmap(this.Width, this.Height);
            pdfLayer = new Bitmap(this.Width, this.Height);
            minimumValueLayer = new Bitmap(this.Width, this.Height);
            newBackgroundImage = new Bitmap(this.Width, this.Height);
            doubleBufferImage = new Bitmap(this.Width, this.Height);
            doubleBufferImage.MakeTransparent(SystemColors.ControlLight);
            callPriceLayer = new Bitmap(this.Width, this.Height);
            gridLayer = new Bitmap(this.Width, this.Height);
            cdfLayer = new Bitmap(this.Width, this.Height);
            forwardPriceLayer = new Bitmap(this.Width, this.Height);
            blankLayer = new Bitmap(this.Width, this.Height);
        }

        private void InitializeGraphics()
        {
            timeNowGraphic = Graphics.FromImage(timeNowLayer);
            pdfGraphic = Graphics.FromImage(pdfLayer);
            callPriceGraphic = Graphics.FromImage(callPriceLayer);
            putPriceGraphic = Graphics.FromImage(putPriceLayer);
            gridGraphic = Graphics.FromImage(gridLayer);
            cdfGraphic = Graphics.FromImage(cdfLayer);
            forwardPriceGraphic = Graphics.FromImage(forwardPriceLayer);
            minimumValueGraphic = Graphics.FromImage(minimumValueLayer);
            doubleBufferGraphic = Graphics.FromImage(doubleBufferImage);
            // CreateGraphics returns a Graphics on the control's window rather than on a bitmap,
            // so whatever is drawn through it appears on screen directly.
            canvasGraphic = this.CreateGraphics();

            // The blank layer is painted once and never redrawn, so its Graphics is disposed at
            // once instead of being kept in a field.
            Graphics mBlankGraphic = Graphics.FromImage(blankLayer);
            
            mBlankGraphic.Clear(Color.White);
            mBlankGraphic.Dispose();
        }

        private void InitializeGraph()
        {
            // Draws the first frame as soon as setup finishes.
            TryDoubleBuffer();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Each setter only stores its flag; nothing is redrawn until TryDoubleBuffer next runs,
        /// for example from OnPaint.
        /// </summary>
        public Boolean ForwardPriceLayerVisible
        {
            get { return forwardPriceLayerVisible; }
            set { forwardPriceLayerVisible = value; }
        }
        public Boolean CallLayerVisible
        {
            get { return callLayerVisible; }
            set { callLayerVisible = value; }
        }

        public Boolean PutLayerVisible
        {
            get { return putLayerVisible; }
            set { putLayerVisible = value; }
        }

        public Boolean MinimumValueLayerVisible
        {
            get { return minimumValueLayerVisible; }
            set { minimumValueLayerVisible = value; }
        }

        public Boolean TimeLineLayerVisible
        {
            get { return timeLineLayerVisible; }
            set { timeLineLayerVisible = value; }
        }

        public Boolean GridLayerVisible
        {
            get { return gridLayerVisible; }
            set { gridLayerVisible = value; }
        }

        public Boolean InfoPanelLayerVisible
        {
            get { return infoPanelLayerVisible; }
            set { infoPanelLayerVisible = value; }
        }

        public Boolean CumulativeDistributionLayerVisible
        {
            get { return cumulativeDistributionLayerVisible; }
            set { cumulativeDistributionLayerVisible = value; }
        }

        public Boolean ProbabilityDistributionLayerVisible
        {
            get { return probabilityDistributionLayerVisible; }
            set { probabilityDistributionLayerVisible = value; }
        }

        /// <summary>
        /// Read by TrySetGraphZoomParameters and TryRenderGrid. Both run inside the same
        /// TryDoubleBuffer pass, so the axis labels and the curves switch scale together.
        /// </summary>
        public Boolean IsMagnified
        {
            get { return isMagnified; }
            set { isMagnified = value; }
        }

        /// <summary>
        /// Read through pricingModel on every access, so it follows whatever algorithm the model
        /// holds at that moment.
        /// </summary>
        public BlackScholesAlgorithm PricingAlgorithm
        {
            get { return pricingModel.BlackScholesAlgorithm; }
        }

        #endregion

        #region Graph Rendering

        /// <summary>
        /// Builds one frame. Each visible layer is regenerated and then drawn in a fixed order, so
        /// later layers paint over earlier ones; for example, the PDF is drawn over the call curve.
        /// An exception not caught by a renderer ends the pass before the copy to the screen.
        /// </summary>
        internal void TryDoubleBuffer()
        {
            try
            {
                SuspendLayout();
                // The new canvasGraphic follows the current window handle, and the new buffer
                // Graphics follows doubleBufferImage.
                canvasGraphic.Dispose();
                doubleBufferGraphic.Dispose();


                canvasGraphic = this.CreateGraphics();
                doubleBufferGraphic = Graphics.FromImage(doubleBufferImage);
                // Copying the opaque white blank layer first clears whatever the previous frame
                // left in the buffer.
                doubleBufferGraphic.DrawImage(blankLayer, 0, 0);

                #region Render Grid
                if (gridLayerVisible == true)
                {
                    TryRenderGrid();
                    doubleBufferGraphic.DrawImage(gridLayer, 0, 0);
                }
                #endregion

                #region Render Forward Price
                if (forwardPriceLayerVisible == true)
                {
                    TryRenderForwardPrice();
                    doubleBufferGraphic.DrawImage(forwardPriceLayer, 0, 0);
                }
                #endregion
                
                #region Render Call Option
                if (callLayerVisible == true)
                {
                    TryRenderCallOption();
                    doubleBufferGraphic.DrawImage(callPriceLayer, 0, 0);
                }
                #endregion

                #region Render Put Option
                if (putLayerVisible == true)
                {
                    TryRenderPutOption();
                    doubleBufferGraphic.DrawImage(putPriceLayer, 0, 0);
                }
                #endregion

                #region Render Minimum Value Line
                if (minimumValueLayerVisible == true)
                {
                    TryRenderMinimumValue();
                    doubleBufferGraphic.DrawImage(minimumValueLayer, 0, 0);
                }
                #endregion

                #region Render Timeline Now
                if (timeLineLayerVisible == true)
                {
                    // The time line itself is drawn straight onto doubleBufferGraphic inside
                    // TryDrawTimeNow; timeNowLayer is then drawn as it stands.
                    TryDrawTimeNow(mainApplication.PricingModel.BlackScholesAlgorithm.YearsToExpiry);
                    doubleBufferGraphic.DrawImage(timeNowLayer, 0, 0);
                }
                #endregion

                #region Render Cumulative Distribution
                if (cumulativeDistributionLayerVisible == true)
                {
                    TryRenderCumulativeDistributionFunction();
                    doubleBufferGraphic.DrawImage(cdfLayer, 0, 0);
                }
                #endregion

                #region Render Probability Distribution Function
                if (probabilityDistributionLayerVisible == true)
                {
                    TryRenderProbabilityDistributionFunction();
                    doubleBufferGraphic.DrawImage(pdfLayer, 0, 0);
                }
                #endregion

                // A single DrawImage to the screen means the layers never appear one at a time.
                canvasGraphic.DrawImage(doubleBufferImage, 0, 0);
                ResumeLayout();
            }
            catch (Exception ex)
            {
                mainApplication.MainEventLog.WriteEntry(ex.ToString(), EventLogEntryType.Warning);
            }
        }

        /// <summary>
        /// Maps years to pixels over a 0 to 10 year axis, the same x range
        /// TrySetGraphZoomParameters gives the curves. With a width of 668 and 2.5 years, X = 2.5 ×
        /// 668 / 10 = 167. Values past 10 years fall beyond the right edge.
        /// </summary>
        private void TryDrawTimeNow(double mYearsToExpire)
        {
            try
            {
                timeNowUpperPoint.X = (float)(mYearsToExpire * this.Width / 10);
                timeNowLowerPoint.X = (float)(mYearsToExpire * this.Width / 10);
                doubleBufferGraphic.DrawLine(tealPen, timeNowUpperPoint, timeNowLowerPoint);
            }
            catch (Exception ex)
            {
                mainApplication.MainEventLog.WriteEntry(ex.ToString(), EventLogEntryType.Warning);
            }
        }

        private void TryRenderMinimumValue()
        {
            try
            {
                // GraphType is state on the shared algorithm, so it must be set before
                // GraphFunction. After a frame it is left at the last type rendered.
                PricingAlgorithm.GraphType = BlackScholesAlgorithm.GraphTypes.MinimumValue;
                TrySetGraphZoomParameters();
                // The layer field is replaced by the grapher's returned bitmap, not drawn into;
                // the old bitmap is disposed, and the Graphics from InitializeGraphics, which
                // nothing draws through, keeps pointing at it.
                minimumValueLayer?.Dispose();
                minimumValueLayer = functionGrapher.GraphFunction(PricingAlgorithm, Color.Black);
            }
            catch (Exception ex)
            {
                mainApplication.MainEventLog.WriteEntry(ex.ToString(), EventLogEntryType.Warning);
            }
        }

        /// <summary>
        /// Same steps as the minimum value layer, using the put price type and a blue curve. The
        /// previous layer bitmap is disposed before the returned one replaces it.
        /// </summary>
        private void TryRenderPutOption()
        {
            try
            {
                PricingAlgorithm.GraphType = BlackScholesAlgorithm.GraphTypes.PutPrice;
                TrySetGraphZoomParameters();
                putPriceLayer?.Dispose();
                putPriceLayer = functionGrapher.GraphFunction(PricingAlgorithm, Color.Blue);
            }
            catch (Exception ex)
            {
                mainApplication.MainEventLog.WriteEntry(ex.ToString(), EventLogEntryType.Warning);
            }
        }

        /// <summary>
        /// Draws the call price in green from pricingModel's algorithm, the same object
        /// PricingAlgorithm returns. On failure it also writes a fixed FailureAudit entry naming
        /// this method before the exception text.
        /// </summary>
        internal void TryRenderCallOption()
        {
            try
            {
                PricingAlgorithm.GraphType = BlackScholesAlgorithm.GraphTypes.CallPrice;
                TrySetGraphZoomParameters();
                callPriceLayer?.Dispose();
                callPriceLayer = functionGrapher.GraphFunction(pricingModel.BlackScholesAlgorithm, Color.Green);
            }
            catch (Exception ex)
            {
                mainApplication.MainEventLog.WriteEntry("OptionPricingGraphView.TryRenderCallOption(), Line 311", EventLogEntryType.FailureAudit);
                mainApplication.MainEventLog.WriteEntry(ex.ToString(), EventLogEntryType.Warning);
            }
        }

        /// <summary>
        /// Draws the forward price in tan on the same 0 to 10 year by price axes as the option
        /// curves, so the curves line up with each other.
        /// </summary>
        private void TryRenderForwardPrice()
        {
            try
            {
                PricingAlgorithm.GraphType = BlackScholesAlgorithm.GraphTypes.ForwardPrice;
                TrySetGraphZoomParameters();
                forwardPriceLayer?.Dispose();
                forwardPriceLayer = functionGrapher.GraphFunction(pricingModel.BlackScholesAlgorithm, Color.Tan);
            }
            catch (Exception ex)
            {
                mainApplication.MainEventLog.WriteEntry(ex.ToString(), EventLogEntryType.Warning);
            }
        }

        /// <summary>
        /// Builds the grid in a new bitmap and swaps it in only after drawing succeeds, so a
        /// failure leaves the previous grid in place. gridGraphic still refers to the bitmap from
        /// InitializeGraphics.
        /// </summary>
        internal void TryRenderGrid()
        {
            try
            {
                System.Drawing.Pen mPen = new Pen(Color.Gainsboro, 1);
                Bitmap mBitmap = new Bitmap(this.Width, this.Height);
                Graphics mGraph = Graphics.FromImage(mBitmap);

                #region Initialize Text Formatting Objects
                Font mFont = new Font("Arial", 10F, FontStyle.Regular);
                SolidBrush mTextBrush = new SolidBrush(Color.Gainsboro);
                #endregion

                // Vertical lines fall every Width / 10 pixels, one per year. A width of 668 gives
                // 66, so lines are drawn at 0, 66, … 660. A width under 10 makes this zero, and x
                // % 0 then throws, which the catch logs.
                int mWidth = this.Width / 10;
                int mHeight = 0;
                int mHeightRemainder = 0;

                for (int x = 0; x < this.Width; x++)
                {
                    if (x % mWidth == 0)
                    {
                        mGraph.DrawLine(mPen, x, 0, x, this.Height);
                    }
                }

                // Unzoomed case: ten bands for the 0 to 100 range. The remainder shifts the lines
                // down so the bands end at the bottom edge. A height of 527 gives mHeight 52 and
                // remainder 7, so lines fall at y = 7, 59, … 475, each with a label 5 pixels below
                // it.
                if (IsMagnified != true)
                {
                    mHeight = this.Height / 10;
                    mHeightRemainder = this.Height % mHeight;
                    for (int y = 0; y < this.Height; y++)
                    {
                        if ((y - mHeightRemainder) % mHeight == 0)
                        {
                            mGraph.DrawLine(mPen, 0, y, this.Width, y);
                        }
                        if ((y - mHeightRemainder - 5) % mHeight == 0)
                        {
                            // At y = 12 with height 527 the label is (515 / 52 + 1) × 10 = 100,
                            // and at y = 480 it is (47 / 52 + 1) × 10 = 10. Labels therefore run
                            // from $100 at the top down to $10.
                            int mStockPrice = ((this.Height - y) / (this.Height / 10) + 1) * 10;
                            mGraph.DrawString("$" + mStockPrice.ToString(), mFont, mTextBrush, new PointF(4, y));
                        }
                    }
                }
                else
                {
                    // Zoomed case: three bands for the 0 to 15 range. A height of 527 gives
                    // mHeight 175 and remainder 2, so lines fall at y = 2, 177 and 352.
                    mHeight = this.Height / 3;
                    mHeightRemainder = this.Height % mHeight;
                    for (int y = 0; y < this.Height; y++)
                    {
                        if ((y - mHeightRemainder) % mHeight == 0)
                        {
                            mGraph.DrawLine(mPen, 0, y, this.Width, y);
                        }
                        if ((y - mHeightRemainder - 5) % mHeight == 0)
                        {
                            // Labels at y = 7, 182 and 357 come out as (520 / 175 + 1) × 5 = 15,
                            // then 10, then 5.
                            int mStockPrice = ((this.Height - y) / (this.Height / 3) + 1) * 5;
                            mGraph.DrawString("$" + mStockPrice.ToString(), mFont, mTextBrush, new PointF(4, y));
                        }
                    }
                }
                // The temporary drawing objects are released first, then the old grid, and only
                // then does the field take the new bitmap.
                mPen.Dispose();
                mGraph.Dispose();
                mFont.Dispose();
                mTextBrush.Dispose();
                gridLayer.Dispose();
                gridLayer = mBitmap;
            }
            catch (Exception ex)
            {
                mainApplication.MainEventLog.WriteEntry(ex.ToString(), EventLogEntryType.Warning);
            }
        }

        /// <summary>
        /// x always runs 0 to 10 years; y is price, 0 to 15 when zoomed or 0 to 100 otherwise,
        /// matching the grid labels. The argument order is size, min x, max x, min y, max y, as in
        /// GraphFunction below. Nothing here is caught, so errors reach the calling renderer's
        /// catch.
        /// </summary>
        private void TrySetGraphZoomParameters()
        {
            if (isMagnified)
            {
                functionGrapher.SetGraphParameters(this.Size, 0, 10, 0, 15);
            }
            else
            {
                functionGrapher.SetGraphParameters(this.Size, 0, 10, 0, 100);
            }
        }

        private void TryRenderProbabilityDistributionFunction()
        {
            try
            {
                // ActiveGraphType on the shared distribution selects the density curve, so it must
                // be set before drawing. These layers use their own -5 to 5 by 0 to 1 axes, not
                // the price axes shown by the grid labels.
                mainApplication.PricingModel.ActiveDistribution.ActiveGraphType = DistributionFunctions.ProbabilityDistribution;
                functionGrapher.SetGraphParameters(this.Size, -5, 5, 0, 1);
                pdfLayer?.Dispose();
                pdfLayer = functionGrapher.GraphFunction(mainApplication.PricingModel.ActiveDistribution, Color.Black);
            }
            catch (Exception ex)
            {
                mainApplication.MainEventLog.WriteEntry(ex.ToString(), EventLogEntryType.Warning);
            }
        }

        private void TryRenderCumulativeDistributionFunction()
        {
            try
            {
                // Same steps as the density layer but with the cumulative type; both distribution
                // layers are drawn in black.
                mainApplication.PricingModel.ActiveDistribution.ActiveGraphType = DistributionFunctions.CumulativeDistribution;
                functionGrapher.SetGraphParameters(this.Size, -5, 5, 0, 1);
                cdfLayer?.Dispose();
                cdfLayer = functionGrapher.GraphFunction(mainApplication.PricingModel.ActiveDistribution, Color.Black);
            }
            catch (Exception ex)
            {
                mainApplication.MainEventLog.WriteEntry(ex.ToString(), EventLogEntryType.Warning);
            }
        }

        /// <summary>
        /// Graphs any IFunction over a caller-given range into a bitmap the size of the control.
        /// The first bitmap sets the size for SetGraphParameters and doubles as the fallback: if
        /// the grapher throws, the caller gets that empty bitmap instead of an exception.
        /// </summary>
        internal Bitmap GraphFunction(IFunction algorithm, Color color, double minX, double maxX, double minY, double maxY)
        {
            Bitmap mErrorBitmap = new Bitmap(this.Width, this.Height);
            try
            {
                functionGrapher.SetGraphParameters(mErrorBitmap, minX, maxX, minY, maxY);
                mErrorBitmap = functionGrapher.GraphFunction(algorithm, color);
            }
            catch (Exception ex)
            {
                mainApplication.MainEventLog.WriteEntry(ex.ToString(), EventLogEntryType.Warning);
            }
            return (mErrorBitmap);
        }

        /// <summary>
        /// Only clears BackgroundImage. The layers and flags stay as they are, and TryDoubleBuffer
        /// draws through CreateGraphics rather than through BackgroundImage.
        /// </summary>
        public void TryClearGraph()
        {
            this.BackgroundImage = null;
        }

        #endregion

        #region Graph Functions

        /// <summary>
        /// Releases the grapher's own bitmaps and Graphics along with this control's, then clears
        /// the fields. The ?. operator lets this run when any of them is already null.
        /// </summary>
        private void DisposeDrawingObjects()
        {
            // The Graphics go before the bitmaps they draw on.
            foreach (IDisposable drawingObject in new IDisposable[] { timeNowGraphic, pdfGraphic, callPriceGraphic, putPriceGraphic, gridGraphic, cdfGraphic, forwardPriceGraphic, minimumValueGraphic, doubleBufferGraphic, canvasGraphic,
                functionGrapher?.Canvas, functionGrapher?.Graph, functionGrapher?.VerticalGrid, functionGrapher?.HorizontalGrid, functionGrapher?.Overlay, functionGrapher?.Result,
                putPriceLayer, timeNowLayer, pdfLayer, minimumValueLayer, newBackgroundImage, doubleBufferImage, callPriceLayer, gridLayer, cdfLayer, forwardPriceLayer, blankLayer })
            {
                drawingObject?.Dispose();
            }
            functionGrapher = null;
            putPriceLayer = null;
            timeNowLayer = null;
            pdfLayer = null;
            minimumValueLayer = null;
            newBackgroundImage = null;
            doubleBufferImage = null;
            callPriceLayer = null;
            gridLayer = null;
            cdfLayer = null;
            blankLayer = null;
            timeNowGraphic = null;
            pdfGraphic = null;
            callPriceGraphic = null;
            putPriceGraphic = null;
            gridGraphic = null;
            cdfGraphic = null;
            minimumValueGraphic = null;
            doubleBufferGraphic = null;
            canvasGraphic = null;
        }
        
        /// <summary>
        /// Matches the control to its parent panel and rebuilds every size-dependent object,
        /// keeping the pens. The cast requires a Panel parent. Nothing is redrawn here; the new
        /// layers are filled on the next TryDoubleBuffer.
        /// </summary>
        internal void TryResize()
        {
            Panel parentPanel = (Panel)this.Parent;
            this.Size = parentPanel.Size; 
            // The old objects are disposed and their references cleared here; the new objects are
            // created right after, in the same order the constructor uses.
            DisposeDrawingObjects();
            InitializeLayers();
            InitializeGraphics();
            InitializeDrawingObjects();
        }

        #endregion

        #region Events

        private void OptionPricingGraphView_Resize(object sender, EventArgs e)
        {
            // Skipped while the window is minimized, where the size can drop to zero and creating
            // a zero-width Bitmap throws, and while autoscaling resizes the view before it has a
            // parent panel.
            if (mainApplication.WindowState != FormWindowState.Minimized && this.Parent != null)
            {
                this.TryResize(); 
            }
        }

        /// <summary>
        /// Paint-driven redraws go through TryDoubleBuffer, which writes via its own CreateGraphics
        /// handle rather than e.Graphics. DoubleBuffered stays off, because the framework's buffer,
        /// drawn after OnPaint, would cover that image.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            TryDoubleBuffer();
        }

        private void OptionPricingGraphView_Paint(object sender, PaintEventArgs e)
        {
            TryDoubleBuffer();
        }

        #endregion
       
        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // OptionPricingGraphView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.DoubleBuffered = false;
            this.Name = "OptionPricingGraphView";
            this.Size = new System.Drawing.Size(668, 527);
            this.Resize += new System.EventHandler(this.OptionPricingGraphView_Resize);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.OptionPricingGraphView_Paint);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion

    }
}
