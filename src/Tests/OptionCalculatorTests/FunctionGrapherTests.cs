/*
 * NUnit tests for FunctionGrapher. Each test calls DisposeObjects and then InitializeTests, so it
 * gets a fresh grapher on a 256x192 canvas, an application supplying its event log, and a standard
 * normal distribution. Some tests then swap in their own canvas through SetGraphParameters. The
 * checks cover the derived parameter values, layer creation and clearing, grid bitmap sizes, and
 * that plotting returns a canvas-sized bitmap.
 */
using System;
using Lormevex.OptionCalculator;
using System.Drawing;
using NUnit.Framework;

namespace Lormevex.Tests.OptionCalculatorTests
{
    [TestFixture]
    public class FunctionGrapherTests : CustomTestMethods
    {
        MainApplication mainApplication;
        FunctionGrapher functionGrapher;
        NormalDistribution normal;

        /// <summary>
        /// Creates only the objects that are missing, so a test must call DisposeObjects first to
        /// get fresh ones. The inherited random field is filled here too.
        /// </summary>
        private void InitializeTests()
        {
            Bitmap canvasBitmap = new Bitmap(256, 192);

            if (this.mainApplication == null)
            {
                this.mainApplication = new MainApplication();
            }

            if (this.functionGrapher == null)
            {
                this.functionGrapher = new FunctionGrapher(this.mainApplication.MainEventLog, canvasBitmap);
            }

            if (this.random == null)
            {
                this.random = new Random();
            }

            if (this.normal == null)
            {
                this.normal = new NormalDistribution(0.0, 1.0, this.mainApplication);
            }
        }

        /// <summary>
        /// Drops references only, so that the next InitializeTests builds everything again.
        /// </summary>
        private void DisposeObjects()
        {
            this.random = null;
            this.functionGrapher = null;
            this.mainApplication = null;
            this.normal = null;
        }

        /// <summary>
        /// After Clear removes the canvas, SetGraphParameters supplies a 128x256 one. GraphFunction
        /// then rebuilds the null layers, so the returned bitmap matches the new size rather than
        /// the 256x192 setup canvas.
        /// </summary>
        [Test]
        public void TestYEqualsXGraph()
        {
            DisposeObjects();
            InitializeTests();

            Bitmap canvasBitmap = new Bitmap(128, 256);

            // This distribution is built without an application, unlike the one from
            // InitializeTests.
            this.normal = new NormalDistribution(0.0, 1.0);
            functionGrapher.Clear();
            functionGrapher.SetGraphParameters(canvasBitmap, -4.0, 4.0, -4.0, 4.0);
            Bitmap graph = functionGrapher.GraphFunction(this.normal, Color.Black);

            Assert.IsNotNull(graph);
            Assert.AreEqual(canvasBitmap.Width, graph.Width);
            Assert.AreEqual(canvasBitmap.Height, graph.Height);
            Assert.IsInstanceOf(canvasBitmap.GetType(), graph);
        }

        /// <summary>
        /// The density at 0 is 0.399, so on a y range of 0.2 to 0.6 over 100 rows it is plotted
        /// about half way up the middle column.
        /// </summary>
        [Test]
        public void TestGraphFunctionWithPositiveLowerBound()
        {
            DisposeObjects();
            InitializeTests();

            // The scale here is 100 / 0.4 = 250 pixels per unit.
            functionGrapher.SetGraphParameters(new Bitmap(128, 100), -4.0, 4.0, 0.2, 0.6);
            Bitmap graph = functionGrapher.GraphFunction(this.normal, Color.Black);

            Assert.IsTrue(FormTestMethods.HasCurve(graph, Color.Black));
        }

        [Test]
        public void TestSetGraphParameters()
        {
            DisposeObjects();
            InitializeTests();
            Bitmap canvasBitmap = new Bitmap(128, 256);

            this.functionGrapher.Clear();
            this.functionGrapher.SetGraphParameters(canvasBitmap, -4.0, 4.0, -4.0, 4.0);

            Assert.AreEqual(this.functionGrapher.Canvas.Width, canvasBitmap.Width);
            Assert.AreEqual(this.functionGrapher.Canvas.Height, canvasBitmap.Height);
            // The expected values follow from 8 units over 128 columns and 256 rows: 0.0625 and
            // 0.03125 units per pixel, or 16 and 32 pixels per unit.
            Assert.AreEqual(8, this.functionGrapher.DomainX);
            Assert.AreEqual(8, this.functionGrapher.DomainY);
            Assert.AreEqual(0.0625, this.functionGrapher.IncrementX);
            Assert.AreEqual(0.03125, this.functionGrapher.IncrementY);
            Assert.AreEqual(-4, this.functionGrapher.LowerX);
            Assert.AreEqual(-4, this.functionGrapher.LowerY);
            Assert.AreEqual(4, this.functionGrapher.UpperX);
            Assert.AreEqual(4, this.functionGrapher.UpperY);
            Assert.AreEqual(16, this.functionGrapher.ScalingFactorX);
            Assert.AreEqual(32, this.functionGrapher.ScalingFactorY);
        }

