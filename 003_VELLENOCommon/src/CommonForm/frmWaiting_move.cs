using System.Windows.Forms;

namespace VELLENO.Common.CommonForm
{
    /// <summary>
    /// 等待窗体上的滚动进度条
    /// </summary>
    public class frmWaiting_move : Form
    {
        public frmWaiting_move()
        {
            ProgressBar bar = new ProgressBar();
            bar.Dock = DockStyle.Fill;
            bar.Style = ProgressBarStyle.Marquee;
            this.Controls.Add(bar);
            this.ClientSize = new System.Drawing.Size(521, 20);
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
        }
    }
}
