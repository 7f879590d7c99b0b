/*
 * Runs an interactive option pricing calculator. Sliders, numeric text boxes and menus feed inputs
 * into the shared pricing model's BlackScholesAlgorithm, and labels, a greeks panel, a status
 * strip and an embedded graph view show the results. Slider and menu handlers write into that
 * algorithm and then call TryUpdateCalculator, which refreshes the labels, the greeks and the
 * graph in that order and logs any exception. Refreshing the labels rewrites the numeric text
 * boxes, and their TextChanged handlers write the same values back into the model and move the
 * matching sliders. Menu handlers toggle graph layers, the distribution type and the option
 * flavor, and the flavor decides which dividend inputs are enabled. Load, Resize and the Greeks
 * toggle lay out the bottom group boxes and the dividend sliders again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace Lormevex.OptionCalculator
{
    public class OptionPricingControl : UserControl
    {
        /// <summary>
        /// Disposed in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the put price as currency text; TryUpdateToolStripLabels copies it into the status
        /// strip.
        /// </summary>
        private Label labelPut;
        private Label labelb1;
        private Label labelb2;
        private Label label6;
        /// <summary>
        /// Sits inside graphingPanel over the graph and holds the large call and put price labels;
        /// the Info Panel menu item shows and hides it.
        /// </summary>
        private GroupBox infoPanelGroupBox;
        /// <summary>
        /// Holds the call price as currency text, which is also copied into the status strip.
        /// </summary>
        private Label labelCall;
        /// <summary>
        /// The three flavor items act as a radio group: TrySetMenuItemsCheckedBasedOnModelFlavor
        /// checks exactly the one matching the model's flavor.
        /// </summary>
        private ToolStripMenuItem americanDiscreteProportionalToolStripMenuItem;
        private ToolStripMenuItem americanContinuousYieldToolStripMenuItem;
        private ToolStripMenuItem styleToolStripMenuItem;
        private ToolStripMenuItem europeanToolStripMenuItem;
        /// <summary>
        /// The greek text boxes are filled by TryUpdateGreeks; each call/put pair shares a row,
        /// with the put on the left.
        /// </summary>
        internal TextBox textBox_ThetaPut;
        internal TextBox textBox_GammaPut;
        private Label label5;
        private Label label1;
        private Label label2;
        internal TextBox textBox_VegaPut;
        private Label label3;
        private Label label4;
        private GroupBox optionTermGroupBox;
        private Label labelDelta;
        /// <summary>
        /// Whole-dollar strike from 0 to 100; it starts at 10, matching the default strike.
        /// </summary>
        private TrackBar trackBar_Strike;
        /// <summary>
        /// Whole-dollar stock price from 0 to 100; it starts at 7, matching the default stock
        /// price.
        /// </summary>
        private TrackBar trackBar_Stock;
        private Label labelRho;
        private Label labelTheta;
        private Label label_Stock;
        private Label labelVega;
        /// <summary>
        /// Starts hidden; greeksToolStripMenuItem_Click shows it, and TryAdjustGroupBoxSpacing then
        /// narrows the slider box to make room.
        /// </summary>
        private GroupBox greeksGroupBox;
        private Label labelGamma;
        private Label label_Put;
        private Label label_Call;
        internal TextBox textBox_DeltaCall;
        internal TextBox textBox_RhoCall;
        internal TextBox textBox_ThetaCall;
        internal TextBox textBox_VegaCall;
        internal TextBox textBox_GammaCall;
        internal TextBox textBox_DeltaPut;
        internal TextBox textBox_RhoPut;
        private GroupBox groupBox_PriceMetrics;
        private Label label_Strike;
        private Label label_TimeTillExpire;
        /// <summary>
        /// Counts days, 0 to 3650 (ten years); its start of 2555 days is the default 7.0 years.
        /// </summary>
        private TrackBar trackBar_Time;
        /// <summary>
        /// Volatility in whole percent, 0 to 100; its start of 30 stands for the default 0.3.
        /// </summary>
        private TrackBar trackBar_Volatility;
        private MenuStrip menuStrip1;
        /// <summary>
        /// Hosts the graph view added in InitializeGraph and the info panel; its Paint handler
        /// redraws the graph.
        /// </summary>
        internal Panel graphingPanel;
        /// <summary>
        /// Rate in whole percent, 0 to 20; its start of 5 stands for the default 0.05.
        /// </summary>
        private TrackBar trackBar_RiskFreeRate;
        private Label label_AnnualizedVolatility;
        private Label label_RiskFreeRate;
        private GroupBox sliderGroupBox;
        private ToolStripStatusLabel toolStripStatusLabel_PutPrice;
        private ToolStripStatusLabel toolStripStatusLabel_PutPriceValue;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private ToolStripStatusLabel toolStripStatusLabel_CallPrice;
        private ToolStripStatusLabel toolStripStatusLabel_CallPriceValue;
        private ToolStripStatusLabel toolStripStatusLabel6;
        private ToolStripStatusLabel toolStripStatusLabel_MinimumValue;
        private ToolStripStatusLabel toolStripStatusLabel_MinimumValueValue;
        private ToolStripStatusLabel toolStripStatusLabel9;
        private ToolStripStatusLabel toolStripStatusLabel11;
        /// <summary>
        /// Shows put price, call price and minimum value, each followed by a fixed 120-pixel value
        /// label.
        /// </summary>
        private StatusStrip statusStrip1;
        private Label label7;
        private Label label8;
        private Label label_Frequency;
        private Label label_Proportion;
        /// <summary>
        /// Dividend count, 0 to 365, used unscaled; it is enabled only for the American discrete
        /// proportional flavor.
        /// </summary>
        private TrackBar trackBar_Frequency;
        /// <summary>
        /// Dividend proportion in whole percent, 0 to 100; it is enabled only for the discrete
        /// proportional flavor.
        /// </summary>
        private TrackBar trackBar_Proportion;
        private Label label_Yield;
        /// <summary>
        /// Dividend yield in whole percent, 0 to 100; it is enabled only for the American
        /// continuous yield flavor.
        /// </summary>
        private TrackBar trackBar_Yield;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem infoPanelToolStripMenuItem;
        private ToolStripMenuItem zoomToolStripMenuItem;
        private ToolStripMenuItem greeksToolStripMenuItem;
        private ToolStripMenuItem graphToolStripMenuItem;
        private ToolStripMenuItem callPriceToolStripMenuItem;
        private ToolStripMenuItem putPriceToolStripMenuItem;
        private ToolStripMenuItem minimumValueToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem gridToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem probabilityDistributionFunctionToolStripMenuItem;
        private ToolStripMenuItem cumulativeNormalDistributionToolStripMenuItem;
        /// <summary>
        /// Each numeric box mirrors one model input; its TextChanged handler writes into the model
        /// and moves the paired slider.
        /// </summary>
        internal NumericTextBox numericTextBoxStock;
        internal NumericTextBox numericTextBoxFrequency;
        internal NumericTextBox numericTextBoxProportion;
        internal NumericTextBox numericTextBoxYield;
        internal NumericTextBox numericTextBoxVolatility;
        internal NumericTextBox numericTextBoxRate;
        internal NumericTextBox numericTextBoxTime;
        internal NumericTextBox numericTextBoxStrike;
        private ToolStripMenuItem forwardPriceToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem modelToolStripMenuItem;
        private ToolStripMenuItem gaussianDistributionToolStripMenuItem;
        private ToolStripMenuItem fisherTippetDistributionToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem helpFileToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;

        /// <summary>
        /// Releases the components container only on an explicit dispose, then lets the base class
        /// release the control and its children.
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
        /// Creates every child control, suspends layout while setting positions, ranges, fonts and
        /// event wiring, then resumes it. The starting state: greeks box hidden; dividend sliders
        /// and boxes disabled; European, Gaussian, Call Price, Minimum Value, Grid, Info Panel and
        /// Zoom checked; Put Price unchecked. The two distribution items have no CheckOnClick,
        /// while the flavor, layer and view items toggle themselves before their Click handlers
        /// run. DoubleBuffered is set on the control itself.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelPut = new System.Windows.Forms.Label();
            this.labelb1 = new System.Windows.Forms.Label();
            this.labelb2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.infoPanelGroupBox = new System.Windows.Forms.GroupBox();
            this.labelCall = new System.Windows.Forms.Label();
            this.americanDiscreteProportionalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.americanContinuousYieldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.styleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.europeanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textBox_ThetaPut = new System.Windows.Forms.TextBox();
            this.textBox_GammaPut = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_VegaPut = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.optionTermGroupBox = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.labelDelta = new System.Windows.Forms.Label();
            this.trackBar_Strike = new System.Windows.Forms.TrackBar();
            this.trackBar_Stock = new System.Windows.Forms.TrackBar();
            this.labelRho = new System.Windows.Forms.Label();
            this.labelTheta = new System.Windows.Forms.Label();
            this.label_Stock = new System.Windows.Forms.Label();
            this.labelVega = new System.Windows.Forms.Label();
            this.greeksGroupBox = new System.Windows.Forms.GroupBox();
            this.labelGamma = new System.Windows.Forms.Label();
            this.label_Put = new System.Windows.Forms.Label();
            this.label_Call = new System.Windows.Forms.Label();
            this.textBox_DeltaCall = new System.Windows.Forms.TextBox();
            this.textBox_RhoCall = new System.Windows.Forms.TextBox();
            this.textBox_ThetaCall = new System.Windows.Forms.TextBox();
            this.textBox_VegaCall = new System.Windows.Forms.TextBox();
            this.textBox_GammaCall = new System.Windows.Forms.TextBox();
            this.textBox_DeltaPut = new System.Windows.Forms.TextBox();
            this.textBox_RhoPut = new System.Windows.Forms.TextBox();
            this.groupBox_PriceMetrics = new System.Windows.Forms.GroupBox();
            this.label_Strike = new System.Windows.Forms.Label();
            this.label_TimeTillExpire = new System.Windows.Forms.Label();
            this.trackBar_Time = new System.Windows.Forms.TrackBar();
            this.trackBar_Volatility = new System.Windows.Forms.TrackBar();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.modelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gaussianDistributionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fisherTippetDistributionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.graphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.callPriceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.putPriceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.minimumValueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.forwardPriceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.gridToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.probabilityDistributionFunctionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cumulativeNormalDistributionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.infoPanelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.greeksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.graphingPanel = new System.Windows.Forms.Panel();
            this.trackBar_RiskFreeRate = new System.Windows.Forms.TrackBar();
            this.label_AnnualizedVolatility = new System.Windows.Forms.Label();
            this.label_RiskFreeRate = new System.Windows.Forms.Label();
            this.sliderGroupBox = new System.Windows.Forms.GroupBox();
            this.label_Frequency = new System.Windows.Forms.Label();
            this.label_Proportion = new System.Windows.Forms.Label();
            this.trackBar_Frequency = new System.Windows.Forms.TrackBar();
            this.trackBar_Proportion = new System.Windows.Forms.TrackBar();
            this.label_Yield = new System.Windows.Forms.Label();
            this.trackBar_Yield = new System.Windows.Forms.TrackBar();
            this.toolStripStatusLabel_PutPrice = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_PutPriceValue = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_CallPrice = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_CallPriceValue = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel6 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_MinimumValue = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_MinimumValueValue = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel9 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel11 = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.numericTextBoxFrequency = new Lormevex.OptionCalculator.NumericTextBox();
            this.numericTextBoxProportion = new Lormevex.OptionCalculator.NumericTextBox();
            this.numericTextBoxYield = new Lormevex.OptionCalculator.NumericTextBox();
            this.numericTextBoxVolatility = new Lormevex.OptionCalculator.NumericTextBox();
            this.numericTextBoxRate = new Lormevex.OptionCalculator.NumericTextBox();
            this.numericTextBoxTime = new Lormevex.OptionCalculator.NumericTextBox();
            this.numericTextBoxStrike = new Lormevex.OptionCalculator.NumericTextBox();
            this.numericTextBoxStock = new Lormevex.OptionCalculator.NumericTextBox();
            this.infoPanelGroupBox.SuspendLayout();
            this.optionTermGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Strike)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Stock)).BeginInit();
            this.greeksGroupBox.SuspendLayout();
            this.groupBox_PriceMetrics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Time)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Volatility)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.graphingPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_RiskFreeRate)).BeginInit();
            this.sliderGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Frequency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Proportion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Yield)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelPut
            // 
            this.labelPut.AutoSize = true;
            this.labelPut.Font = new System.Drawing.Font("Times New Roman", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPut.ForeColor = System.Drawing.Color.Blue;
            this.labelPut.Location = new System.Drawing.Point(64, 62);
            this.labelPut.Name = "labelPut";
            this.labelPut.Size = new System.Drawing.Size(37, 42);
            this.labelPut.TabIndex = 5;
            this.labelPut.Text = "$";
            // 
            // labelb1
            // 
            this.labelb1.AutoSize = true;
            this.labelb1.Font = new System.Drawing.Font("Times New Roman", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelb1.ForeColor = System.Drawing.Color.ForestGreen;
            this.labelb1.Location = new System.Drawing.Point(4, 18);
            this.labelb1.Name = "labelb1";
            this.labelb1.Size = new System.Drawing.Size(68, 42);
            this.labelb1.TabIndex = 4;
            this.labelb1.Text = "call";
            // 
            // labelb2
            // 
            this.labelb2.AutoSize = true;
            this.labelb2.Font = new System.Drawing.Font("Times New Roman", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelb2.ForeColor = System.Drawing.Color.Blue;
            this.labelb2.Location = new System.Drawing.Point(4, 62);
            this.labelb2.Name = "labelb2";
            this.labelb2.Size = new System.Drawing.Size(65, 42);
            this.labelb2.TabIndex = 6;
            this.labelb2.Text = "put";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(7, 27);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(33, 13);
            this.label6.TabIndex = 27;
            this.label6.Text = "stock";
            // 
            // infoPanelGroupBox
            // 
            this.infoPanelGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.infoPanelGroupBox.BackColor = System.Drawing.Color.White;
            this.infoPanelGroupBox.Controls.Add(this.labelb2);
            this.infoPanelGroupBox.Controls.Add(this.labelPut);
            this.infoPanelGroupBox.Controls.Add(this.labelb1);
            this.infoPanelGroupBox.Controls.Add(this.labelCall);
            this.infoPanelGroupBox.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.infoPanelGroupBox.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.infoPanelGroupBox.Location = new System.Drawing.Point(399, 3);
            this.infoPanelGroupBox.Name = "infoPanelGroupBox";
            this.infoPanelGroupBox.Size = new System.Drawing.Size(216, 119);
            this.infoPanelGroupBox.TabIndex = 0;
            this.infoPanelGroupBox.TabStop = false;
            // 
            // labelCall
            // 
            this.labelCall.AutoSize = true;
            this.labelCall.Font = new System.Drawing.Font("Times New Roman", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCall.ForeColor = System.Drawing.Color.ForestGreen;
            this.labelCall.Location = new System.Drawing.Point(64, 18);
            this.labelCall.Name = "labelCall";
            this.labelCall.Size = new System.Drawing.Size(37, 42);
            this.labelCall.TabIndex = 3;
            this.labelCall.Text = "$";
            // 
            // americanDiscreteProportionalToolStripMenuItem
            // 
            this.americanDiscreteProportionalToolStripMenuItem.CheckOnClick = true;
            this.americanDiscreteProportionalToolStripMenuItem.Name = "americanDiscreteProportionalToolStripMenuItem";
            this.americanDiscreteProportionalToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.americanDiscreteProportionalToolStripMenuItem.Text = "American Discrete Proportional";
            this.americanDiscreteProportionalToolStripMenuItem.Click += new System.EventHandler(this.americanDiscreteProportionalToolStripMenuItem_Click);
            // 
            // americanContinuousYieldToolStripMenuItem
            // 
            this.americanContinuousYieldToolStripMenuItem.CheckOnClick = true;
            this.americanContinuousYieldToolStripMenuItem.Name = "americanContinuousYieldToolStripMenuItem";
            this.americanContinuousYieldToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.americanContinuousYieldToolStripMenuItem.Text = "American Continuous Yield";
            this.americanContinuousYieldToolStripMenuItem.Click += new System.EventHandler(this.americanContinuousYieldToolStripMenuItem_Click);
            // 
            // styleToolStripMenuItem
            // 
            this.styleToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.europeanToolStripMenuItem,
            this.americanContinuousYieldToolStripMenuItem,
            this.americanDiscreteProportionalToolStripMenuItem});
            this.styleToolStripMenuItem.Name = "styleToolStripMenuItem";
            this.styleToolStripMenuItem.Size = new System.Drawing.Size(78, 20);
            this.styleToolStripMenuItem.Text = "Option Style";
            // 
            // europeanToolStripMenuItem
            // 
            this.europeanToolStripMenuItem.Checked = true;
            this.europeanToolStripMenuItem.CheckOnClick = true;
            this.europeanToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.europeanToolStripMenuItem.Name = "europeanToolStripMenuItem";
            this.europeanToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.europeanToolStripMenuItem.Text = "European";
            this.europeanToolStripMenuItem.Click += new System.EventHandler(this.europeanToolStripMenuItem_Click);
            // 
            // textBox_ThetaPut
            // 
            this.textBox_ThetaPut.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_ThetaPut.ForeColor = System.Drawing.Color.BlueViolet;
            this.textBox_ThetaPut.Location = new System.Drawing.Point(36, 118);
            this.textBox_ThetaPut.Name = "textBox_ThetaPut";
            this.textBox_ThetaPut.Size = new System.Drawing.Size(65, 22);
            this.textBox_ThetaPut.TabIndex = 13;
            // 
            // textBox_GammaPut
            // 
            this.textBox_GammaPut.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_GammaPut.ForeColor = System.Drawing.Color.BlueViolet;
            this.textBox_GammaPut.Location = new System.Drawing.Point(36, 57);
            this.textBox_GammaPut.Name = "textBox_GammaPut";
            this.textBox_GammaPut.Size = new System.Drawing.Size(65, 22);
            this.textBox_GammaPut.TabIndex = 11;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 51);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 13);
            this.label5.TabIndex = 21;
            this.label5.Text = "strike";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 158);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(28, 13);
            this.label1.TabIndex = 25;
            this.label1.Text = "yield";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 132);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 24;
            this.label2.Text = "volatile";
            // 
            // textBox_VegaPut
            // 
            this.textBox_VegaPut.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_VegaPut.ForeColor = System.Drawing.Color.BlueViolet;
            this.textBox_VegaPut.Location = new System.Drawing.Point(36, 88);
            this.textBox_VegaPut.Name = "textBox_VegaPut";
            this.textBox_VegaPut.Size = new System.Drawing.Size(65, 22);
            this.textBox_VegaPut.TabIndex = 12;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 104);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(25, 13);
            this.label3.TabIndex = 23;
            this.label3.Text = "rate";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 78);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(26, 13);
            this.label4.TabIndex = 22;
            this.label4.Text = "time";
            // 
            // optionTermGroupBox
            // 
            this.optionTermGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.optionTermGroupBox.Controls.Add(this.numericTextBoxFrequency);
            this.optionTermGroupBox.Controls.Add(this.numericTextBoxProportion);
            this.optionTermGroupBox.Controls.Add(this.numericTextBoxYield);
            this.optionTermGroupBox.Controls.Add(this.numericTextBoxVolatility);
            this.optionTermGroupBox.Controls.Add(this.numericTextBoxRate);
            this.optionTermGroupBox.Controls.Add(this.numericTextBoxTime);
            this.optionTermGroupBox.Controls.Add(this.numericTextBoxStrike);
            this.optionTermGroupBox.Controls.Add(this.numericTextBoxStock);
            this.optionTermGroupBox.Controls.Add(this.label7);
            this.optionTermGroupBox.Controls.Add(this.label8);
            this.optionTermGroupBox.Controls.Add(this.label6);
            this.optionTermGroupBox.Controls.Add(this.label1);
            this.optionTermGroupBox.Controls.Add(this.label2);
            this.optionTermGroupBox.Controls.Add(this.label3);
            this.optionTermGroupBox.Controls.Add(this.label4);
            this.optionTermGroupBox.Controls.Add(this.label5);
            this.optionTermGroupBox.ForeColor = System.Drawing.Color.DarkGreen;
            this.optionTermGroupBox.Location = new System.Drawing.Point(12, 515);
            this.optionTermGroupBox.Name = "optionTermGroupBox";
            this.optionTermGroupBox.Size = new System.Drawing.Size(127, 238);
            this.optionTermGroupBox.TabIndex = 43;
            this.optionTermGroupBox.TabStop = false;
            this.optionTermGroupBox.Text = "Option Terms";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 210);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(54, 13);
            this.label7.TabIndex = 31;
            this.label7.Text = "frequency";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 185);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(54, 13);
            this.label8.TabIndex = 30;
            this.label8.Text = "proportion";
            // 
            // labelDelta
            // 
            this.labelDelta.AutoSize = true;
            this.labelDelta.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDelta.Location = new System.Drawing.Point(16, 179);
            this.labelDelta.Name = "labelDelta";
            this.labelDelta.Size = new System.Drawing.Size(16, 16);
            this.labelDelta.TabIndex = 25;
            this.labelDelta.Text = "d";
            // 
            // trackBar_Strike
            // 
            this.trackBar_Strike.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.trackBar_Strike.LargeChange = 10;
            this.trackBar_Strike.Location = new System.Drawing.Point(64, 26);
            this.trackBar_Strike.Maximum = 100;
            this.trackBar_Strike.Name = "trackBar_Strike";
            this.trackBar_Strike.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBar_Strike.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.trackBar_Strike.Size = new System.Drawing.Size(45, 445);
            this.trackBar_Strike.TabIndex = 2;
            this.trackBar_Strike.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.trackBar_Strike.Value = 10;
            this.trackBar_Strike.Scroll += new System.EventHandler(this.trackBar_Strike_Scroll);
            // 
            // trackBar_Stock
            // 
            this.trackBar_Stock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.trackBar_Stock.LargeChange = 10;
            this.trackBar_Stock.Location = new System.Drawing.Point(13, 26);
            this.trackBar_Stock.Maximum = 100;
            this.trackBar_Stock.Name = "trackBar_Stock";
            this.trackBar_Stock.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBar_Stock.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.trackBar_Stock.Size = new System.Drawing.Size(45, 445);
            this.trackBar_Stock.TabIndex = 0;
            this.trackBar_Stock.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.trackBar_Stock.Value = 7;
            this.trackBar_Stock.Scroll += new System.EventHandler(this.trackBar_Stock_Scroll);
            // 
            // labelRho
            // 
            this.labelRho.AutoSize = true;
            this.labelRho.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRho.Location = new System.Drawing.Point(16, 149);
            this.labelRho.Name = "labelRho";
            this.labelRho.Size = new System.Drawing.Size(12, 16);
            this.labelRho.TabIndex = 24;
            this.labelRho.Text = "r";
            // 
            // labelTheta
            // 
            this.labelTheta.AutoSize = true;
            this.labelTheta.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTheta.Location = new System.Drawing.Point(16, 119);
            this.labelTheta.Name = "labelTheta";
            this.labelTheta.Size = new System.Drawing.Size(11, 16);
            this.labelTheta.TabIndex = 23;
            this.labelTheta.Text = "t";
            // 
            // label_Stock
            // 
            this.label_Stock.AutoSize = true;
            this.label_Stock.Location = new System.Drawing.Point(10, 16);
            this.label_Stock.Name = "label_Stock";
            this.label_Stock.Size = new System.Drawing.Size(51, 13);
            this.label_Stock.TabIndex = 18;
            this.label_Stock.Text = "Stock (S)";
            // 
            // labelVega
            // 
            this.labelVega.AutoSize = true;
            this.labelVega.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVega.Location = new System.Drawing.Point(16, 91);
            this.labelVega.Name = "labelVega";
            this.labelVega.Size = new System.Drawing.Size(15, 16);
            this.labelVega.TabIndex = 22;
            this.labelVega.Text = "v";
            // 
            // greeksGroupBox
            // 
            this.greeksGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.greeksGroupBox.Controls.Add(this.labelDelta);
            this.greeksGroupBox.Controls.Add(this.labelRho);
            this.greeksGroupBox.Controls.Add(this.labelTheta);
            this.greeksGroupBox.Controls.Add(this.labelVega);
            this.greeksGroupBox.Controls.Add(this.labelGamma);
            this.greeksGroupBox.Controls.Add(this.label_Put);
            this.greeksGroupBox.Controls.Add(this.label_Call);
            this.greeksGroupBox.Controls.Add(this.textBox_DeltaCall);
            this.greeksGroupBox.Controls.Add(this.textBox_RhoCall);
            this.greeksGroupBox.Controls.Add(this.textBox_ThetaCall);
            this.greeksGroupBox.Controls.Add(this.textBox_VegaCall);
            this.greeksGroupBox.Controls.Add(this.textBox_GammaCall);
            this.greeksGroupBox.Controls.Add(this.textBox_DeltaPut);
            this.greeksGroupBox.Controls.Add(this.textBox_RhoPut);
            this.greeksGroupBox.Controls.Add(this.textBox_ThetaPut);
            this.greeksGroupBox.Controls.Add(this.textBox_VegaPut);
            this.greeksGroupBox.Controls.Add(this.textBox_GammaPut);
            this.greeksGroupBox.ForeColor = System.Drawing.Color.BlueViolet;
            this.greeksGroupBox.Location = new System.Drawing.Point(592, 515);
            this.greeksGroupBox.Name = "greeksGroupBox";
            this.greeksGroupBox.Size = new System.Drawing.Size(194, 238);
            this.greeksGroupBox.TabIndex = 40;
            this.greeksGroupBox.TabStop = false;
            this.greeksGroupBox.Text = "Greeks";
            this.greeksGroupBox.Visible = false;
            // 
            // labelGamma
            // 
            this.labelGamma.AutoSize = true;
            this.labelGamma.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGamma.Location = new System.Drawing.Point(16, 60);
            this.labelGamma.Name = "labelGamma";
            this.labelGamma.Size = new System.Drawing.Size(16, 16);
            this.labelGamma.TabIndex = 21;
            this.labelGamma.Text = "g";
            // 
            // label_Put
            // 
            this.label_Put.AutoSize = true;
            this.label_Put.ForeColor = System.Drawing.Color.BlueViolet;
            this.label_Put.Location = new System.Drawing.Point(52, 26);
            this.label_Put.Name = "label_Put";
            this.label_Put.Size = new System.Drawing.Size(23, 13);
            this.label_Put.TabIndex = 16;
            this.label_Put.Text = "Put";
            // 
            // label_Call
            // 
            this.label_Call.AutoSize = true;
            this.label_Call.ForeColor = System.Drawing.Color.BlueViolet;
            this.label_Call.Location = new System.Drawing.Point(122, 26);
            this.label_Call.Name = "label_Call";
            this.label_Call.Size = new System.Drawing.Size(24, 13);
            this.label_Call.TabIndex = 16;
            this.label_Call.Text = "Call";
            // 
            // textBox_DeltaCall
            // 
            this.textBox_DeltaCall.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_DeltaCall.ForeColor = System.Drawing.Color.BlueViolet;
            this.textBox_DeltaCall.Location = new System.Drawing.Point(107, 176);
            this.textBox_DeltaCall.Name = "textBox_DeltaCall";
            this.textBox_DeltaCall.Size = new System.Drawing.Size(65, 22);
            this.textBox_DeltaCall.TabIndex = 20;
            // 
            // textBox_RhoCall
            // 
            this.textBox_RhoCall.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_RhoCall.ForeColor = System.Drawing.Color.BlueViolet;
            this.textBox_RhoCall.Location = new System.Drawing.Point(107, 146);
            this.textBox_RhoCall.Name = "textBox_RhoCall";
            this.textBox_RhoCall.Size = new System.Drawing.Size(65, 22);
            this.textBox_RhoCall.TabIndex = 19;
            // 
            // textBox_ThetaCall
            // 
            this.textBox_ThetaCall.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_ThetaCall.ForeColor = System.Drawing.Color.BlueViolet;
            this.textBox_ThetaCall.Location = new System.Drawing.Point(107, 116);
            this.textBox_ThetaCall.Name = "textBox_ThetaCall";
            this.textBox_ThetaCall.Size = new System.Drawing.Size(65, 22);
            this.textBox_ThetaCall.TabIndex = 18;
            // 
            // textBox_VegaCall
            // 
            this.textBox_VegaCall.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_VegaCall.ForeColor = System.Drawing.Color.BlueViolet;
            this.textBox_VegaCall.Location = new System.Drawing.Point(107, 88);
            this.textBox_VegaCall.Name = "textBox_VegaCall";
            this.textBox_VegaCall.Size = new System.Drawing.Size(65, 22);
            this.textBox_VegaCall.TabIndex = 17;
            // 
            // textBox_GammaCall
            // 
            this.textBox_GammaCall.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_GammaCall.ForeColor = System.Drawing.Color.BlueViolet;
            this.textBox_GammaCall.Location = new System.Drawing.Point(107, 57);
            this.textBox_GammaCall.Name = "textBox_GammaCall";
            this.textBox_GammaCall.Size = new System.Drawing.Size(65, 22);
            this.textBox_GammaCall.TabIndex = 16;
            // 
            // textBox_DeltaPut
            // 
            this.textBox_DeltaPut.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_DeltaPut.ForeColor = System.Drawing.Color.BlueViolet;
            this.textBox_DeltaPut.Location = new System.Drawing.Point(36, 176);
            this.textBox_DeltaPut.Name = "textBox_DeltaPut";
            this.textBox_DeltaPut.Size = new System.Drawing.Size(65, 22);
            this.textBox_DeltaPut.TabIndex = 15;
            // 
            // textBox_RhoPut
            // 
            this.textBox_RhoPut.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_RhoPut.ForeColor = System.Drawing.Color.BlueViolet;
            this.textBox_RhoPut.Location = new System.Drawing.Point(36, 146);
            this.textBox_RhoPut.Name = "textBox_RhoPut";
            this.textBox_RhoPut.Size = new System.Drawing.Size(65, 22);
            this.textBox_RhoPut.TabIndex = 14;
            // 
            // groupBox_PriceMetrics
            // 
            this.groupBox_PriceMetrics.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox_PriceMetrics.Controls.Add(this.label_Strike);
            this.groupBox_PriceMetrics.Controls.Add(this.label_Stock);
            this.groupBox_PriceMetrics.Controls.Add(this.trackBar_Strike);
            this.groupBox_PriceMetrics.Controls.Add(this.trackBar_Stock);
            this.groupBox_PriceMetrics.ForeColor = System.Drawing.Color.SteelBlue;
            this.groupBox_PriceMetrics.Location = new System.Drawing.Point(12, 32);
            this.groupBox_PriceMetrics.Name = "groupBox_PriceMetrics";
            this.groupBox_PriceMetrics.Size = new System.Drawing.Size(127, 477);
            this.groupBox_PriceMetrics.TabIndex = 37;
            this.groupBox_PriceMetrics.TabStop = false;
            // 
            // label_Strike
            // 
            this.label_Strike.AutoSize = true;
            this.label_Strike.Location = new System.Drawing.Point(67, 16);
            this.label_Strike.Name = "label_Strike";
            this.label_Strike.Size = new System.Drawing.Size(50, 13);
            this.label_Strike.TabIndex = 18;
            this.label_Strike.Text = "Strike (K)";
            // 
            // label_TimeTillExpire
            // 
            this.label_TimeTillExpire.AutoSize = true;
            this.label_TimeTillExpire.Location = new System.Drawing.Point(14, 21);
            this.label_TimeTillExpire.Name = "label_TimeTillExpire";
            this.label_TimeTillExpire.Size = new System.Drawing.Size(78, 13);
            this.label_TimeTillExpire.TabIndex = 34;
            this.label_TimeTillExpire.Text = "Time Till Expire";
            // 
            // trackBar_Time
            // 
            this.trackBar_Time.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.trackBar_Time.Location = new System.Drawing.Point(13, 33);
            this.trackBar_Time.Maximum = 3650;
            this.trackBar_Time.Name = "trackBar_Time";
            this.trackBar_Time.Size = new System.Drawing.Size(422, 45);
            this.trackBar_Time.TabIndex = 33;
            this.trackBar_Time.Tag = "";
            this.trackBar_Time.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar_Time.Value = 2555;
            this.trackBar_Time.Scroll += new System.EventHandler(this.trackBar_Time_Scroll);
            // 
            // trackBar_Volatility
            // 
            this.trackBar_Volatility.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.trackBar_Volatility.Location = new System.Drawing.Point(13, 127);
            this.trackBar_Volatility.Maximum = 100;
            this.trackBar_Volatility.Name = "trackBar_Volatility";
            this.trackBar_Volatility.Size = new System.Drawing.Size(417, 45);
            this.trackBar_Volatility.TabIndex = 5;
            this.trackBar_Volatility.Value = 30;
            this.trackBar_Volatility.Scroll += new System.EventHandler(this.trackBar_AnnualizedVolatility_Scroll);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.styleToolStripMenuItem,
            this.modelToolStripMenuItem,
            this.graphToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(806, 24);
            this.menuStrip1.TabIndex = 42;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // modelToolStripMenuItem
            // 
            this.modelToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gaussianDistributionToolStripMenuItem,
            this.fisherTippetDistributionToolStripMenuItem});
            this.modelToolStripMenuItem.Name = "modelToolStripMenuItem";
            this.modelToolStripMenuItem.Size = new System.Drawing.Size(47, 20);
            this.modelToolStripMenuItem.Text = "Model";
            // 
            // gaussianDistributionToolStripMenuItem
            // 
            this.gaussianDistributionToolStripMenuItem.Checked = true;
            this.gaussianDistributionToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.gaussianDistributionToolStripMenuItem.Name = "gaussianDistributionToolStripMenuItem";
            this.gaussianDistributionToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.gaussianDistributionToolStripMenuItem.Text = "Gaussian Distribution";
            this.gaussianDistributionToolStripMenuItem.Click += new System.EventHandler(this.gaussianDistributionToolStripMenuItem_Click);
            // 
            // fisherTippetDistributionToolStripMenuItem
            // 
            this.fisherTippetDistributionToolStripMenuItem.Name = "fisherTippetDistributionToolStripMenuItem";
            this.fisherTippetDistributionToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.fisherTippetDistributionToolStripMenuItem.Text = "Fisher-Tippet Distribution";
            this.fisherTippetDistributionToolStripMenuItem.Click += new System.EventHandler(this.fisherTippetDistributionToolStripMenuItem_Click);
            // 
            // graphToolStripMenuItem
            // 
            this.graphToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.callPriceToolStripMenuItem,
            this.putPriceToolStripMenuItem,
            this.minimumValueToolStripMenuItem,
            this.toolStripSeparator1,
            this.forwardPriceToolStripMenuItem,
            this.toolStripSeparator3,
            this.gridToolStripMenuItem,
            this.toolStripSeparator2,
            this.probabilityDistributionFunctionToolStripMenuItem,
            this.cumulativeNormalDistributionToolStripMenuItem});
            this.graphToolStripMenuItem.Name = "graphToolStripMenuItem";
            this.graphToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.graphToolStripMenuItem.Text = "Graph";
            this.graphToolStripMenuItem.DropDownClosed += new System.EventHandler(this.graphToolStripMenuItem_DropDownClosed);
            // 
            // callPriceToolStripMenuItem
            // 
            this.callPriceToolStripMenuItem.Checked = true;
            this.callPriceToolStripMenuItem.CheckOnClick = true;
            this.callPriceToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.callPriceToolStripMenuItem.Name = "callPriceToolStripMenuItem";
            this.callPriceToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
            this.callPriceToolStripMenuItem.Text = "Call Price";
            this.callPriceToolStripMenuItem.Click += new System.EventHandler(this.callPriceToolStripMenuItem_Click);
            // 
            // putPriceToolStripMenuItem
            // 
            this.putPriceToolStripMenuItem.CheckOnClick = true;
            this.putPriceToolStripMenuItem.Name = "putPriceToolStripMenuItem";
            this.putPriceToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
            this.putPriceToolStripMenuItem.Text = "Put Price";
            this.putPriceToolStripMenuItem.Click += new System.EventHandler(this.putPriceToolStripMenuItem_Click);
            // 
            // minimumValueToolStripMenuItem
            // 
            this.minimumValueToolStripMenuItem.Checked = true;
            this.minimumValueToolStripMenuItem.CheckOnClick = true;
            this.minimumValueToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.minimumValueToolStripMenuItem.Name = "minimumValueToolStripMenuItem";
            this.minimumValueToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
            this.minimumValueToolStripMenuItem.Text = "Minimum Value";
            this.minimumValueToolStripMenuItem.Click += new System.EventHandler(this.minimumValueToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(236, 6);
            // 
            // forwardPriceToolStripMenuItem
            // 
            this.forwardPriceToolStripMenuItem.CheckOnClick = true;
            this.forwardPriceToolStripMenuItem.Name = "forwardPriceToolStripMenuItem";
            this.forwardPriceToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
            this.forwardPriceToolStripMenuItem.Text = "Forward Price";
            this.forwardPriceToolStripMenuItem.Click += new System.EventHandler(this.forwardPriceToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(236, 6);
            // 
            // gridToolStripMenuItem
            // 
            this.gridToolStripMenuItem.Checked = true;
            this.gridToolStripMenuItem.CheckOnClick = true;
            this.gridToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.gridToolStripMenuItem.Name = "gridToolStripMenuItem";
            this.gridToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
            this.gridToolStripMenuItem.Text = "Grid";
            this.gridToolStripMenuItem.Click += new System.EventHandler(this.gridToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(236, 6);
            // 
            // probabilityDistributionFunctionToolStripMenuItem
            // 
            this.probabilityDistributionFunctionToolStripMenuItem.CheckOnClick = true;
            this.probabilityDistributionFunctionToolStripMenuItem.Name = "probabilityDistributionFunctionToolStripMenuItem";
            this.probabilityDistributionFunctionToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
            this.probabilityDistributionFunctionToolStripMenuItem.Text = "Probability Distribution Function";
            this.probabilityDistributionFunctionToolStripMenuItem.Click += new System.EventHandler(this.probabilityDistributionFunctionToolStripMenuItem_Click);
            // 
            // cumulativeNormalDistributionToolStripMenuItem
            // 
            this.cumulativeNormalDistributionToolStripMenuItem.CheckOnClick = true;
            this.cumulativeNormalDistributionToolStripMenuItem.Name = "cumulativeNormalDistributionToolStripMenuItem";
            this.cumulativeNormalDistributionToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
            this.cumulativeNormalDistributionToolStripMenuItem.Text = "Cumulative Distribution Function";
            this.cumulativeNormalDistributionToolStripMenuItem.Click += new System.EventHandler(this.cumulativeNormalDistributionToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.infoPanelToolStripMenuItem,
            this.zoomToolStripMenuItem,
            this.greeksToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
            this.viewToolStripMenuItem.Text = "View";
            // 
            // infoPanelToolStripMenuItem
            // 
            this.infoPanelToolStripMenuItem.Checked = true;
            this.infoPanelToolStripMenuItem.CheckOnClick = true;
            this.infoPanelToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.infoPanelToolStripMenuItem.Name = "infoPanelToolStripMenuItem";
            this.infoPanelToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.infoPanelToolStripMenuItem.Text = "Info Panel";
            this.infoPanelToolStripMenuItem.Click += new System.EventHandler(this.infoPanelToolStripMenuItem_Click);
            // 
            // zoomToolStripMenuItem
            // 
            this.zoomToolStripMenuItem.Checked = true;
            this.zoomToolStripMenuItem.CheckOnClick = true;
            this.zoomToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.zoomToolStripMenuItem.Name = "zoomToolStripMenuItem";
            this.zoomToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.zoomToolStripMenuItem.Text = "Zoom";
            this.zoomToolStripMenuItem.Click += new System.EventHandler(this.zoomToolStripMenuItem_Click);
            // 
            // greeksToolStripMenuItem
            // 
            this.greeksToolStripMenuItem.CheckOnClick = true;
            this.greeksToolStripMenuItem.Name = "greeksToolStripMenuItem";
            this.greeksToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.greeksToolStripMenuItem.Text = "Greeks";
            this.greeksToolStripMenuItem.Click += new System.EventHandler(this.greeksToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpFileToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // helpFileToolStripMenuItem
            // 
            this.helpFileToolStripMenuItem.Name = "helpFileToolStripMenuItem";
            this.helpFileToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.helpFileToolStripMenuItem.Text = "Help File";
            this.helpFileToolStripMenuItem.Click += new System.EventHandler(this.helpFileToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // graphingPanel
            // 
            this.graphingPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.graphingPanel.BackColor = System.Drawing.Color.White;
            this.graphingPanel.Controls.Add(this.infoPanelGroupBox);
            this.graphingPanel.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.graphingPanel.Location = new System.Drawing.Point(145, 32);
            this.graphingPanel.Name = "graphingPanel";
            this.graphingPanel.Size = new System.Drawing.Size(641, 477);
            this.graphingPanel.TabIndex = 41;
            this.graphingPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.graphingPanel_Paint);
            // 
            // trackBar_RiskFreeRate
            // 
            this.trackBar_RiskFreeRate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.trackBar_RiskFreeRate.Location = new System.Drawing.Point(13, 76);
            this.trackBar_RiskFreeRate.Maximum = 20;
            this.trackBar_RiskFreeRate.Name = "trackBar_RiskFreeRate";
            this.trackBar_RiskFreeRate.Size = new System.Drawing.Size(422, 45);
            this.trackBar_RiskFreeRate.TabIndex = 6;
            this.trackBar_RiskFreeRate.Value = 5;
            this.trackBar_RiskFreeRate.Scroll += new System.EventHandler(this.trackBar_RiskFreeRate_Scroll);
            // 
            // label_AnnualizedVolatility
            // 
            this.label_AnnualizedVolatility.AutoSize = true;
            this.label_AnnualizedVolatility.Location = new System.Drawing.Point(14, 111);
            this.label_AnnualizedVolatility.Name = "label_AnnualizedVolatility";
            this.label_AnnualizedVolatility.Size = new System.Drawing.Size(45, 13);
            this.label_AnnualizedVolatility.TabIndex = 19;
            this.label_AnnualizedVolatility.Text = "Volatility";
            // 
            // label_RiskFreeRate
            // 
            this.label_RiskFreeRate.AutoSize = true;
            this.label_RiskFreeRate.Location = new System.Drawing.Point(14, 64);
            this.label_RiskFreeRate.Name = "label_RiskFreeRate";
            this.label_RiskFreeRate.Size = new System.Drawing.Size(78, 13);
            this.label_RiskFreeRate.TabIndex = 18;
            this.label_RiskFreeRate.Text = "Risk Free Rate";
            // 
            // sliderGroupBox
            // 
            this.sliderGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sliderGroupBox.Controls.Add(this.label_Frequency);
            this.sliderGroupBox.Controls.Add(this.label_Proportion);
            this.sliderGroupBox.Controls.Add(this.trackBar_Frequency);
            this.sliderGroupBox.Controls.Add(this.trackBar_Proportion);
            this.sliderGroupBox.Controls.Add(this.label_Yield);
            this.sliderGroupBox.Controls.Add(this.trackBar_Yield);
            this.sliderGroupBox.Controls.Add(this.label_AnnualizedVolatility);
            this.sliderGroupBox.Controls.Add(this.label_RiskFreeRate);
            this.sliderGroupBox.Controls.Add(this.trackBar_RiskFreeRate);
            this.sliderGroupBox.Controls.Add(this.label_TimeTillExpire);
            this.sliderGroupBox.Controls.Add(this.trackBar_Time);
            this.sliderGroupBox.Controls.Add(this.trackBar_Volatility);
            this.sliderGroupBox.ForeColor = System.Drawing.Color.Firebrick;
            this.sliderGroupBox.Location = new System.Drawing.Point(145, 515);
            this.sliderGroupBox.Name = "sliderGroupBox";
            this.sliderGroupBox.Size = new System.Drawing.Size(441, 238);
            this.sliderGroupBox.TabIndex = 39;
            this.sliderGroupBox.TabStop = false;
            // 
            // label_Frequency
            // 
            this.label_Frequency.AutoSize = true;
            this.label_Frequency.Location = new System.Drawing.Point(293, 172);
            this.label_Frequency.Name = "label_Frequency";
            this.label_Frequency.Size = new System.Drawing.Size(57, 13);
            this.label_Frequency.TabIndex = 40;
            this.label_Frequency.Text = "Frequency";
            // 
            // label_Proportion
            // 
            this.label_Proportion.AutoSize = true;
            this.label_Proportion.Location = new System.Drawing.Point(155, 172);
            this.label_Proportion.Name = "label_Proportion";
            this.label_Proportion.Size = new System.Drawing.Size(55, 13);
            this.label_Proportion.TabIndex = 39;
            this.label_Proportion.Text = "Proportion";
            // 
            // trackBar_Frequency
            // 
            this.trackBar_Frequency.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.trackBar_Frequency.Enabled = false;
            this.trackBar_Frequency.Location = new System.Drawing.Point(286, 187);
            this.trackBar_Frequency.Maximum = 365;
            this.trackBar_Frequency.Name = "trackBar_Frequency";
            this.trackBar_Frequency.Size = new System.Drawing.Size(144, 45);
            this.trackBar_Frequency.TabIndex = 38;
            this.trackBar_Frequency.Value = 12;
            this.trackBar_Frequency.Scroll += new System.EventHandler(this.trackBar_Frequency_Scroll);
            // 
            // trackBar_Proportion
            // 
            this.trackBar_Proportion.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.trackBar_Proportion.Enabled = false;
            this.trackBar_Proportion.Location = new System.Drawing.Point(146, 187);
            this.trackBar_Proportion.Maximum = 100;
            this.trackBar_Proportion.Name = "trackBar_Proportion";
            this.trackBar_Proportion.Size = new System.Drawing.Size(134, 45);
            this.trackBar_Proportion.TabIndex = 37;
            this.trackBar_Proportion.Value = 30;
            this.trackBar_Proportion.Scroll += new System.EventHandler(this.trackBar_Proportion_Scroll);
            // 
            // label_Yield
            // 
            this.label_Yield.AutoSize = true;
            this.label_Yield.Location = new System.Drawing.Point(26, 169);
            this.label_Yield.Name = "label_Yield";
            this.label_Yield.Size = new System.Drawing.Size(30, 13);
            this.label_Yield.TabIndex = 36;
            this.label_Yield.Text = "Yield";
            // 
            // trackBar_Yield
            // 
            this.trackBar_Yield.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.trackBar_Yield.Enabled = false;
            this.trackBar_Yield.Location = new System.Drawing.Point(13, 187);
            this.trackBar_Yield.Maximum = 100;
            this.trackBar_Yield.Name = "trackBar_Yield";
            this.trackBar_Yield.Size = new System.Drawing.Size(127, 45);
            this.trackBar_Yield.TabIndex = 35;
            this.trackBar_Yield.Value = 30;
            this.trackBar_Yield.Scroll += new System.EventHandler(this.trackBar_Yield_Scroll);
            // 
            // toolStripStatusLabel_PutPrice
            // 
            this.toolStripStatusLabel_PutPrice.Name = "toolStripStatusLabel_PutPrice";
            this.toolStripStatusLabel_PutPrice.Size = new System.Drawing.Size(53, 17);
            this.toolStripStatusLabel_PutPrice.Text = "Put Price:";
            // 
            // toolStripStatusLabel_PutPriceValue
            // 
            this.toolStripStatusLabel_PutPriceValue.AutoSize = false;
            this.toolStripStatusLabel_PutPriceValue.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabel_PutPriceValue.Name = "toolStripStatusLabel_PutPriceValue";
            this.toolStripStatusLabel_PutPriceValue.Size = new System.Drawing.Size(120, 17);
            this.toolStripStatusLabel_PutPriceValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(11, 17);
            this.toolStripStatusLabel3.Text = "|";
            // 
            // toolStripStatusLabel_CallPrice
            // 
            this.toolStripStatusLabel_CallPrice.Name = "toolStripStatusLabel_CallPrice";
            this.toolStripStatusLabel_CallPrice.Size = new System.Drawing.Size(54, 17);
            this.toolStripStatusLabel_CallPrice.Text = "Call Price:";
            // 
            // toolStripStatusLabel_CallPriceValue
            // 
            this.toolStripStatusLabel_CallPriceValue.AutoSize = false;
            this.toolStripStatusLabel_CallPriceValue.Name = "toolStripStatusLabel_CallPriceValue";
            this.toolStripStatusLabel_CallPriceValue.Size = new System.Drawing.Size(120, 17);
            this.toolStripStatusLabel_CallPriceValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabel6
            // 
            this.toolStripStatusLabel6.Name = "toolStripStatusLabel6";
            this.toolStripStatusLabel6.Size = new System.Drawing.Size(11, 17);
            this.toolStripStatusLabel6.Text = "|";
            // 
            // toolStripStatusLabel_MinimumValue
            // 
            this.toolStripStatusLabel_MinimumValue.Name = "toolStripStatusLabel_MinimumValue";
            this.toolStripStatusLabel_MinimumValue.Size = new System.Drawing.Size(77, 17);
            this.toolStripStatusLabel_MinimumValue.Text = "MinimumValue:";
            // 
            // toolStripStatusLabel_MinimumValueValue
            // 
            this.toolStripStatusLabel_MinimumValueValue.AutoSize = false;
            this.toolStripStatusLabel_MinimumValueValue.Name = "toolStripStatusLabel_MinimumValueValue";
            this.toolStripStatusLabel_MinimumValueValue.Size = new System.Drawing.Size(120, 17);
            this.toolStripStatusLabel_MinimumValueValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabel9
            // 
            this.toolStripStatusLabel9.Name = "toolStripStatusLabel9";
            this.toolStripStatusLabel9.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStripStatusLabel11
            // 
            this.toolStripStatusLabel11.Name = "toolStripStatusLabel11";
            this.toolStripStatusLabel11.Size = new System.Drawing.Size(0, 17);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_PutPrice,
            this.toolStripStatusLabel_PutPriceValue,
            this.toolStripStatusLabel3,
            this.toolStripStatusLabel_CallPrice,
            this.toolStripStatusLabel_CallPriceValue,
            this.toolStripStatusLabel6,
            this.toolStripStatusLabel_MinimumValue,
            this.toolStripStatusLabel_MinimumValueValue,
            this.toolStripStatusLabel9,
            this.toolStripStatusLabel11});
            this.statusStrip1.Location = new System.Drawing.Point(0, 770);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusStrip1.Size = new System.Drawing.Size(806, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 38;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // numericTextBoxFrequency
            // 
            this.numericTextBoxFrequency.Enabled = false;
            this.numericTextBoxFrequency.Location = new System.Drawing.Point(64, 207);
            this.numericTextBoxFrequency.Name = "numericTextBoxFrequency";
            this.numericTextBoxFrequency.Size = new System.Drawing.Size(53, 20);
            this.numericTextBoxFrequency.TabIndex = 39;
            this.numericTextBoxFrequency.TextChanged += new System.EventHandler(this.numericTextBoxFrequency_TextChanged);
            // 
            // numericTextBoxProportion
            // 
            this.numericTextBoxProportion.Enabled = false;
            this.numericTextBoxProportion.Location = new System.Drawing.Point(64, 182);
            this.numericTextBoxProportion.Name = "numericTextBoxProportion";
            this.numericTextBoxProportion.Size = new System.Drawing.Size(53, 20);
            this.numericTextBoxProportion.TabIndex = 38;
            this.numericTextBoxProportion.TextChanged += new System.EventHandler(this.numericTextBoxProportion_TextChanged);
            // 
            // numericTextBoxYield
            // 
            this.numericTextBoxYield.Enabled = false;
            this.numericTextBoxYield.Location = new System.Drawing.Point(64, 155);
            this.numericTextBoxYield.Name = "numericTextBoxYield";
            this.numericTextBoxYield.Size = new System.Drawing.Size(53, 20);
            this.numericTextBoxYield.TabIndex = 37;
            this.numericTextBoxYield.TextChanged += new System.EventHandler(this.numericTextBoxYield_TextChanged);
            // 
            // numericTextBoxVolatility
            // 
            this.numericTextBoxVolatility.Location = new System.Drawing.Point(64, 129);
            this.numericTextBoxVolatility.Name = "numericTextBoxVolatility";
            this.numericTextBoxVolatility.Size = new System.Drawing.Size(53, 20);
            this.numericTextBoxVolatility.TabIndex = 36;
            this.numericTextBoxVolatility.TextChanged += new System.EventHandler(this.numericTextBoxVolatility_TextChanged);
            // 
            // numericTextBoxRate
            // 
            this.numericTextBoxRate.Location = new System.Drawing.Point(64, 101);
            this.numericTextBoxRate.Name = "numericTextBoxRate";
            this.numericTextBoxRate.Size = new System.Drawing.Size(53, 20);
            this.numericTextBoxRate.TabIndex = 35;
            this.numericTextBoxRate.TextChanged += new System.EventHandler(this.numericTextBoxRate_TextChanged);
            // 
            // numericTextBoxTime
            // 
            this.numericTextBoxTime.Location = new System.Drawing.Point(64, 75);
            this.numericTextBoxTime.Name = "numericTextBoxTime";
            this.numericTextBoxTime.Size = new System.Drawing.Size(53, 20);
            this.numericTextBoxTime.TabIndex = 34;
            this.numericTextBoxTime.TextChanged += new System.EventHandler(this.numericTextBoxTime_TextChanged);
            // 
            // numericTextBoxStrike
            // 
            this.numericTextBoxStrike.Location = new System.Drawing.Point(64, 48);
            this.numericTextBoxStrike.Name = "numericTextBoxStrike";
            this.numericTextBoxStrike.Size = new System.Drawing.Size(53, 20);
            this.numericTextBoxStrike.TabIndex = 33;
            this.numericTextBoxStrike.TextChanged += new System.EventHandler(this.numericTextBoxStrike_TextChanged);
            // 
            // numericTextBoxStock
            // 
            this.numericTextBoxStock.Location = new System.Drawing.Point(64, 22);
            this.numericTextBoxStock.Name = "numericTextBoxStock";
            this.numericTextBoxStock.Size = new System.Drawing.Size(53, 20);
            this.numericTextBoxStock.TabIndex = 32;
            this.numericTextBoxStock.TextChanged += new System.EventHandler(this.numericTextBoxStock_TextChanged);
            // 
            // OptionPricingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.Controls.Add(this.optionTermGroupBox);
            this.Controls.Add(this.greeksGroupBox);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.groupBox_PriceMetrics);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.graphingPanel);
            this.Controls.Add(this.sliderGroupBox);
            this.DoubleBuffered = true;
            this.Name = "OptionPricingControl";
            this.Size = new System.Drawing.Size(806, 792);
            this.Load += new System.EventHandler(this.OptionPricingControl_Load);
            this.Resize += new System.EventHandler(this.OptionPricingControl_Resize);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.OptionPricingControl_Paint);
            this.infoPanelGroupBox.ResumeLayout(false);
            this.infoPanelGroupBox.PerformLayout();
            this.optionTermGroupBox.ResumeLayout(false);
            this.optionTermGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Strike)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Stock)).EndInit();
            this.greeksGroupBox.ResumeLayout(false);
            this.greeksGroupBox.PerformLayout();
            this.groupBox_PriceMetrics.ResumeLayout(false);
            this.groupBox_PriceMetrics.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Time)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Volatility)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.graphingPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_RiskFreeRate)).EndInit();
            this.sliderGroupBox.ResumeLayout(false);
            this.sliderGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Frequency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Proportion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Yield)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// The owning application; its MainEventLog receives every exception caught by the update
        /// and scroll handlers.
        /// </summary>
        private MainApplication mainApplication;
        public MainApplication MainApplication
        {
            get { return mainApplication; }
            set { mainApplication = value; }
        }

        /// <summary>
        /// Created and docked in InitializeGraph; the setter only swaps the reference the handlers
        /// use and does not add the new view to graphingPanel.
        /// </summary>
        private OptionPricingGraphView pricingGraph;
        public OptionPricingGraphView PricingGraph
        {
            get { return pricingGraph; }
            set { pricingGraph = value; }
        }

        /// <summary>
        /// The model whose BlackScholesAlgorithm holds the inputs every price, greek and graph is
        /// computed from; the first constructor takes it from the application.
        /// </summary>
        private OptionPricingModel pricingModel;
        public OptionPricingModel PricingModel
        {
            get { return pricingModel; }
            set { pricingModel = value; }
        }

        /// <summary>
        /// Mirror of the model's stock price, set by the defaults, the stock slider and
        /// GraphStockOption; text box edits write only to the model.
        /// </summary>
        private double stockPrice; //  S
        public double StockPrice
        {
            get { return stockPrice; }
            set { stockPrice = value; }
        }

        /// <summary>
        /// Mirror of the model's strike, kept by the same paths as the stock price.
        /// </summary>
        private double strikePrice; //  K
        public double StrikePrice
        {
            get { return strikePrice; }
            set { strikePrice = value; }
        }

        /// <summary>
        /// Mirror of the model's RiskFreeRate as a fraction, e.g. 0.05 for 5 %.
        /// </summary>
        private double interestRate; //  r
        public double InterestRate
        {
            get { return interestRate; }
            set { interestRate = value; }
        }

        /// <summary>
        /// Mirror of the model's volatility as a fraction, e.g. 0.3 for 30 %.
        /// </summary>
        private double volatility; //  vol
        public double Volatility
        {
            get { return volatility; }
            set { volatility = value; }
        }

        private DateTime expiryDate;
        public DateTime ExpiryDate
        {
            get { return expiryDate; }
            set { expiryDate = value; }
        }

        /// <summary>
        /// Years as a fraction, derived from the time slider's days divided by 365.0.
        /// </summary>
        private double yearsTillExpiry;
        public double YearsTillExpiry
        {
            get { return yearsTillExpiry; }
            set { yearsTillExpiry = value; }
        }

        /// <summary>
        /// Fractional yield, copied to the model's DividendYield by the yield slider.
        /// </summary>
        private double dividendYield;
        public double DividendYield
        {
            get { return dividendYield; }
            set { dividendYield = value; }
        }

        /// <summary>
        /// Dividend count, copied unscaled from the frequency slider.
        /// </summary>
        private double dividendFrequency;
        public double DividendFrequency
        {
            get { return dividendFrequency; }
            set { dividendFrequency = value; }
        }

        /// <summary>
        /// Fractional proportion, e.g. slider 30 gives 0.30.
        /// </summary>
        private double dividendProportion;
        public double DividendProportion
        {
            get { return dividendProportion; }
            set { dividendProportion = value; }
        }

        /// <summary>
        /// OptionPricingControl, constructor create a calculator with default values for
        /// stock, strike, interest, volatility, time, dividends
        /// </summary>
        public OptionPricingControl(MainApplication mainApplication)
        {
            // Both fields must be set before CommonConstructor, because the graph view and the
            // defaults both use the model.
            this.mainApplication = mainApplication;
            this.pricingModel = mainApplication.PricingModel;

            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // Runs after InitializeComponent, because it adds to graphingPanel and fills text
            // boxes that must already exist.
            CommonConstructor();
        }

        public OptionPricingControl(MainApplication mainApplication, OptionPricingModel pricingModel)
        {
            // Uses the given model instead of the application's, so this control can price against
            // a model of its own.
            this.mainApplication = mainApplication;
            this.pricingModel = pricingModel;

            // This call is required by the Windows Form Designer.
            InitializeComponent();

            CommonConstructor();
        }

        /// <summary>
        /// Order matters: the graph view must exist before TryUpdateCalculator redraws it, and the
        /// defaults must be in the model before any price or greek is read.
        /// </summary>
        private void CommonConstructor()
        {
            InitializeGraph();
            InitializeDefaultParameters();
            InitializeGreeks();

            TryUpdateCalculator();
        }

        private void InitializeGraph()
        {
            // The view shares this control's model, so it graphs the same inputs the labels show.
            pricingGraph = new OptionPricingGraphView(this.MainApplication, this.pricingModel);
            this.graphingPanel.Controls.Add(pricingGraph);

            // Fill docking makes the view take up the whole panel and follow its resizing.
            pricingGraph.Dock = DockStyle.Fill;
            pricingGraph.Show();
        }

        private void InitializeDefaultParameters()
        {
            // The first five defaults match the sliders' starting positions (7, 10, 5 %, 2555
            // days, 30 %); the dividend sliders start elsewhere and are moved when the text boxes
            // are filled.
            pricingModel.BlackScholesAlgorithm.StockPrice = 7.0;        //  $
            pricingModel.BlackScholesAlgorithm.StrikePrice = 10.0;      //  $
            pricingModel.BlackScholesAlgorithm.RiskFreeRate = 0.05;     //  5 %
            pricingModel.BlackScholesAlgorithm.YearsToExpiry = 7.0;     //  7 years
            pricingModel.BlackScholesAlgorithm.Volatility = 0.3;        //  30 %
            pricingModel.BlackScholesAlgorithm.DividendYield = 0.03;
            pricingModel.BlackScholesAlgorithm.DividendFrequency = 4;
            pricingModel.BlackScholesAlgorithm.DividendProportion = 0.01;

            // The mirror fields get the same values, so they agree with the model at start.
            this.StockPrice = 7.0;      //  $
            this.StrikePrice = 10.0;    //  $
            this.InterestRate = 0.05;   //  5 %
            this.YearsTillExpiry = 7.0; //  7 years
            this.Volatility = 0.3;      //  30 %
            this.DividendYield = 0.03;
            this.DividendProportion = 0.01;
            this.DividendFrequency = 4;
        }

        private void InitializeGreeks()
        {
            // TryUpdateCalculator runs right after this and fills the greek boxes again.
            TryUpdateGreeks();
        }

        /// <summary>
        /// TryUpdateCalculator
        /// </summary>
        internal void TryUpdateCalculator()
        {
            // Labels, greeks and graph run in this order, so an exception in an earlier step skips
            // the later ones; it is logged as a warning, not rethrown.
            try
            {
                TryUpdateLabels();
                TryUpdateGreeks();
                TryUpdateGraph();
            }
            catch (Exception exception)
            {
                mainApplication.MainEventLog.WriteEntry(exception.ToString(), System.Diagnostics.EventLogEntryType.Warning);
            }
        }

        /// <summary>
        /// TryUpdateGraph
        /// </summary>
        private void TryUpdateGraph()
        {
            // Redraws the graph view and then has it refresh its buffered image; both paint
            // handlers and the Graph menu's close route here.
            pricingGraph.Update();
            pricingGraph.TryDoubleBuffer();
        }

        /// <summary>
        /// TryUpdateGreeks
        /// </summary>
        private void TryUpdateGreeks()
        {
            // Each box shows the model's greek with default double formatting in the current
            // culture; nothing is rounded here.
            this.textBox_DeltaCall.Text = pricingModel.BlackScholesAlgorithm.GetDeltaCall().ToString();
            this.textBox_DeltaPut.Text = pricingModel.BlackScholesAlgorithm.GetDeltaPut().ToString();
            this.textBox_GammaCall.Text = pricingModel.BlackScholesAlgorithm.GetGammaCall().ToString();
            this.textBox_GammaPut.Text = pricingModel.BlackScholesAlgorithm.GetGammaPut().ToString();
            this.textBox_RhoCall.Text = pricingModel.BlackScholesAlgorithm.GetRhoCall().ToString();
            this.textBox_RhoPut.Text = pricingModel.BlackScholesAlgorithm.GetRhoPut().ToString();
            this.textBox_ThetaCall.Text = pricingModel.BlackScholesAlgorithm.GetThetaCall().ToString();
            this.textBox_ThetaPut.Text = pricingModel.BlackScholesAlgorithm.GetThetaPut().ToString();
            this.textBox_VegaCall.Text = pricingModel.BlackScholesAlgorithm.GetVegaCall().ToString();
            this.textBox_VegaPut.Text = pricingModel.BlackScholesAlgorithm.GetVegaPut().ToString();
        }

        /// <summary>
        /// trackBar_Stock_Scroll
        /// </summary>
        private void trackBar_Stock_Scroll(object sender, EventArgs e)
        {
            try
            {
                this.StockPrice = trackBar_Stock.Value;
                pricingModel.BlackScholesAlgorithm.StockPrice = this.StockPrice;

                TryUpdateCalculator();

                TryUpdateLabels();
            }
            catch (Exception exception)
            {
                mainApplication.MainEventLog.WriteEntry(exception.ToString(), System.Diagnostics.EventLogEntryType.Warning);
            }
        }

        /// <summary>
        /// trackBar_Strike_Scroll
        /// </summary>
        private void trackBar_Strike_Scroll(object sender, EventArgs e)
        {
            try
            {
                this.StrikePrice = trackBar_Strike.Value;
                pricingModel.BlackScholesAlgorithm.StrikePrice = this.StrikePrice;

                TryUpdateCalculator();

                TryUpdateLabels();
            }
            catch (Exception exception)
            {
                mainApplication.MainEventLog.WriteEntry(exception.ToString(), System.Diagnostics.EventLogEntryType.Warning);
            }
        }

        /// <summary>
        /// trackBar_AnnualizedVolatility_Scroll
        /// </summary>
        private void trackBar_AnnualizedVolatility_Scroll(object sender, EventArgs e)
        {
            try
            {
                this.Volatility = trackBar_Volatility.Value * 0.01;
                pricingModel.BlackScholesAlgorithm.Volatility = this.Volatility;

                TryUpdateCalculator();

                TryUpdateLabels();
            }
            catch (Exception exception)
            {
                mainApplication.MainEventLog.WriteEntry(exception.ToString(), System.Diagnostics.EventLogEntryType.Warning);
            }
        }

        /// <summary>
        /// trackBar_RiskFreeRate_Scroll
        /// </summary>
        private void trackBar_RiskFreeRate_Scroll(object sender, EventArgs e)
        {
            try
            {
                this.InterestRate = trackBar_RiskFreeRate.Value * 0.01;
                pricingModel.BlackScholesAlgorithm.RiskFreeRate = this.InterestRate;

                TryUpdateCalculator();

                TryUpdateLabels();
            }
            catch (Exception exception)
            {
                mainApplication.MainEventLog.WriteEntry(exception.ToString(), System.Diagnostics.EventLogEntryType.Warning);
            }
        }

        /// <summary>
        /// trackBar_Time_Scroll
        /// </summary>
        private void trackBar_Time_Scroll(object sender, EventArgs e)
        {
            try
            {
                this.YearsTillExpiry = trackBar_Time.Value / 365.0;
                pricingModel.BlackScholesAlgorithm.YearsToExpiry = this.YearsTillExpiry;

                TryUpdateCalculator();

                TryUpdateLabels();
            }
            catch (Exception exception)
            {
                mainApplication.MainEventLog.WriteEntry(exception.ToString(), System.Diagnostics.EventLogEntryType.Warning);
            }
        }

        /// <summary>
        /// trackBar_Yield_Scroll
        /// </summary>
        private void trackBar_Yield_Scroll(object sender, EventArgs e)
        {
            try
            {
                this.DividendYield = trackBar_Yield.Value * 0.01;
                pricingModel.BlackScholesAlgorithm.DividendYield = this.DividendYield;

                TryUpdateCalculator();

                TryUpdateLabels();
            }
            catch (Exception exception)
            {
                mainApplication.MainEventLog.WriteEntry(exception.ToString(), System.Diagnostics.EventLogEntryType.Warning);
            }
        }

        /// <summary>
        /// trackBar_Proportion_Scroll
        /// </summary>
        private void trackBar_Proportion_Scroll(object sender, EventArgs e)
        {
            try
            {
                this.DividendProportion = trackBar_Proportion.Value * 0.01;
                pricingModel.BlackScholesAlgorithm.DividendProportion = this.DividendProportion;

                TryUpdateCalculator();

                TryUpdateLabels();
            }
            catch (Exception exception)
            {
                mainApplication.MainEventLog.WriteEntry(exception.ToString(), System.Diagnostics.EventLogEntryType.Warning);
            }
        }

        /// <summary>
        /// trackBar_Frequency_Scroll
        /// </summary>
        private void trackBar_Frequency_Scroll(object sender, EventArgs e)
        {
            try
            {
                this.DividendFrequency = trackBar_Frequency.Value;
                pricingModel.BlackScholesAlgorithm.DividendFrequency = this.DividendFrequency;

                TryUpdateCalculator();

                TryUpdateLabels();
            }
            catch (Exception exception)
            {
                mainApplication.MainEventLog.WriteEntry(exception.ToString(), System.Diagnostics.EventLogEntryType.Warning);
            }
        }

        #region TryUpdateLabels
        internal double FilterNonNumericCharacters(string text)
        {
            string formattedText = "";
            for (int n = 0; n < text.Length; n++)
            {
                if (text[n].ToString() == "-") formattedText += text[n];
                else if (text[n].ToString() == ".") formattedText += text[n];
                else if (Char.IsDigit(text, n)) formattedText += text[n];
            }

            return Convert.ToDouble(formattedText);
        }

        /// <summary>
        /// The info panel must update first, because TryUpdateToolStripLabels copies its label
        /// text. Filling the text boxes runs their TextChanged handlers, which refresh the info
        /// panel, status strip and greeks again.
        /// </summary>
        private void TryUpdateLabels()
        {
            TryUpdateInfoPanelLabels();
            TryUpdateNumericTextBoxes();
            TryUpdateToolStripLabels();
        }

        /// <summary>
        /// Put and call values are copied from the info panel labels, not recomputed. The minimum
        /// value uses the model's inputs, which the sliders, the text boxes, GraphStockOption and
        /// the defaults all set.
        /// </summary>
        private void TryUpdateToolStripLabels()
        {
            //  toolstrip text
            toolStripStatusLabel_PutPriceValue.Text = labelPut.Text;
            toolStripStatusLabel_CallPriceValue.Text = labelCall.Text;

            // The forward price is built from stock, years and rate only; the minimum value then
            // adds strike, rate, years and volatility.
            double forwardPrice = pricingModel.BlackScholesAlgorithm.GetForwardPrice(pricingModel.BlackScholesAlgorithm.StockPrice, pricingModel.BlackScholesAlgorithm.YearsToExpiry, pricingModel.BlackScholesAlgorithm.RiskFreeRate);

            double minimumValue = pricingModel.BlackScholesAlgorithm.GetMinimumValue(forwardPrice, pricingModel.BlackScholesAlgorithm.StrikePrice, pricingModel.BlackScholesAlgorithm.RiskFreeRate, pricingModel.BlackScholesAlgorithm.YearsToExpiry, pricingModel.BlackScholesAlgorithm.Volatility);
            // Formatted as currency in the current UI culture, e.g. 3.5 shows as $3.50 under US
            // English.
            string formattedMinPrice = minimumValue.ToString("c", System.Globalization.CultureInfo.CurrentUICulture.NumberFormat);
            toolStripStatusLabel_MinimumValueValue.Text = formattedMinPrice;
        }

        private void TryUpdateNumericTextBoxes()
        {
            // Default ToString output, e.g. 0.05 shows as "0.05"; each changed box then runs its
            // TextChanged handler, which writes the same value back into the model.
            numericTextBoxStock.Text = pricingModel.BlackScholesAlgorithm.StockPrice.ToString();
            numericTextBoxStrike.Text = pricingModel.BlackScholesAlgorithm.StrikePrice.ToString();
            numericTextBoxTime.Text = pricingModel.BlackScholesAlgorithm.YearsToExpiry.ToString();
            numericTextBoxVolatility.Text = pricingModel.BlackScholesAlgorithm.Volatility.ToString();
            numericTextBoxRate.Text = pricingModel.BlackScholesAlgorithm.RiskFreeRate.ToString();
            numericTextBoxYield.Text = pricingModel.BlackScholesAlgorithm.DividendYield.ToString();
            numericTextBoxProportion.Text = pricingModel.BlackScholesAlgorithm.DividendProportion.ToString();
            numericTextBoxFrequency.Text = pricingModel.BlackScholesAlgorithm.DividendFrequency.ToString();
        }

        private void TryUpdateInfoPanelLabels()
        {
            // Computed once and shared by the call and put prices, so both use the same forward
            // price.
            double forwardPrice = pricingModel.BlackScholesAlgorithm.GetForwardPrice(pricingModel.BlackScholesAlgorithm.StockPrice, pricingModel.BlackScholesAlgorithm.YearsToExpiry, pricingModel.BlackScholesAlgorithm.RiskFreeRate);

            //  format as dollar string
            labelCall.Text = pricingModel.BlackScholesAlgorithm.GetCallPrice(forwardPrice, pricingModel.BlackScholesAlgorithm.StrikePrice, pricingModel.BlackScholesAlgorithm.RiskFreeRate, pricingModel.BlackScholesAlgorithm.YearsToExpiry).ToString("c", System.Globalization.CultureInfo.CurrentUICulture.NumberFormat);
            // Same arguments as the call, so call and put always reflect one set of inputs.
            labelPut.Text = pricingModel.BlackScholesAlgorithm.GetPutPrice(forwardPrice, pricingModel.BlackScholesAlgorithm.StrikePrice, pricingModel.BlackScholesAlgorithm.RiskFreeRate, pricingModel.BlackScholesAlgorithm.YearsToExpiry).ToString("c", System.Globalization.CultureInfo.CurrentUICulture.NumberFormat);
        }
        #endregion

        #region Menu
        /// <summary>
        /// The density and cumulative layers exclude each other and the price layers. Everything is
        /// first cleared, then the density layer follows this item's check, which CheckOnClick has
        /// already toggled; a second click therefore hides it again.
        /// </summary>
        private void probabilityDistributionFunctionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TurnOffOtherLayers();

            cumulativeNormalDistributionToolStripMenuItem.CheckState = CheckState.Unchecked;

            pricingGraph.CumulativeDistributionLayerVisible = false;
            pricingGraph.ProbabilityDistributionLayerVisible = this.probabilityDistributionFunctionToolStripMenuItem.Checked;

            TryUpdateCalculator();
        }

        /// <summary>
        /// Mirror of the density handler: clear all, uncheck the density item, then show the
        /// cumulative layer only if this item is now checked.
        /// </summary>
        private void cumulativeNormalDistributionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TurnOffOtherLayers();

            probabilityDistributionFunctionToolStripMenuItem.CheckState = CheckState.Unchecked;

            pricingGraph.ProbabilityDistributionLayerVisible = false;
            pricingGraph.CumulativeDistributionLayerVisible = cumulativeNormalDistributionToolStripMenuItem.Checked;

            TryUpdateCalculator();
        }

        /// <summary>
        /// TurnOffOtherLayers
        /// </summary>
        private void TurnOffOtherLayers()
        {
            this.pricingGraph.PutLayerVisible = false;
            this.pricingGraph.CallLayerVisible = false;
            this.pricingGraph.MinimumValueLayerVisible = false;
            this.pricingGraph.CumulativeDistributionLayerVisible = false;
            this.pricingGraph.ProbabilityDistributionLayerVisible = false;

            callPriceToolStripMenuItem.CheckState = CheckState.Unchecked;
            minimumValueToolStripMenuItem.CheckState = CheckState.Unchecked;
            putPriceToolStripMenuItem.CheckState = CheckState.Unchecked;
        }

        /// <summary>
        /// The layer follows the already toggled check, and any density or cumulative layer is
        /// cleared so prices and distributions never show together.
        /// </summary>
        private void callPriceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.pricingGraph.CallLayerVisible = callPriceToolStripMenuItem.Checked;

            TurnOffStatisticsLayers();

            TryUpdateCalculator();
        }

        private void putPriceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.pricingGraph.PutLayerVisible = putPriceToolStripMenuItem.Checked;

            TurnOffStatisticsLayers();

            TryUpdateCalculator();
        }

        private void minimumValueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.pricingGraph.MinimumValueLayerVisible = minimumValueToolStripMenuItem.Checked;

            TurnOffStatisticsLayers();

            TryUpdateCalculator();
        }

        /// <summary>
        /// Clears only the two distribution layers and their menu checks.
        /// </summary>
        private void TurnOffStatisticsLayers()
        {
            pricingGraph.ProbabilityDistributionLayerVisible = false;
            pricingGraph.CumulativeDistributionLayerVisible = false;

            cumulativeNormalDistributionToolStripMenuItem.CheckState = CheckState.Unchecked;
            probabilityDistributionFunctionToolStripMenuItem.CheckState = CheckState.Unchecked;
        }

        /// <summary>
        /// Grid and forward price toggle on their own and do not clear other layers.
        /// </summary>
        private void gridToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.pricingGraph.GridLayerVisible = gridToolStripMenuItem.Checked;

            TryUpdateCalculator();
        }

        private void forwardPriceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.pricingGraph.ForwardPriceLayerVisible = this.forwardPriceToolStripMenuItem.Checked;

            TryUpdateCalculator();
        }

        private void fisherTippetDistributionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The model's distribution type changes first, then the menu checks, and then the
            // prices, greeks and graph are recalculated under it.
            PricingModel.ActiveDistributionType = OptionPricingModel.DistributionType.FisherTippet;
            TrySetMenuItemsOnDistributionType();
            TryUpdateCalculator();
        }

        /// <summary>
        /// The distribution items have no CheckOnClick, so their checks come only from
        /// TrySetMenuItemsOnDistributionType.
        /// </summary>
        private void gaussianDistributionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PricingModel.ActiveDistributionType = OptionPricingModel.DistributionType.GaussianNormal;
            TrySetMenuItemsOnDistributionType();
            TryUpdateCalculator();
        }

        /// <summary>
        /// Sets the menu checks from the model's current type; any other value leaves them as they
        /// are.
        /// </summary>
        private void TrySetMenuItemsOnDistributionType()
        {
            switch (PricingModel.ActiveDistributionType)
            {
                case OptionPricingModel.DistributionType.GaussianNormal:
                    {
                        TryEnableControlsForGaussianDistribution();
                        break;
                    }
                case OptionPricingModel.DistributionType.FisherTippet:
                    {
                        TryEnableControlsForFisherTippetDistribution();
                        break;
                    }
            }
        }

        private void TryEnableControlsForGaussianDistribution()
        {
            gaussianDistributionToolStripMenuItem.Checked = true;
            fisherTippetDistributionToolStripMenuItem.Checked = false;
        }

        private void TryEnableControlsForFisherTippetDistribution()
        {
            gaussianDistributionToolStripMenuItem.Checked = false;
            fisherTippetDistributionToolStripMenuItem.Checked = true;
        }

        /// <summary>
        /// CheckOnClick has already toggled this item, so clicking an item that was checked briefly
        /// unchecks it; the flavor switch then checks it again, keeping exactly one flavor checked.
        /// </summary>
        private void europeanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pricingModel.BlackScholesAlgorithm.Flavor = BlackScholesAlgorithm.ModelFlavor.European;
            TrySetMenuItemsCheckedBasedOnModelFlavor();
            TryUpdateCalculator();
        }

        private void americanContinuousYieldToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pricingModel.BlackScholesAlgorithm.Flavor = BlackScholesAlgorithm.ModelFlavor.AmericanContinuousYield;
            TrySetMenuItemsCheckedBasedOnModelFlavor();
            TryUpdateCalculator();
        }

        private void americanDiscreteProportionalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pricingModel.BlackScholesAlgorithm.Flavor = BlackScholesAlgorithm.ModelFlavor.AmericanDiscreteProportional;
            TrySetMenuItemsCheckedBasedOnModelFlavor();
            TryUpdateCalculator();
        }

        /// <summary>
        /// Drives both the menu checks and which dividend inputs are enabled from the model's
        /// flavor, not from the clicked item.
        /// </summary>
        private void TrySetMenuItemsCheckedBasedOnModelFlavor()
        {
            switch (pricingModel.BlackScholesAlgorithm.Flavor)
            {
                case BlackScholesAlgorithm.ModelFlavor.European:
                    {
                        TryEnableEuropeanControls();
                        break;
                    }
                case BlackScholesAlgorithm.ModelFlavor.AmericanContinuousYield:
                    {
                        TryEnableAmericanContinuousControls();
                        break;
                    }
                case BlackScholesAlgorithm.ModelFlavor.AmericanDiscreteProportional:
                    {
                        TryEnableAmericanDiscreteProportionalControls();
                        break;
                    }
            }
        }

        /// <summary>
        /// Discrete proportional uses proportion and frequency, so those inputs are enabled and
        /// yield is disabled.
        /// </summary>
        private void TryEnableAmericanDiscreteProportionalControls()
        {
            europeanToolStripMenuItem.Checked = false;
            americanContinuousYieldToolStripMenuItem.Checked = false;
            americanDiscreteProportionalToolStripMenuItem.Checked = true;

            this.numericTextBoxYield.Enabled = false;
            this.numericTextBoxProportion.Enabled = true;
            this.numericTextBoxFrequency.Enabled = true;

            trackBar_Yield.Enabled = false;
            trackBar_Proportion.Enabled = true;
            trackBar_Frequency.Enabled = true;
        }

        /// <summary>
        /// Continuous yield uses only the yield, so proportion and frequency are disabled.
        /// </summary>
        private void TryEnableAmericanContinuousControls()
        {
            europeanToolStripMenuItem.Checked = false;
            americanContinuousYieldToolStripMenuItem.Checked = true;
            americanDiscreteProportionalToolStripMenuItem.Checked = false;

            this.numericTextBoxYield.Enabled = true;
            this.numericTextBoxProportion.Enabled = false;
            this.numericTextBoxFrequency.Enabled = false;

            trackBar_Yield.Enabled = true;
            trackBar_Proportion.Enabled = false;
            trackBar_Frequency.Enabled = false;
        }

        /// <summary>
        /// European disables all three dividend inputs; their values stay in the model.
        /// </summary>
        private void TryEnableEuropeanControls()
        {
            europeanToolStripMenuItem.Checked = true;
            americanContinuousYieldToolStripMenuItem.Checked = false;
            americanDiscreteProportionalToolStripMenuItem.Checked = false;

            this.numericTextBoxYield.Enabled = false;
            this.numericTextBoxProportion.Enabled = false;
            this.numericTextBoxFrequency.Enabled = false;

            trackBar_Proportion.Enabled = false;
            trackBar_Frequency.Enabled = false;
            trackBar_Yield.Enabled = false;
        }

        /// <summary>
        /// Goes by the graph's own flag rather than the menu check, and then sets the check to
        /// match, so graph flag, group box and menu stay in step even though CheckOnClick toggled
        /// the check first.
        /// </summary>
        private void infoPanelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.pricingGraph.InfoPanelLayerVisible)
            {
                this.pricingGraph.InfoPanelLayerVisible = false;
                this.infoPanelGroupBox.Visible = false;
                this.infoPanelToolStripMenuItem.Checked = false;
            }
            else if (!this.pricingGraph.InfoPanelLayerVisible)
            {
                this.pricingGraph.InfoPanelLayerVisible = true;
                this.infoPanelGroupBox.Visible = true;
                this.infoPanelToolStripMenuItem.Checked = true;
            }

            TryUpdateCalculator();
        }

        private void zoomToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The check, already toggled by CheckOnClick, sets the graph's magnification.
            this.PricingGraph.IsMagnified = zoomToolStripMenuItem.Checked;

            TryUpdateCalculator();
        }

        /// <summary>
        /// CheckOnClick has already toggled the item, so Checked means show. The layout is redone
        /// because the slider box width depends on whether the greeks box is visible, and Refresh
        /// repaints the whole control.
        /// </summary>
        private void greeksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (greeksToolStripMenuItem.CheckState == CheckState.Unchecked)
            {
                greeksGroupBox.Enabled = false;
                greeksGroupBox.Visible = false;
            }
            else if (greeksToolStripMenuItem.CheckState == CheckState.Checked)
            {
                greeksGroupBox.Enabled = true;
                greeksGroupBox.Visible = true;
            }

            TryAdjustGroupBoxSpacing();
            TryAdjustTrackBarSpacing();

            TryUpdateCalculator();
            this.Refresh();
        }

        /// <summary>
        /// Public entry that sets five inputs in both the mirror fields and the model and then
        /// recalculates; the dividend inputs and the flavor are left as they are.
        /// </summary>
        public void GraphStockOption(double stock, double strike, double time, double rate, double volatility)
        {
            this.StockPrice = stock;
            this.StrikePrice = strike;
            this.YearsTillExpiry = time;
            this.InterestRate = rate;
            this.Volatility = volatility;

            pricingModel.BlackScholesAlgorithm.StockPrice = stock;
            pricingModel.BlackScholesAlgorithm.StrikePrice = strike;
            pricingModel.BlackScholesAlgorithm.YearsToExpiry = time;
            pricingModel.BlackScholesAlgorithm.RiskFreeRate = rate;
            pricingModel.BlackScholesAlgorithm.Volatility = volatility;

            TryUpdateCalculator();
        }
        #endregion

        /// <summary>
        /// Both Load and Resize lay out the bottom row, the group boxes first, because the slider
        /// spacing is computed from the slider box's new width.
        /// </summary>
        private void OptionPricingControl_Load(object sender, EventArgs e)
        {
            TryAdjustGroupBoxSpacing();
            TryAdjustTrackBarSpacing();
        }

        private void OptionPricingControl_Resize(object sender, EventArgs e)
        {
            TryAdjustGroupBoxSpacing();
            TryAdjustTrackBarSpacing();
        }

        /// <summary>
        /// TryAdjustGroupBoxSpacing
        /// </summary>
        private void TryAdjustGroupBoxSpacing()
        {
            if (greeksGroupBox.Visible)
            {
                greeksGroupBox.Location = new Point(this.Width - 214, optionTermGroupBox.Location.Y);
                this.sliderGroupBox.Location = new Point(this.graphingPanel.Location.X, this.optionTermGroupBox.Location.Y);
                sliderGroupBox.Width = this.Width - this.sliderGroupBox.Location.X - 214 - 6;
            }
            else if (!greeksGroupBox.Visible)
            {
                sliderGroupBox.Width = graphingPanel.Width;
                this.sliderGroupBox.Location = new Point(this.graphingPanel.Location.X, this.optionTermGroupBox.Location.Y);
            }
        }

        /// <summary>
        /// TryAdjustTrackBarSpacing
        /// </summary>
        private void TryAdjustTrackBarSpacing()
        {
            int trackBarWidth = sliderGroupBox.Width / 3;

            Point location1 = new Point(7 * 2, 187);
            this.label_Yield.Location = new Point(location1.X, 169);
            this.trackBar_Yield.Location = location1;
            this.trackBar_Yield.Width = trackBarWidth - 7 * 3;

            Point location2 = new Point(7 + trackBarWidth, 187);
            this.label_Proportion.Location = new Point(location2.X, 169);
            this.trackBar_Proportion.Location = location2;
            this.trackBar_Proportion.Width = trackBarWidth - 7 * 2;

            Point location3 = new Point(7 + trackBarWidth + trackBarWidth, 187);
            this.label_Frequency.Location = new Point(location3.X, 169);
            this.trackBar_Frequency.Location = location3;
            this.trackBar_Frequency.Width = trackBarWidth - 7 * 3;
        }

        /// <summary>
        /// Every repaint of the panel or of the control redraws the graph.
        /// </summary>
        private void graphingPanel_Paint(object sender, PaintEventArgs e)
        {
            TryUpdateGraph();
        }

        private void OptionPricingControl_Paint(object sender, PaintEventArgs e)
        {
            TryUpdateGraph();
        }

        /// <summary>
        /// Redraws the graph once the Graph menu closes.
        /// </summary>
        private void graphToolStripMenuItem_DropDownClosed(object sender, EventArgs e)
        {
            this.TryUpdateGraph();
        }

        private void numericTextBoxStock_TextChanged(object sender, EventArgs e)
        {
            numericTextBoxStock.BackColor = Color.White;

            // An empty box marks the field in a warning color and leaves the model's previous
            // stock price in place.
            if (numericTextBoxStock.Text != string.Empty)
            {
                pricingModel.BlackScholesAlgorithm.StockPrice = numericTextBoxStock.Double;

                // The slider follows the whole-number part, capped at its maximum: typing 250 sets
                // the model to 250 and the slider to 100.
                if (numericTextBoxStock.Integer <= trackBar_Stock.Maximum)
                {
                    trackBar_Stock.Value = numericTextBoxStock.Integer;
                }
                else if (numericTextBoxStock.Integer > trackBar_Stock.Maximum)
                {
                    trackBar_Stock.Value = trackBar_Stock.Maximum;
                }
            }
            else
            {
                numericTextBoxStock.BackColor = Color.RosyBrown;
            }

            // Text edits refresh the graph buffer, prices, status strip and greeks, but not the
            // boxes themselves, so the text being typed is left as it is.
            this.pricingGraph.TryDoubleBuffer();

            TryUpdateInfoPanelLabels();
            TryUpdateToolStripLabels();
            TryUpdateGreeks();
        }

        /// <summary>
        /// Same flow as the stock box, for the strike and its slider.
        /// </summary>
        private void numericTextBoxStrike_TextChanged(object sender, EventArgs e)
        {
            numericTextBoxStrike.BackColor = Color.White;

            if (numericTextBoxStrike.Text != string.Empty)
            {
                pricingModel.BlackScholesAlgorithm.StrikePrice = numericTextBoxStrike.Double;

                if (numericTextBoxStrike.Integer <= trackBar_Strike.Maximum)
                {
                    trackBar_Strike.Value = numericTextBoxStrike.Integer;
                }
                else if (numericTextBoxStrike.Integer > trackBar_Strike.Maximum)
                {
                    trackBar_Strike.Value = trackBar_Strike.Maximum;
                }
            }
            else
            {
                numericTextBoxStrike.BackColor = Color.RosyBrown;
            }

            this.pricingGraph.TryDoubleBuffer();

            TryUpdateInfoPanelLabels();
            TryUpdateToolStripLabels();
            TryUpdateGreeks();
        }

        private void numericTextBoxTime_TextChanged(object sender, EventArgs e)
        {
            numericTextBoxTime.BackColor = Color.White;

            // An empty box leaves the model's expiry untouched.
            if (numericTextBoxTime.Text != string.Empty)
            {
                pricingModel.BlackScholesAlgorithm.YearsToExpiry = numericTextBoxTime.Double;

                // The box holds years and the slider holds days. For example, 1.5 years gives
                // 547.5, which the int cast truncates to 547; rounding to 9 decimals first keeps a
                // slider's own 2545 days, shown as 6.97260273972603, from coming back as 2544.
                // Anything above 10 years pins the slider at 3650.
                if (numericTextBoxTime.Double * 365 <= trackBar_Time.Maximum)
                {
                    trackBar_Time.Value = (int)Math.Round(numericTextBoxTime.Double * 365, 9);
                }
                else if (numericTextBoxTime.Double * 365 > trackBar_Time.Maximum)
                {
                    trackBar_Time.Value = trackBar_Time.Maximum;
                }
            }
            else
            {
                numericTextBoxTime.BackColor = Color.RosyBrown;
            }

            this.pricingGraph.TryDoubleBuffer();

            TryUpdateInfoPanelLabels();
            TryUpdateToolStripLabels();
            TryUpdateGreeks();
        }

        private void numericTextBoxRate_TextChanged(object sender, EventArgs e)
        {
            // The box holds a fraction, while the slider holds whole percent.
            numericTextBoxRate.BackColor = Color.White;

            if (numericTextBoxRate.Text != string.Empty)
            {
                pricingModel.BlackScholesAlgorithm.RiskFreeRate = numericTextBoxRate.Double;

                // The int cast truncates rather than rounds. For example, 0.057 gives 5.7, which
                // becomes 5. Rounding to 9 decimals first keeps 0.29, whose product is
                // 28.999999999999996, at 29. Rates above 0.20 pin the slider at its maximum of 20.
                int rateIntegerTimes100 = (int)Math.Round(numericTextBoxRate.Double * 100, 9);

                if (rateIntegerTimes100 <= trackBar_RiskFreeRate.Maximum)
                {
                    trackBar_RiskFreeRate.Value = rateIntegerTimes100;
                }
                else if (rateIntegerTimes100 > trackBar_RiskFreeRate.Maximum)
                {
                    trackBar_RiskFreeRate.Value = trackBar_RiskFreeRate.Maximum;
                }
            }
            else
            {
                numericTextBoxRate.BackColor = Color.RosyBrown;
            }

            this.pricingGraph.TryDoubleBuffer();

            TryUpdateInfoPanelLabels();
            TryUpdateToolStripLabels();
            TryUpdateGreeks();
        }

        private void numericTextBoxVolatility_TextChanged(object sender, EventArgs e)
        {
            numericTextBoxVolatility.BackColor = Color.White;

            if (numericTextBoxVolatility.Text != string.Empty)
            {
                pricingModel.BlackScholesAlgorithm.Volatility = numericTextBoxVolatility.Double;

                // Truncated percent, so 0.305 becomes 30 and 0.29 stays 29. Values above 1.00 pin
                // the slider at 100.
                int volatilityIntegerTimes100 = (int)Math.Round(numericTextBoxVolatility.Double * 100, 9);

                if (volatilityIntegerTimes100 <= trackBar_Volatility.Maximum)
                {
                    trackBar_Volatility.Value = volatilityIntegerTimes100;
                }
                else if (volatilityIntegerTimes100 > trackBar_Volatility.Maximum)
                {
                    trackBar_Volatility.Value = trackBar_Volatility.Maximum;
                }
            }
            else
            {
                numericTextBoxVolatility.BackColor = Color.RosyBrown;
            }

            this.pricingGraph.TryDoubleBuffer();

            TryUpdateInfoPanelLabels();
            TryUpdateToolStripLabels();
            TryUpdateGreeks();
        }

        private void numericTextBoxYield_TextChanged(object sender, EventArgs e)
        {
            // A fraction typed here becomes whole percent on the slider: 0.03 gives 3, and 1.5
            // gives 150, which pins the slider at 100.
            numericTextBoxYield.BackColor = Color.White;

            if (numericTextBoxYield.Text != string.Empty)
            {
                pricingModel.BlackScholesAlgorithm.DividendYield = numericTextBoxYield.Double;

                int yieldIntegerTimes100 = (int)Math.Round(numericTextBoxYield.Double * 100, 9);

                if (yieldIntegerTimes100 <= trackBar_Yield.Maximum)
                {
                    trackBar_Yield.Value = yieldIntegerTimes100;
                }
                else if (yieldIntegerTimes100 > trackBar_Yield.Maximum)
                {
                    trackBar_Yield.Value = trackBar_Yield.Maximum;
                }
            }
            else
            {
                numericTextBoxYield.BackColor = Color.RosyBrown;
            }

            this.pricingGraph.TryDoubleBuffer();

            TryUpdateInfoPanelLabels();
            TryUpdateToolStripLabels();
            TryUpdateGreeks();
        }

        private void numericTextBoxProportion_TextChanged(object sender, EventArgs e)
        {
            // Proportion works like the yield: the default 0.01 puts the slider at 1.
            numericTextBoxProportion.BackColor = Color.White;

            if (numericTextBoxProportion.Text != string.Empty)
            {
                pricingModel.BlackScholesAlgorithm.DividendProportion = numericTextBoxProportion.Double;

                int proportionIntegerTimes100 = (int)Math.Round(numericTextBoxProportion.Double * 100, 9);

                if (proportionIntegerTimes100 <= trackBar_Proportion.Maximum)
                {
                    trackBar_Proportion.Value = proportionIntegerTimes100;
                }
                else if (proportionIntegerTimes100 > trackBar_Proportion.Maximum)
                {
                    trackBar_Proportion.Value = trackBar_Proportion.Maximum;
                }
            }
            else
            {
                numericTextBoxProportion.BackColor = Color.RosyBrown;
            }

            this.pricingGraph.TryDoubleBuffer();

            TryUpdateInfoPanelLabels();
            TryUpdateToolStripLabels();
            TryUpdateGreeks();
        }

        private void numericTextBoxFrequency_TextChanged(object sender, EventArgs e)
        {
            // The slider takes the whole-number part unscaled, capped at 365: typing 400 sets the
            // model to 400 and the slider to 365.
            numericTextBoxFrequency.BackColor = Color.White;

            if (numericTextBoxFrequency.Text != string.Empty)
            {
                pricingModel.BlackScholesAlgorithm.DividendFrequency = numericTextBoxFrequency.Double;

                if (numericTextBoxFrequency.Integer <= trackBar_Frequency.Maximum)
                {
                    trackBar_Frequency.Value = numericTextBoxFrequency.Integer;
                }
                else if (numericTextBoxFrequency.Integer > trackBar_Frequency.Maximum)
                {
                    trackBar_Frequency.Value = trackBar_Frequency.Maximum;
                }
            }
            else
            {
                numericTextBoxFrequency.BackColor = Color.RosyBrown;
            }

            this.pricingGraph.TryDoubleBuffer();

            TryUpdateInfoPanelLabels();
            TryUpdateToolStripLabels();
            TryUpdateGreeks();
        }

        private void helpFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Builds a 600 by 400 window holding a WebBrowser docked to fill it, which opens
            // HelpFile.html from the application's startup folder.
            System.Windows.Forms.Form helpFileForm = new Form();
            helpFileForm.Text = "Help File";
            helpFileForm.Size = new System.Drawing.Size(600, 400);
            System.Windows.Forms.WebBrowser webBrowser = new WebBrowser();

            string helpFilePath = System.Windows.Forms.Application.StartupPath + @"\HelpFile.html";
            webBrowser.Navigate(helpFilePath);

            helpFileForm.Controls.Add(webBrowser);
            webBrowser.Dock = DockStyle.Fill;

            // ShowDialog blocks this control until the help window closes, which leaves the form
            // and its browser to be disposed here.
            helpFileForm.ShowDialog();
            helpFileForm.Dispose();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shown without blocking, so the calculator stays usable while the about box is open.
            AboutBox aboutBox = new AboutBox();
            aboutBox.Show();
        }
    }
}
