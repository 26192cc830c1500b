namespace DALDEFEN.ClientBiz.FrontDesk
{
    partial class frmHandRecord : VELLENO.Common.CommonForm.BaseForm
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
            cmbClass = new System.Windows.Forms.ComboBox();
            label2 = new System.Windows.Forms.Label();
            cmbStudent = new System.Windows.Forms.ComboBox();
            rbIn = new System.Windows.Forms.RadioButton();
            rbOut = new System.Windows.Forms.RadioButton();
            label3 = new System.Windows.Forms.Label();
            dtpTime = new System.Windows.Forms.DateTimePicker();
            btnSave = new System.Windows.Forms.Button();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(cmbClass);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(cmbStudent);
            groupBox1.Controls.Add(rbIn);
            groupBox1.Controls.Add(rbOut);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(dtpTime);
            groupBox1.Location = new System.Drawing.Point(12, 12);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(300, 140);
            groupBox1.TabStop = false;
            groupBox1.Text = "签卡信息";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(15, 27);
            label1.Name = "label1";
            label1.Text = "班级";
            // 
            // cmbClass
            // 
            cmbClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbClass.Location = new System.Drawing.Point(60, 24);
            cmbClass.Name = "cmbClass";
            cmbClass.Size = new System.Drawing.Size(220, 20);
            cmbClass.TabIndex = 0;
            cmbClass.SelectedIndexChanged += cmbClass_SelectedIndexChanged;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(15, 55);
            label2.Name = "label2";
            label2.Text = "幼儿";
            // 
            // cmbStudent
            // 
            cmbStudent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbStudent.Location = new System.Drawing.Point(60, 52);
            cmbStudent.Name = "cmbStudent";
            cmbStudent.Size = new System.Drawing.Size(220, 20);
            cmbStudent.TabIndex = 1;
            // 
            // rbIn
            // 
            rbIn.Checked = true;
            rbIn.Location = new System.Drawing.Point(60, 80);
            rbIn.Name = "rbIn";
            rbIn.Size = new System.Drawing.Size(70, 16);
            rbIn.TabIndex = 2;
            rbIn.TabStop = true;
            rbIn.Text = "入园";
            // 
            // rbOut
            // 
            rbOut.AutoSize = true;
            rbOut.Location = new System.Drawing.Point(140, 80);
            rbOut.Name = "rbOut";
            rbOut.TabIndex = 3;
            rbOut.Text = "离园";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(15, 109);
            label3.Name = "label3";
            label3.Text = "时间";
            // 
            // dtpTime
            // 
            dtpTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            dtpTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dtpTime.Location = new System.Drawing.Point(60, 106);
            dtpTime.Name = "dtpTime";
            dtpTime.Size = new System.Drawing.Size(220, 21);
            dtpTime.TabIndex = 4;
            // 
            // btnSave
            // 
            btnSave.Location = new System.Drawing.Point(237, 160);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(75, 23);
            btnSave.TabIndex = 5;
            btnSave.Text = "保存";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += btnSave_Click;
            // 
            // frmHandRecord
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(324, 195);
            Controls.Add(groupBox1);
            Controls.Add(btnSave);
            Name = "frmHandRecord";
            Text = "手工签卡";
            Load += frmHandRecord_Load;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbClass;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbStudent;
        private System.Windows.Forms.RadioButton rbIn;
        private System.Windows.Forms.RadioButton rbOut;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtpTime;
        private System.Windows.Forms.Button btnSave;
    }
}
