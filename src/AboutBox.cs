/*
 * Shows a fixed-size tool window titled About with two labels and a link label, laid out in
 * InitializeComponent; Dispose also releases the components container when one exists.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Lormevex {
	public class AboutBox : Form {
		
		public AboutBox() {
			this.InitializeComponent();
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.label1 = new Label();
			this.label2 = new Label();
			this.linkLabel1 = new LinkLabel();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(31, 24);
			this.label1.Name = "label1";
			this.label1.Size = new Size(158, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Copyright: Jane Doe, 2008";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new Point(31, 51);
			this.label2.Name = "label2";
			this.label2.Size = new Size(96, 13);
			this.label2.TabIndex = 1;
			this.label2.Text = "Artistic License 2.0";
			// 
			// linkLabel1
			// 
			this.linkLabel1.AutoSize = true;
			this.linkLabel1.Location = new Point(31, 77);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new Size(232, 13);
			this.linkLabel1.TabIndex = 3;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "http://projects.example/chipricingmodel";
			// 
			// AboutBox
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(321, 132);
			this.Controls.Add(this.linkLabel1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.Name = "AboutBox";
			this.Text = "About";
			this.ResumeLayout(false);
			this.PerformLayout();
			
		}
		private System.ComponentModel.IContainer components;
		private Label label1;
		private Label label2;
		private LinkLabel linkLabel1;
	}
}
