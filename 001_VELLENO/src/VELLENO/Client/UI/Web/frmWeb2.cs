/*
 * Runs a web navigation through WebManager.GoTo with the key "conversation" from a form that never
 * shows: it has zero size and zero opacity, and it is hidden in its constructor. Load makes the
 * call and closes the form in finally, so the form closes whether the navigation succeeds or
 * reports an error.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VELLENO.Common;
using DALDEFEN.ClientBiz.Web;
using VELLENO.Common.CommonForm;

namespace VELLENO.Client.UI.Web
{
    public class frmWeb2 : BaseForm
    {
        private IContainer components = null;

        public frmWeb2()
        {
            InitializeComponent();
            
            //这个与界面显示有关，画界面的人不要改动
            this.Visible = false;
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                WebManager.GoTo("conversation");
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
            finally
            {
                // Closing inside finally means the hidden form does not linger, even after the
                // error message.
                this.Close();
            }
            
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            base.SuspendLayout();
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0, 0);
            base.Name = "frmWeb2";
            base.Opacity = 0d;
            this.Text = "Form1";
            base.Load += new EventHandler(this.Form1_Load);
            base.ResumeLayout(false);
        }
    }
}
