/*
 * A modal dialog asks for the reason for changing a unit price. GetReason shows it and returns the
 * trimmed text on OK, or string.Empty when it is cancelled or closed.
 */
namespace VELLENO.Client.UI.Financial {
    using VELLENO.Common;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 输入修改单价的理由. GetReason returns the trimmed reason, or string.Empty when cancelled.
    /// </summary>
    public class frmInputReason : VELLENO.Common.CommonForm.BaseForm {
        private Label label1;
        private TextBox txtReason;
        private Button btnOK;
        private Button btnCancel;

        public frmInputReason() {
            this.InitializeComponent();
        }

        public string Reason {
            get { return this.txtReason.Text.Trim(); }
        }

        private void btnOK_Click(object sender, EventArgs e) {
            // OK is refused while the trimmed text is empty, so an OK result always carries a
            // non-empty reason.
            if (this.Reason == string.Empty) {
                MsgManager.Warn("请输入理由");
                this.txtReason.Focus();
                return;
            }
            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        private void InitializeComponent() {
            this.label1 = new Label();
            this.txtReason = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 12);
            this.label1.Text = "请输入修改单价的理由";
            this.txtReason.Location = new Point(12, 32);
            this.txtReason.MaxLength = 100;
            this.txtReason.Multiline = true;
            this.txtReason.Name = "txtReason";
            this.txtReason.Size = new Size(300, 60);
            this.btnOK.Location = new Point(156, 100);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(237, 100);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "取消";
            base.AcceptButton = this.btnOK;
            base.CancelButton = this.btnCancel;
            base.ClientSize = new Size(324, 135);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.txtReason);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.btnCancel);
            base.Name = "frmInputReason";
            this.Text = "修改理由";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public static string GetReason() {
            using (frmInputReason frm = new frmInputReason()) {
                // The form is disposed when the using block ends, after Reason has been read.
                return frm.ShowDialog() == DialogResult.OK ? frm.Reason : string.Empty;
            }
        }
    }
}
