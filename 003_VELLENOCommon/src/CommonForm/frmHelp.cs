/*
 * Shows AppConst.SoftwareVersion in a label that fills the whole form and centres its text.
 */
namespace VELLENO.Common.CommonForm
{
    /// <summary>
    /// 帮助窗体：显示软件版本
    /// </summary>
    public class frmHelp : BaseForm
    {
        public frmHelp()
        {
            this.Text = "帮助";
            System.Windows.Forms.Label label = new System.Windows.Forms.Label();
            label.Dock = System.Windows.Forms.DockStyle.Fill;
            label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            label.Text = "版本 " + AppConst.SoftwareVersion;
            this.Controls.Add(label);
        }
    }
}
