/*
 * Shows a borderless, topmost waiting splash on its own thread with its own message loop, so it
 * keeps painting while the caller's thread is busy. ShowWaiting and CloseWaiting share static
 * state: the current form, the form to reactivate afterwards, and an event that is reset on show
 * and set once the form has loaded. Only one splash is tracked at a time.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
namespace VELLENO.Common.CommonForm
{
    public class frmWaiting : Form
    {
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
            // 
            // frmWaiting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::VELLENO.Common.Properties.Resources.waitingUP5;
            this.ClientSize = new System.Drawing.Size(525, 352);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmWaiting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmWaiting";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmWaiting_Load);
            this.ResumeLayout(false);

        }

        // instance
        private System.ComponentModel.IContainer components = null;
        private static frmWaiting frm = null;
        private static Form caller = null;
        /// <summary>
        /// Starts signaled, so CloseWaiting without an earlier ShowWaiting does not block on it.
        /// </summary>
        private static readonly ManualResetEvent ready = new ManualResetEvent(true);
        public frmWaiting()
        {
            InitializeComponent();
        }
        private void frmWaiting_Load(object sender, EventArgs e)
        {
            // Signals that the form and its handle exist, so CloseWaiting can now Invoke on it.
            ready.Set();
            this.TopMost = true;
            frmWaiting_move m = new frmWaiting_move();
            // Showing the form with this form as owner ties it to the splash, so it closes along
            // with the splash; it is then shifted 74 px down and 2 px right.
            m.Show(this);
            m.Top = m.Top + 74;
            m.Left = m.Left + 2;

        }

        public static void ShowWaiting(Form OuterCaller)
        {
            caller = OuterCaller;
            ready.Reset();
            // ShowDialog runs this thread's message loop and blocks until the form closes, so
            // ShowWaiting itself returns at once.
            System.Threading.Thread t = new System.Threading.Thread(() =>
            {
                frm = new frmWaiting();
                frm.ShowDialog();
            });
            t.Start();
        }

        /// <summary>
        /// Blocks the calling thread for at least one second. Any failure while closing is
        /// swallowed. The caller field must hold the form passed to the last ShowWaiting, which is
        /// then reactivated on its own thread.
        /// </summary>
        public static void CloseWaiting()
        {
            try
            {
                // The wait lets the display thread assign frm and create its handle. If frm is still
                // null afterwards, nothing is closed.
                System.Threading.Thread.Sleep(1000);
                ready.WaitOne();
                if (frm != null)
                {
                    frm.Invoke(new System.Windows.Forms.MethodInvoker(() => {
                        frm.Close();
                    }));
                    frm = null;
                }
            }
            catch
            { }
            caller.Invoke(new System.Windows.Forms.MethodInvoker(() => {
                caller.Activate();
            }));
        }
    }
}
