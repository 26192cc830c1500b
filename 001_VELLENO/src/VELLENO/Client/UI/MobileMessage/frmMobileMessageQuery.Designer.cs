namespace VELLENO.Client.UI.MobileMessage
{
    partial class frmMobileMessageQuery : VELLENO.Common.CommonForm.BaseForm
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            groupBox1 = new System.Windows.Forms.GroupBox();
            label1 = new System.Windows.Forms.Label();
            dtpFrom = new System.Windows.Forms.DateTimePicker();
            label2 = new System.Windows.Forms.Label();
            dtpTo = new System.Windows.Forms.DateTimePicker();
            label3 = new System.Windows.Forms.Label();
            txtPhone = new System.Windows.Forms.TextBox();
            label4 = new System.Windows.Forms.Label();
            txtContent = new System.Windows.Forms.TextBox();
            btnQuery = new System.Windows.Forms.Button();
            lblQty = new System.Windows.Forms.Label();
            dgvMessage = new System.Windows.Forms.DataGridView();
            SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            groupBox1.Size = new System.Drawing.Size(700, 60);
            groupBox1.Text = "查询条件";
            groupBox1.Name = "groupBox1";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 26);
            label1.Text = "日期";
            label1.Name = "label1";
            groupBox1.Controls.Add(label1);
            // 
            // dtpFrom
            // 
            dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpFrom.Location = new System.Drawing.Point(45, 22);
            dtpFrom.Size = new System.Drawing.Size(100, 21);
            dtpFrom.Name = "dtpFrom";
            groupBox1.Controls.Add(dtpFrom);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(150, 26);
            label2.Text = "至";
            label2.Name = "label2";
            groupBox1.Controls.Add(label2);
            // 
            // dtpTo
            // 
            dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpTo.Location = new System.Drawing.Point(170, 22);
            dtpTo.Size = new System.Drawing.Size(100, 21);
            dtpTo.Name = "dtpTo";
            groupBox1.Controls.Add(dtpTo);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(280, 26);
            label3.Text = "手机号";
            label3.Name = "label3";
            groupBox1.Controls.Add(label3);
            // 
            // txtPhone
            // 
            txtPhone.Location = new System.Drawing.Point(325, 22);
            txtPhone.Size = new System.Drawing.Size(100, 21);
            txtPhone.Name = "txtPhone";
            groupBox1.Controls.Add(txtPhone);
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(435, 26);
            label4.Text = "内容";
            label4.Name = "label4";
            groupBox1.Controls.Add(label4);
            // 
            // txtContent
            // 
            txtContent.Location = new System.Drawing.Point(470, 22);
            txtContent.Size = new System.Drawing.Size(100, 21);
            txtContent.Name = "txtContent";
            groupBox1.Controls.Add(txtContent);
            // 
            // btnQuery
            // 
            btnQuery.Location = new System.Drawing.Point(580, 21);
            btnQuery.Size = new System.Drawing.Size(50, 23);
            btnQuery.Text = "查询";
            btnQuery.Click += btnQuery_Click;
            btnQuery.Name = "btnQuery";
            groupBox1.Controls.Add(btnQuery);
            // 
            // lblQty
            // 
            lblQty.AutoSize = true;
            lblQty.Location = new System.Drawing.Point(638, 26);
            lblQty.Text = "共0条";
            lblQty.Name = "lblQty";
            groupBox1.Controls.Add(lblQty);
            // 
            // dgvMessage
            // 
            dgvMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            dgvMessage.ReadOnly = true;
            dgvMessage.Name = "dgvMessage";
            // 
            // frmMobileMessageQuery
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(700, 450);
            Controls.Add(dgvMessage);
            Controls.Add(groupBox1);
            Name = "frmMobileMessageQuery";
            Text = "发件箱";
            Load += frmMobileMessageQuery_Load;
            ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtContent;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Label lblQty;
        private System.Windows.Forms.DataGridView dgvMessage;
    }
}
