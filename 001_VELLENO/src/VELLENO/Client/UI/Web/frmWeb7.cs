/*
 * Hidden launcher form: with zero size and opacity it shows nothing. When loaded, it asks
 * WebManager to open the "bus" page, reports any error, and closes itself either way.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VELLENO.Common.CommonForm;
using VELLENO.Common;
using DALDEFEN.ClientBiz.Web;

namespace VELLENO.Client.UI.Web
{
    /// <summary>
    /// 公车申领
    /// </summary>
    public class frmWeb7 : BaseForm
    {
        private IContainer components = null;
        public frmWeb7()
        {
            InitializeComponent();
            this.Visible = false;
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                WebManager.GoTo("bus");
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
            finally
            {
                // Closing in finally means the form never stays open, whether the navigation
                // succeeded or failed.
                this.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(0, 0);
            this.Name = "frmWeb7";
            this.Opacity = 0D;
            this.Text = "Form1";
            this.Load += Form1_Load;
            this.ResumeLayout(false);
        }
    }
}
