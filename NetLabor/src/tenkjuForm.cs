/*
 * Shows a shaped, topmost dialog whose outline comes from a bitmap region. The region manager is
 * switched on only after InitializeComponent has wired it to the form. A left press on the bitmap
 * starts a native window drag. Clicking the OK picture closes the dialog, and hovering over it
 * calls Program's shared button helpers.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Alvas.Windows.Forms.ShapeForms;
using System.Runtime.InteropServices;

namespace NetLabor
{
	/// <summary>
	/// The thank-you dialog shown after an order is sent.
	/// </summary>
	public class tenkjuForm : System.Windows.Forms.Form
	{
		#region ' Windows Form Designer generated code 
		public tenkjuForm()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			// Activated only once InitializeComponent has set regionManager1.Form and added
			// bitmapRegion1; the designer code leaves it false.
			regionManager1.Active = true;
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
				this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetLabor.tenkjuForm));
				this.pBoxOK = new System.Windows.Forms.PictureBox();
				this.bitmapRegion1 = new Alvas.Windows.Forms.ShapeForms.BitmapRegion();
				this.regionManager1 = new Alvas.Windows.Forms.ShapeForms.RegionManager();
				((System.ComponentModel.ISupportInitialize)(this.pBoxOK)).BeginInit();
				this.SuspendLayout();
				//
				// pBoxOK
				//
				this.pBoxOK.ErrorImage = ((System.Drawing.Image)(resources.GetObject("pBoxOK.ErrorImage")));
				this.pBoxOK.Image = ((System.Drawing.Image)(resources.GetObject("pBoxOK.Image")));
				this.pBoxOK.InitialImage = ((System.Drawing.Image)(resources.GetObject("pBoxOK.InitialImage")));
				this.pBoxOK.Location = new System.Drawing.Point(199, 236);
				this.pBoxOK.Name = "pBoxOK";
				this.pBoxOK.Size = new System.Drawing.Size(52, 26);
				this.pBoxOK.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
				this.pBoxOK.TabIndex = 27;
				this.pBoxOK.TabStop = false;
				this.pBoxOK.MouseLeave += new System.EventHandler(this.gomb_MouseLeave);
				this.pBoxOK.Click += new System.EventHandler(this.pBoxOK_Click);
				this.pBoxOK.MouseEnter += new System.EventHandler(this.gomb_MouseEnter);
				//
				// bitmapRegion1
				//
				this.bitmapRegion1.Bitmap = ((System.Drawing.Bitmap)(resources.GetObject("bitmapRegion1.Bitmap")));
				this.bitmapRegion1.CombineMode = System.Drawing.Drawing2D.CombineMode.Union;
				this.bitmapRegion1.Dragable = false;
				this.bitmapRegion1.Location = new System.Drawing.Point(0, 0);
				this.bitmapRegion1.Name = "bitmapRegion1";
				this.bitmapRegion1.Size = new System.Drawing.Size(462, 281);
				this.bitmapRegion1.TabIndex = 40;
				this.bitmapRegion1.Text = "bitmapRegion1";
				this.bitmapRegion1.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(219)))), ((int)(((byte)(183)))));
				this.bitmapRegion1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bitmapRegion1_MouseDown);
				//
				// regionManager1
				//
				this.regionManager1.Active = false;
				this.regionManager1.Form = this;
				//
				// tenkjuForm
				//
				this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
				this.ClientSize = new System.Drawing.Size(462, 281);
				this.Controls.Add(this.pBoxOK);
				this.Controls.Add(this.bitmapRegion1);
				this.Name = "tenkjuForm";
				this.ShowIcon = false;
				this.ShowInTaskbar = false;
				this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
				this.TopMost = true;
				((System.ComponentModel.ISupportInitialize)(this.pBoxOK)).EndInit();
				this.ResumeLayout(false);
				this.PerformLayout();

			}
		#endregion
		
		private System.ComponentModel.IContainer components;
		private Alvas.Windows.Forms.ShapeForms.RegionManager regionManager1;
		private System.Windows.Forms.PictureBox pBoxOK;
		private Alvas.Windows.Forms.ShapeForms.BitmapRegion bitmapRegion1;

		#endregion
		#region ' CLASS VARIABLE section 
		
		#endregion
		
		#region ' CONSTANTS/ENUMS section 
		/// <summary>
		/// Sending WM_NCLBUTTONDOWN with HT_CAPTION makes Windows treat the press as one on the
		/// title bar, so the captionless window can be dragged.
		/// </summary>
		public const int WM_NCLBUTTONDOWN = 0xA1;
		public const int HT_CAPTION = 0x2;
		
		[DllImportAttribute("user32.dll")]
		public static extern bool ReleaseCapture();
		[DllImportAttribute("user32.dll")]
		public static extern int SendMessage(IntPtr hWnd,
			 int Msg,
			 int wParam,
			 int lParam);


		#endregion

		#region ' CLASS PROPERTY section 


		#endregion

		#region ' CLASS INITIALIZATION/TERMINATION SECTION 
		

		#endregion

		#region ' CLASS CORE section 


		#endregion

		#region ' CLASS VALIDATION section 
		#endregion

		#region ' CLASS DATA SECTION 
		#endregion

		#region ' CLASS GUI section 
		#endregion

		#region ' Statements 




		#endregion
		
		#region CLASS EVENTS section 

		void label7_Click(object sender, System.EventArgs e)
		{
			
		}		

		void pBoxOK_Click(object sender, System.EventArgs e)
		{
			this.Close();	
		}
		
	
		void bitmapRegion1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				// Mouse capture is released first so the system can take over the drag started by
				// the next message; other buttons do nothing.
				ReleaseCapture();
				SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
			} //if end
		}
		
	
		void label9_Click(object sender, System.EventArgs e)
		{
		
		}

		#endregion

		#region ' CLASS HELPER functions section 


		#endregion
		
		#region Old Stuff
		#endregion

		private void gomb_MouseEnter(object sender, EventArgs e)
		{
			// The sender is the hovered PictureBox, which Program highlights on enter and restores
			// on leave.
			Program.buttonOver(sender);
		}
		
		private void gomb_MouseLeave(object sender, EventArgs e)
		{
			Program.buttonOut(sender);	
		}
		
		
	}
	#region DEDICATION section
	#endregion

}
