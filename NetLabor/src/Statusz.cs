using System;
using System.Windows.Forms;

namespace NetLabor
{
	/// <summary>
	/// Status window shown while an order is sent: the messages, the pictures sent and the
	/// progress of the current file.
	/// </summary>
	public class Statusz : System.Windows.Forms.Form
	{
		#region ' Windows Form Designer generated code 
		public Statusz()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}

		#region Component Designer generated code
			/// <summary>
			/// Required method for Designer support - do not modify
			/// the contents of this method with the code editor.
			/// </summary>
			private void InitializeComponent()
			{
				this.rtbStatusz = new System.Windows.Forms.RichTextBox();
				this.progressBar = new Framework.Controls.ProgressBar.ProgressBar();
				this.progressBarFile = new Framework.Controls.ProgressBar.ProgressBar();
				this.SuspendLayout();
				//
				// rtbStatusz
				//
				this.rtbStatusz.Location = new System.Drawing.Point(10, 10);
				this.rtbStatusz.Name = "rtbStatusz";
				this.rtbStatusz.ReadOnly = true;
				this.rtbStatusz.Size = new System.Drawing.Size(460, 200);
				//
				// progressBar
				//
				this.progressBar.Location = new System.Drawing.Point(10, 220);
				this.progressBar.Name = "progressBar";
				this.progressBar.Size = new System.Drawing.Size(460, 22);
				//
				// progressBarFile
				//
				this.progressBarFile.Location = new System.Drawing.Point(10, 250);
				this.progressBarFile.Name = "progressBarFile";
				this.progressBarFile.Size = new System.Drawing.Size(460, 22);
				//
				// Statusz
				//
				this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
				this.ClientSize = new System.Drawing.Size(480, 282);
				this.Controls.Add(this.rtbStatusz);
				this.Controls.Add(this.progressBar);
				this.Controls.Add(this.progressBarFile);
				this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
				this.Name = "Statusz";
				this.ShowInTaskbar = false;
				this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
				this.Text = "Rendelés küldése";
				this.ResumeLayout(false);

			}
		#endregion

		internal System.Windows.Forms.RichTextBox rtbStatusz;
		internal Framework.Controls.ProgressBar.ProgressBar progressBar;
		internal Framework.Controls.ProgressBar.ProgressBar progressBarFile;

		#endregion
	}
}
