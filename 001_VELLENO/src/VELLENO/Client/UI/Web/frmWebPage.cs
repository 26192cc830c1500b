using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VELLENO.Common;
using DALDEFEN.ClientBiz.Web;
using VELLENO.Common.CommonForm;

namespace VELLENO.Client.UI.Web
{
    /// <summary>
    /// Invisible helper form, written as frmWeb2: opens its page of the school portal when it loads
    /// and then closes itself. Each 家校沟通 entry that has no form of its own names its page here.
    /// </summary>
    public class frmWebPage : BaseForm
    {
        private IContainer components = null;
        private string page;

        public frmWebPage(string page)
        {
            this.page = page;
            InitializeComponent();

            //这个与界面显示有关，画界面的人不要改动
            this.Visible = false;
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                WebManager.GoTo(page);
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
            finally
            {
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
            base.Name = GetType().Name;
            base.Opacity = 0d;
            this.Text = "Form1";
            base.Load += new EventHandler(this.Form1_Load);
            base.ResumeLayout(false);
        }
    }
}