        [Test]
        public void TestCustructorInitializesImageObjects()
        {
            DisposeObjects();
            InitializeTests();
            Assert.IsNotNull(this.functionGrapher.Graph);
            Assert.IsNotNull(this.functionGrapher.Canvas);
            Assert.IsNotNull(this.functionGrapher.Overlay);
        }

        [Test]
        public void TestInitializeImageObjects()
        {
            DisposeObjects();
            InitializeTests();

            // Only the nulled layers are rebuilt, because the canvas is still set.
            this.functionGrapher.Overlay = null;
            this.functionGrapher.Graph = null;
            this.functionGrapher.Result = null;
            this.functionGrapher.InitializeImageObjects();

            Assert.IsNotNull(this.functionGrapher.Graph);
            Assert.IsNotNull(this.functionGrapher.Canvas);
            Assert.IsNotNull(this.functionGrapher.Overlay);
        }


        /// <summary>
        /// Runs the two clearing tests in turn; each of them sets up its own objects again.
        /// </summary>
        [Test]
        public void TestClear()
        {
            DisposeObjects();
            TestClearImageObjects();
            TestClearParameters();
        }

        [Test]
        public void TestClearImageObjects()
        {
            DisposeObjects();
            InitializeTests();
            this.functionGrapher.InitializeImageObjects();
            this.functionGrapher.ClearImageObjects();

            Assert.IsNull(this.functionGrapher.Graph);
            Assert.IsNull(this.functionGrapher.VerticalGrid);
            Assert.IsNull(this.functionGrapher.HorizontalGrid);
            Assert.IsNull(this.functionGrapher.Canvas);
            Assert.IsNull(this.functionGrapher.Overlay);
        }

        [Test]
        public void TestClearParameters()
        {
            DisposeObjects();
            InitializeTests();
            this.functionGrapher.InitializeImageObjects();
            this.functionGrapher.ClearParameters();
            Assert.IsNotNull(this.functionGrapher);
        }

        [Test]
        public void TestGraphVerticalGrid()
        {
            DisposeObjects();
            InitializeTests();
            this.functionGrapher.InitializeImageObjects();
            Assert.IsNotNull(this.functionGrapher);

            // The grid bitmap copies the setup canvas, hence the 256x192 size checked below.
            Bitmap gridLines = functionGrapher.GetVerticalGridBitmap(Color.Blue);

            Assert.IsNotNull(gridLines);
            Assert.AreEqual(256, gridLines.Width);
            Assert.AreEqual(192, gridLines.Height);
        }

        [Test]
        public void TestGraphHorizontalGrid()
        {
            DisposeObjects();
            InitializeTests();
            this.functionGrapher.InitializeImageObjects();
            Assert.IsNotNull(this.functionGrapher);

            Bitmap gridLines = functionGrapher.GetHorizontalGridBitmap(Color.Blue);

            Assert.IsNotNull(gridLines);
            Assert.AreEqual(256, gridLines.Width);
            Assert.AreEqual(192, gridLines.Height);
        }

        [Test]
        public void TestGraphBlackScholesReturnsBitmap()
        {
            DisposeObjects();
            InitializeTests();

            Bitmap canvasBitmap = new Bitmap(128, 256);
            IFunction blackScholesFunction;
            Bitmap graph;

            this.normal = new NormalDistribution(0.0, 1.0, mainApplication);
            blackScholesFunction = new BlackScholesAlgorithm(normal);
            // The grapher's beta factor is never set here, so the plot passes 0 to SetBeta.
            this.functionGrapher.SetGraphParameters(canvasBitmap, -4.0, 4.0, -4.0, 4.0);

            Assert.IsNotNull(((BlackScholesAlgorithm)blackScholesFunction).StatisticalDistribution);
            Assert.IsInstanceOf(normal.GetType(), ((BlackScholesAlgorithm)blackScholesFunction).StatisticalDistribution);
            Assert.IsNotNull(((BlackScholesAlgorithm)blackScholesFunction).StockPrice);
            Assert.IsNotNull(((BlackScholesAlgorithm)blackScholesFunction).StrikePrice);
            Assert.IsNotNull(((BlackScholesAlgorithm)blackScholesFunction).D1);
            Assert.IsNotNull(((BlackScholesAlgorithm)blackScholesFunction).D2);
            Assert.IsNotNull(((BlackScholesAlgorithm)blackScholesFunction).RiskFreeRate);

            graph = functionGrapher.GraphFunction(blackScholesFunction, Color.Black);
            Assert.IsNotNull(graph);
        }

        /// <summary>
        /// Uses local objects that hide the fields, and only checks that the constructor completes.
        /// </summary>
        [Test]
        public void TestGraphFunction()
        {
            DisposeObjects();
            Bitmap canvasBitmap = new Bitmap(128, 128);
            MainApplication mainApplication = new MainApplication();
            FunctionGrapher functionGrapher = new FunctionGrapher(mainApplication.MainEventLog, canvasBitmap);
            Assert.IsNotNull(functionGrapher);
        }
    }
}
