/*
 * Exercises MainApplication as a real WinForms form. The tests cover construction wiring, Escape
 * closing with a log entry, moving without a controller, graph layers rebuilt and disposed on
 * resize and repaint, the curve drawn on screen, and the help file's location. Several tests show
 * the form and read actual screen pixels or the system event log, so they need an interactive
 * desktop session.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NUnit.Framework;

namespace Lormevex.Tests.OptionCalculatorTests {
	[TestFixture]
	public class MainApplicationTests {
		
		[Test]
		public void TestNewMainApp() {
			mainApplication = new MainApplication();
			Assert.IsNotNull(mainApplication);
		}
		
		[Test]
		public void TestInitEventLog() {
			mainApplication = new MainApplication();
			Assert.IsNotNull(mainApplication.MainEventLog);
		}
		
		[Test]
		public void TestInitPricingController() {
			mainApplication = new MainApplication();
			Assert.IsNotNull(mainApplication.PricingController);
		}
		
		[Test]
		public void TestInitPricingModel() {
			mainApplication = new MainApplication();
			Assert.IsNotNull(mainApplication.PricingModel);
		}
		
		[Test]
		public void TestEscapeClosesAndLogsClosing() {
			mainApplication = new MainApplication();
			mainApplication.Show();
			FormTestMethods.Raise(mainApplication, "OnKeyDown", new KeyEventArgs(Keys.Escape));

			Assert.IsFalse(mainApplication.Visible);
			// The newest event log entry sits last in Entries, at index Count − 1.
			EventLogEntryCollection entries = mainApplication.MainEventLog.Entries;
			StringAssert.StartsWith("OptionPricingCalculator Closed", entries[entries.Count - 1].Message);
		}
		
		/// <summary>
		/// A controller that failed to initialize is left null; moving the form still works.
		/// </summary>
		[Test]
		public void TestMoveWithoutController() {
			mainApplication = new MainApplication();
			// With the controller removed, changing Location must not throw.
			mainApplication.PricingController = null;
			Assert.DoesNotThrow(() => mainApplication.Location = new Point(40, 40));
		}
		
		[Test]
		public void TestResizeRebuildsGraphLayersAtPanelSize() {
			mainApplication = new MainApplication();
			mainApplication.Show();
			// Setting Size drives the resize path, after which the blank layer must match the
			// graphing panel's new size.
			mainApplication.Size = new Size(900, 700);
			
			Assert.AreEqual(mainApplication.PricingController.graphingPanel.Size, mainApplication.PricingController.PricingGraph.blankLayer.Size);
		}
		
		/// <summary>
		/// The graph view alone repaints, as where a window over it goes away.
		/// </summary>
		[Test]
		public void TestGraphRepaintShowsCurveOnScreen() {
			mainApplication = new MainApplication();
			mainApplication.Show();
			// DoEvents lets pending paint messages run before the graph is refreshed and captured.
			Application.DoEvents();
			var graph = mainApplication.PricingController.PricingGraph;
			graph.Refresh();
			
			var screen = new Bitmap(graph.Width, graph.Height);
			using (Graphics copy = Graphics.FromImage(screen)) {
				// CopyFromScreen reads real desktop pixels at the graph's screen position, so any
				// window covering the form would spoil the capture.
				copy.CopyFromScreen(graph.PointToScreen(Point.Empty), Point.Empty, graph.Size);
			}
			Assert.IsTrue(FormTestMethods.HasCurve(screen, Color.Green));
		}
		
		/// <summary>
		/// A repaint disposes the grid and curve it draws anew, and a resize every old layer.
		/// </summary>
		[Test]
		public void TestRepaintAndResizeDisposeReplacedLayers() {
			mainApplication = new MainApplication();
			mainApplication.Show();
			var graph = mainApplication.PricingController.PricingGraph;
			// The references are taken before the repaint and resize replace the layers, so
			// afterwards they still point at the old bitmaps.
			Bitmap[] replaced = { graph.gridLayer, graph.callPriceLayer, graph.blankLayer };
			graph.TryDoubleBuffer();
			mainApplication.Size = new Size(900, 700);
			
			foreach (Bitmap layer in replaced) {
				// Reading Width on a disposed GDI+ Bitmap throws ArgumentException, which is how
				// the test detects disposal.
				Assert.Throws<ArgumentException>(() => { int width = layer.Width; });
			}
		}
		
		/// <summary>
		/// Help > Help File opens HelpFile.html from the executable's folder.
		/// </summary>
		[Test]
		public void TestHelpFileBesideExecutable() {
			// Assembly.Location gives the loaded assembly's path, so HelpFile.html has to be in
			// the build output folder.
			string folder = Path.GetDirectoryName(typeof(MainApplication).Assembly.Location);
			Assert.IsTrue(File.Exists(Path.Combine(folder, "HelpFile.html")));
		}
		
		[TearDown]
		public void CloseMainApplication() {
			// The null-conditional call skips disposal when no form has been assigned.
			mainApplication?.Dispose();
		}
		
		private MainApplication mainApplication;
	}
}
