/*
 * Hosts the option pricing calculator in a window. The constructor opens an event log, builds the
 * designer controls, then creates the pricing model and a controller that it docks to fill the
 * form. The log must exist first, because the later steps write to it and the model's constructor
 * reads it through MainEventLog. Failures while building the model or the controller are logged as
 * warnings and do not stop the window. After that, paint, move and resize events all go to one
 * redraw routine, and Escape closes the form.
 */
#region usings

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Lormevex.Properties;
using Lormevex.OptionCalculator;

#endregion

namespace Lormevex
{
    /// <summary>
    /// The MainApplication Window form - MVC Main application container
    /// </summary>
    public class MainApplication : Form
    {
    private System.ComponentModel.IContainer components;
    public MainApplication mainApplication1;
    #region Specific Component Properties
    private StatusStrip statusStrip1;
    #endregion


    #region Model Components
    private System.Diagnostics.EventLog mainEventLog;
    private OptionPricingModel pricingModel; //<--Main Model
    
    #endregion
    #region Controller Components
    private OptionPricingControl pricingController; //<--Main Controller
    #endregion

    /// <summary>
    /// Disposes designer components only on an explicit Dispose, not on the finalizer path.
    /// base.Dispose then also disposes child controls, which include the docked pricing controller.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// handles the IntializeComponent
    /// Most of method is designer generated
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainApplication));
      this.statusStrip1 = new System.Windows.Forms.StatusStrip();
      this.SuspendLayout();
      // 
      // statusStrip1
      // 
      this.statusStrip1.AutoSize = false;
      this.statusStrip1.BackColor = System.Drawing.SystemColors.Control;
      this.statusStrip1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.statusStrip1.Location = new System.Drawing.Point(0, 745);
      this.statusStrip1.MinimumSize = new System.Drawing.Size(0, 24);
      this.statusStrip1.Name = "statusStrip1";
      this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
      this.statusStrip1.Size = new System.Drawing.Size(1032, 24);
      this.statusStrip1.TabIndex = 4;
      this.statusStrip1.Text = "test";
      this.statusStrip1.Visible = false;
      // 
      // MainApplication
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.Gainsboro;
      this.ClientSize = new System.Drawing.Size(1032, 769);
      this.Controls.Add(this.statusStrip1);
      this.DoubleBuffered = true;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.KeyPreview = true;
      this.MinimumSize = new System.Drawing.Size(600,34);
      this.Name = "MainApplication";
      this.Text = "Chicago Option Pricing Calculator";
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainApplication_FormClosed);
      this.Paint += new System.Windows.Forms.PaintEventHandler(this.MainApplication_Paint);
      this.Resize += new System.EventHandler(this.MainApplication_Resize);
      this.LocationChanged += new System.EventHandler(MainApplication_LocationChanged);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainApplication_KeyDown);
      this.ResumeLayout(false);
    }






    #region Constructors

    #region Constructor for EventLog
    public MainApplication()
    {
      // This call is not inside a try, so an exception from opening the log or registering its
      // source escapes the constructor.
      InitializeEventLog();
      InitializeComponent();
      InitializeCustomComponents();
    }

    /// <summary>
    /// Instantiates the Model, View, and Controller objects
    /// </summary>
    private void InitializeCustomComponents()
    {
      try
      {
        // Each step catches and logs its own exception. If the model fails, InitializeController
        // still runs and passes a null PricingModel to the controller.
        InitializeModel();
        InitializeController();
      }
      catch (Exception ex)
      {
        MainEventLog.WriteEntry(ex.ToString(), System.Diagnostics.EventLogEntryType.Error);
      }
    }
    /// <summary>
    /// Instantiates a System.Diagnostics.EventLog mainEventLog for this class
    /// </summary>
    private void InitializeEventLog()
    {
        // The source is registered with the same name as the log, so entries written through it
        // land in this log. Registration runs only when the source is missing, and later starts
        // reuse it.
        MainEventLog = new System.Diagnostics.EventLog("OptionsCalculator");
      // Create the source, if it does not already exist.
      if (!System.Diagnostics.EventLog.SourceExists("OptionsCalculator"))
      {
            System.Diagnostics.EventLog.CreateEventSource("OptionsCalculator", "OptionsCalculator");
      }
      // WriteEntry needs Source set before it can record anything, so Source is assigned ahead of
      // the first entry.
      MainEventLog.Source = "OptionsCalculator";
      MainEventLog.WriteEntry("OptionsCalculator Initialized.");
    }

    public System.Diagnostics.EventLog MainEventLog
    {
      get { return mainEventLog; }
      set { mainEventLog = value; }
    }

    private void InitializeModel()
    {
        try
        {
            PricingModel = new OptionPricingModel(this);
            MainEventLog.WriteEntry("InitializeModel Completed", System.Diagnostics.EventLogEntryType.SuccessAudit);
        }
        catch (Exception ex)
        {
            MainEventLog.WriteEntry(ex.ToString(), System.Diagnostics.EventLogEntryType.Warning);
        }
    }

    private void InitializeController()
    {
        try
        {
            // The controller gets the model just built, which is null if InitializeModel failed.
            // Docking to Fill after adding it makes it cover the client area and follow resizes.
            PricingController = new OptionPricingControl(this, PricingModel);
            this.Controls.Add(PricingController);
            PricingController.Dock = DockStyle.Fill;
            PricingController.Show();
            MainEventLog.WriteEntry("InitializeController Completed", System.Diagnostics.EventLogEntryType.SuccessAudit);
        }
        catch (Exception ex)
        {
            MainEventLog.WriteEntry(ex.ToString(), System.Diagnostics.EventLogEntryType.Warning);
        }
    }

    public OptionPricingModel PricingModel
    {
        get { return pricingModel; }
        set { pricingModel = value; }
    }

    public OptionPricingControl PricingController
    {
        get { return pricingController; }
        set { pricingController = value; }
    }
    #endregion



    #endregion

    #region Event Handlers
    private void MainApplication_FormClosed(object sender, FormClosedEventArgs e)
    {
        TryCalculatorClosing();
    }

    private void TryCalculatorClosing()
    {
        MainEventLog.WriteEntry("OptionPricingCalculator Closed");
    }

    /// <summary>
    /// KeyPreview, set in InitializeComponent, lets the form see keys before the focused child, so
    /// Escape closes the window wherever focus is. KeyData includes modifier bits, so Shift+Escape
    /// does not match.
    /// </summary>
    private void MainApplication_KeyDown(object sender, KeyEventArgs e)
    {
      switch (e.KeyData)
      {
        case Keys.Escape:
          this.Close();
          break;
        default:
          break;
      }
    }

        private void MainApplication_LocationChanged(object sender, EventArgs e)
        {
            TryRedrawContents();
        }

        private void MainApplication_Paint(object sender, PaintEventArgs e)
        {
            TryRedrawContents();
        }
    private void MainApplication_Resize(object sender, EventArgs e)
    {
        TryRedrawContents();
    }

    /// <summary>
    /// Runs on every paint, move and resize, and redraws only once there is a controller: there is
    /// none while InitializeComponent's autoscaling resizes the form, nor after it failed to
    /// initialize.
    /// </summary>
    private void TryRedrawContents()
    {
        if (PricingController == null) return;
        // Update makes the controller and its graph paint their invalidated areas right away
        // instead of waiting for later paint messages.
        PricingController.Update();
        pricingController.PricingGraph.Update();
        pricingController.PricingGraph.TryDoubleBuffer();
    }

    #endregion
    }
}
