using System;
using System.Windows.Forms;

namespace NetLabor
{
	/// <summary>
	/// Question dialog: shows a message with Igen (Yes) and Nem (No) buttons, or only an OK button.
	/// While timerAuto runs, lTimer counts down the seconds and at 0 the dialog answers Yes.
	/// </summary>
	public class chooseForm : System.Windows.Forms.Form
	{
		#region ' Windows Form Designer generated code 
		public chooseForm(string message, bool okOnly)
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			lUzenet.Text = message;
			bIgen.Visible = !okOnly;
			bNem.Visible = !okOnly;
			bOK.Visible = okOnly;
		}
		
		//Form overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
			/// <summary>
			/// Required method for Designer support - do not modify
			/// the contents of this method with the code editor.
			/// </summary>
			private void InitializeComponent()
			{
				this.components = new System.ComponentModel.Container();
				this.lUzenet = new System.Windows.Forms.Label();
				this.bIgen = new System.Windows.Forms.Button();
				this.bNem = new System.Windows.Forms.Button();
				this.bOK = new System.Windows.Forms.Button();
				this.lTimer = new System.Windows.Forms.Label();
				this.timerAuto = new System.Windows.Forms.Timer(this.components);
				this.SuspendLayout();
				//
				// lUzenet
				//
				this.lUzenet.Location = new System.Drawing.Point(20, 20);
				this.lUzenet.Name = "lUzenet";
				this.lUzenet.Size = new System.Drawing.Size(380, 100);
				//
				// bIgen
				//
				this.bIgen.DialogResult = System.Windows.Forms.DialogResult.Yes;
				this.bIgen.Location = new System.Drawing.Point(110, 130);
				this.bIgen.Name = "bIgen";
				this.bIgen.Size = new System.Drawing.Size(90, 26);
				this.bIgen.Text = "Igen";
				//
				// bNem
				//
				this.bNem.DialogResult = System.Windows.Forms.DialogResult.No;
				this.bNem.Location = new System.Drawing.Point(220, 130);
				this.bNem.Name = "bNem";
				this.bNem.Size = new System.Drawing.Size(90, 26);
				this.bNem.Text = "Nem";
				//
				// bOK
				//
				this.bOK.DialogResult = System.Windows.Forms.DialogResult.OK;
				this.bOK.Location = new System.Drawing.Point(165, 130);
				this.bOK.Name = "bOK";
				this.bOK.Size = new System.Drawing.Size(90, 26);
				this.bOK.Text = "OK";
				//
				// lTimer
				//
				this.lTimer.AutoSize = true;
				this.lTimer.Location = new System.Drawing.Point(370, 136);
				this.lTimer.Name = "lTimer";
				this.lTimer.Visible = false;
				//
				// timerAuto
				//
				this.timerAuto.Interval = 1000;
				this.timerAuto.Tick += new System.EventHandler(this.timerAuto_Tick);
				//
				// chooseForm
				//
				this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
				this.ClientSize = new System.Drawing.Size(420, 170);
				this.ControlBox = false;
				this.Controls.Add(this.lUzenet);
				this.Controls.Add(this.bIgen);
				this.Controls.Add(this.bNem);
				this.Controls.Add(this.bOK);
				this.Controls.Add(this.lTimer);
				this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
				this.Name = "chooseForm";
				this.ShowIcon = false;
				this.ShowInTaskbar = false;
				this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
				this.TopMost = true;
				this.ResumeLayout(false);
				this.PerformLayout();

			}
		#endregion
		
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lUzenet;
		private System.Windows.Forms.Button bIgen;
		private System.Windows.Forms.Button bNem;
		private System.Windows.Forms.Button bOK;
		internal System.Windows.Forms.Label lTimer;
		internal System.Windows.Forms.Timer timerAuto;

		#endregion

		#region CLASS EVENTS section 

		void timerAuto_Tick(object sender, System.EventArgs e)
		{
			int hatra = int.Parse(lTimer.Text) - 1;
			lTimer.Text = hatra.ToString();
			if (hatra <= 0)
			{
				timerAuto.Enabled = false;
				this.DialogResult = DialogResult.Yes;
			}
		}

		#endregion
	}
}
