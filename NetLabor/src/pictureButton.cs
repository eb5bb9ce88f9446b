/*
 * A PictureBox that switches its picture with its enabled state. The EnabledChanged handler, wired
 * in InitializeComponent, shows InitialImage when enabled and disabledImage when disabled.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace NetLabor
{
    public class pictureButton : System.Windows.Forms.PictureBox
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Backing field for disabledImage; if it is null, a disabled button shows no picture.
        /// </summary>
        private System.Drawing.Image m_disabled;

        [Bindable(true), Localizable(true)]
        public System.Drawing.Image disabledImage
        {
            get { return m_disabled; }
            set { m_disabled = value; }
        }

        public pictureButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components is never assigned in this class, so this branch only matters if
                // something sets it.
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            this.Click += new System.EventHandler(this.pictureButton_Click);
            this.EnabledChanged += new System.EventHandler(this.pictureButton_EnabledChanged);
            // 
            // pictureButton
            // 
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            // Call the OnPaint method of the base class.
            base.OnPaint(pe);
        }

        private void pictureButton_EnabledChanged(object sender, System.EventArgs e)
        {
            // Replaces Image on every state change, so any picture set directly is lost at the
            // next enable or disable.
            if (this.Enabled)
                this.Image = this.InitialImage;
            else
                this.Image = this.disabledImage;
        }

        private void pictureButton_Click(object sender, System.EventArgs e)
        {
            // The click handler does nothing; clicks are handled by the button's own subscribers.
            return;
        }
    }
}
