/*
 * Builds three FTP connection components inside the components container and binds each to this
 * form as its parent control, with events enabled and raised on the GUI thread where available.
 * The form adds nothing beyond construction and disposal.
 */
using System.Drawing;
using System.Windows.Forms;


namespace NetLabor {
	/// <summary>
	/// Description of Form2.
	/// </summary>
	public class Form2:System.Windows.Forms.Form
	{
		#region ' Windows Form Designer generated code 
		public Form2()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}
		
		//Form overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			// Owned components are released only on an explicit Dispose, not from the finalizer,
			// where other managed objects may already be gone.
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
				this.proFTPConnection1 = new EnterpriseDT.Net.Ftp.Pro.ProFTPConnection(this.components);
				this.ftpConnection1 = new EnterpriseDT.Net.Ftp.FTPConnection(this.components);
				this.secureFTPConnection1 = new EnterpriseDT.Net.Ftp.SecureFTPConnection(this.components);
				this.SuspendLayout();
				((EnterpriseDT.Net.Ftp.FTPConnection)(this.proFTPConnection1)).EventsEnabled = true;
				((EnterpriseDT.Net.Ftp.FTPConnection)(this.proFTPConnection1)).ParentControl = this;
				((EnterpriseDT.Net.Ftp.FTPConnection)(this.proFTPConnection1)).TransferNotifyInterval = ((long)(4096));
				((EnterpriseDT.Net.Ftp.FTPConnection)(this.proFTPConnection1)).UseGuiThreadIfAvailable = true;
				this.ftpConnection1.EventsEnabled = true;
				this.ftpConnection1.ParentControl = this;
				this.ftpConnection1.TransferNotifyInterval = ((long)(4096));
				this.ftpConnection1.UseGuiThreadIfAvailable = true;
				((EnterpriseDT.Net.Ftp.FTPConnection)(this.secureFTPConnection1)).EventsEnabled = true;
				((EnterpriseDT.Net.Ftp.ExFTPConnection)(this.secureFTPConnection1)).LicenseKey = "YOUR-LICENSE-KEY";
				((EnterpriseDT.Net.Ftp.ExFTPConnection)(this.secureFTPConnection1)).LicenseOwner = "YOUR-LICENSE-OWNER";
				((EnterpriseDT.Net.Ftp.FTPConnection)(this.secureFTPConnection1)).ParentControl = this;
				((EnterpriseDT.Net.Ftp.FTPConnection)(this.secureFTPConnection1)).UseGuiThreadIfAvailable = true;
				this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
				this.ClientSize = new System.Drawing.Size(292, 266);
				this.Name = "Form2";
				this.Text = "Form2";
				this.ResumeLayout(false);

			}
		#endregion
		
		/// <summary>
		/// The three connections are constructed with this container, so disposing it in Dispose
		/// disposes them too.
		/// </summary>
		private System.ComponentModel.IContainer components;
		EnterpriseDT.Net.Ftp.Pro.ProFTPConnection proFTPConnection1;
		EnterpriseDT.Net.Ftp.FTPConnection ftpConnection1;
		EnterpriseDT.Net.Ftp.SecureFTPConnection secureFTPConnection1;

		#endregion
		#region ' CLASS VARIABLE section 

		#endregion
		#region ' CONSTANTS/ENUMS section 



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



		#endregion

		#region ' CLASS HELPER functions section 



		#endregion
		
		#region Old Stuff




		#endregion

	}
	#region DEDICATION section

	#endregion

}
