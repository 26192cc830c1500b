/*
 * A borderless, topmost strip centred on screen whose only control is a docked marquee bar, so it
 * shows activity without a percentage; once loaded it closes whenever its owner closes.
 */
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

        protected override void OnLoad(System.EventArgs e)
        {
            // The form must be shown with Owner set, since the next line subscribes to the owner's
            // FormClosed event.
            base.OnLoad(e);
            // Mono leaves an owned form open when its owner closes on another thread.
            Owner.FormClosed += (s, a) => Close();
        }
    }
}
