/*
 * Wraps one progress bar: Init sets the range to 0..maxV and resets it, the set_V overloads set or
 * step the value and repaint at once, and reach_end reports whether the bar is full.
 */
using System.Windows.Forms;

namespace VELLENO.Common.CommonForm
{
    public partial class ucCommonProgress : UserControl
    {
        public ucCommonProgress()
        {
            InitializeComponent();
        }

        public void Init(int maxV)
        {
            progressBar1.Minimum = 0;
            progressBar1.Maximum = maxV;
            progressBar1.Value = 0;
        }

        public void set_V(int v)
        {
            progressBar1.Value = v;
            progressBar1.Refresh();
        }

        public void set_V()
        {
            // Stepping past Maximum makes ProgressBar throw ArgumentOutOfRangeException.
            progressBar1.Value += 1;
            progressBar1.Refresh();
        }

        public bool reach_end()
        {
            return !(progressBar1.Value < progressBar1.Maximum);
        }
    }
}
