namespace DALDEFEN.ClientBiz.Attendance
{
    partial class frmCurrentInGardenStausQuery : VELLENO.Common.CommonForm.BaseForm
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            pnlOperation_con = new System.Windows.Forms.Panel();
            dgvUser = new System.Windows.Forms.DataGridView();
            Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            C1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            C2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            C3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            C4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            lblQty = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            btnQuery = new System.Windows.Forms.Button();
            label5 = new System.Windows.Forms.Label();
            cmbUserType = new System.Windows.Forms.ComboBox();
            dataGridViewColumn13 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn8 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn11 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn14 = new System.Windows.Forms.DataGridViewColumn();
            panel1 = new System.Windows.Forms.Panel();
            dataGridViewColumn4 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn2 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn3 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn1 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn6 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn7 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn10 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn9 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn5 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn12 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn15 = new System.Windows.Forms.DataGridViewColumn();
            groupBox1 = new System.Windows.Forms.GroupBox();
            btnDetail = new System.Windows.Forms.Button();
            lblGroup = new System.Windows.Forms.Label();
            cmbGroup = new System.Windows.Forms.ComboBox();
            groupBox2 = new System.Windows.Forms.GroupBox();
            rbLeftGarden = new System.Windows.Forms.RadioButton();
            rbInGarden = new System.Windows.Forms.RadioButton();
            rbNotSign = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)dgvUser).BeginInit();
            panel1.SuspendLayout();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            SuspendLayout();
            // 
            // dataGridViewColumn4
            // 
            dataGridViewColumn4.DataPropertyName = "ClassName";
            dataGridViewColumn4.HeaderText = "班级";
            dataGridViewColumn4.Name = "dataGridViewColumn4";
            // 
            // dataGridViewColumn2
            // 
            dataGridViewColumn2.DataPropertyName = "Sex";
            dataGridViewColumn2.HeaderText = "性别";
            dataGridViewColumn2.Name = "dataGridViewColumn2";
            // 
            // dataGridViewColumn3
            // 
            dataGridViewColumn3.DataPropertyName = "ID";
            dataGridViewColumn3.HeaderText = "学号";
            dataGridViewColumn3.Name = "dataGridViewColumn3";
            // 
            // dataGridViewColumn1
            // 
            dataGridViewColumn1.DataPropertyName = "Name";
            dataGridViewColumn1.HeaderText = "姓名";
            dataGridViewColumn1.Name = "dataGridViewColumn1";
            // 
            // dataGridViewColumn13
            // 
            dataGridViewColumn13.Name = "dataGridViewColumn13";
            // 
            // dataGridViewColumn8
            // 
            dataGridViewColumn8.DataPropertyName = "Address";
            dataGridViewColumn8.HeaderText = "家庭住址";
            dataGridViewColumn8.Name = "dataGridViewColumn8";
            // 
            // dataGridViewColumn11
            // 
            dataGridViewColumn11.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewColumn11.HeaderText = "";
            dataGridViewColumn11.Name = "dataGridViewColumn11";
            // 
            // dataGridViewColumn14
            // 
            dataGridViewColumn14.Name = "dataGridViewColumn14";
            // 
            // panel1
            // 
            panel1.Controls.Add(groupBox1);
            panel1.Dock = System.Windows.Forms.DockStyle.Top;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(723, 85);
            panel1.TabIndex = 10;
            // 
            // dataGridViewColumn6
            // 
            dataGridViewColumn6.DataPropertyName = "Birthday";
            dataGridViewColumn6.HeaderText = "生日";
            dataGridViewColumn6.Name = "dataGridViewColumn6";
            // 
            // dataGridViewColumn7
            // 
            dataGridViewColumn7.DataPropertyName = "InDate";
            dataGridViewColumn7.HeaderText = "入园日期";
            dataGridViewColumn7.Name = "dataGridViewColumn7";
            // 
            // dataGridViewColumn10
            // 
            dataGridViewColumn10.DataPropertyName = "SysNO";
            dataGridViewColumn10.HeaderText = "SysNO";
            dataGridViewColumn10.Name = "dataGridViewColumn10";
            dataGridViewColumn10.Visible = false;
            // 
            // dataGridViewColumn9
            // 
            dataGridViewColumn9.DataPropertyName = "HasRelation";
            dataGridViewColumn9.HeaderText = "已关联家长";
            dataGridViewColumn9.Name = "dataGridViewColumn9";
            // 
            // dataGridViewColumn5
            // 
            dataGridViewColumn5.DataPropertyName = "Type";
            dataGridViewColumn5.HeaderText = "类型";
            dataGridViewColumn5.Name = "dataGridViewColumn5";
            // 
            // dataGridViewColumn12
            // 
            dataGridViewColumn12.Name = "dataGridViewColumn12";
            // 
            // dataGridViewColumn15
            // 
            dataGridViewColumn15.Name = "dataGridViewColumn15";
            // 
            // dgvUser
            // 
            dgvUser.AllowUserToAddRows = false;
            dgvUser.AllowUserToDeleteRows = false;
            dgvUser.AllowUserToResizeColumns = false;
            dgvUser.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dgvUser.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgvUser.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dgvUser.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvUser.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { Column5, Column6, C1, C2, C3, C4, Column1, Column3 });
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dgvUser.DefaultCellStyle = dataGridViewCellStyle3;
            dgvUser.Dock = System.Windows.Forms.DockStyle.Fill;
            dgvUser.Location = new System.Drawing.Point(0, 85);
            dgvUser.MultiSelect = false;
            dgvUser.Name = "dgvUser";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgvUser.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dgvUser.RowHeadersVisible = false;
            dgvUser.RowTemplate.Height = 23;
            dgvUser.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgvUser.Size = new System.Drawing.Size(723, 393);
            dgvUser.TabIndex = 13;
            dgvUser.VirtualMode = true;
            dgvUser.RowPrePaint += dgvUser_RowPrePaint;
            // 
            // Column5
            // 
            Column5.DataPropertyName = "DisplayName";
            Column5.HeaderText = "姓名";
            Column5.MinimumWidth = 70;
            Column5.Name = "Column5";
            Column5.ReadOnly = true;
            Column5.Width = 70;
            // 
            // Column6
            // 
            Column6.DataPropertyName = "Sex";
            Column6.HeaderText = "性别";
            Column6.MinimumWidth = 55;
            Column6.Name = "Column6";
            Column6.ReadOnly = true;
            Column6.Width = 55;
            // 
            // C1
            // 
            C1.DataPropertyName = "C1";
            C1.HeaderText = "学号";
            C1.MinimumWidth = 80;
            C1.Name = "C1";
            C1.ReadOnly = true;
            C1.Width = 80;
            // 
            // C2
            // 
            C2.DataPropertyName = "C2";
            C2.HeaderText = "班级";
            C2.MinimumWidth = 100;
            C2.Name = "C2";
            C2.ReadOnly = true;
            // 
            // C3
            // 
            C3.DataPropertyName = "C3";
            C3.HeaderText = "类型";
            C3.MinimumWidth = 120;
            C3.Name = "C3";
            C3.ReadOnly = true;
            C3.Width = 120;
            // 
            // C4
            // 
            C4.DataPropertyName = "C4";
            C4.HeaderText = "家庭住址";
            C4.MinimumWidth = 150;
            C4.Name = "C4";
            C4.ReadOnly = true;
            C4.Width = 150;
            // 
            // Column1
            // 
            Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            Column1.DataPropertyName = "LastCardTime";
            Column1.HeaderText = "最后打卡时间";
            Column1.MinimumWidth = 120;
            Column1.Name = "Column1";
            Column1.ReadOnly = true;
            // 
            // Column3
            // 
            Column3.DataPropertyName = "SysNO";
            Column3.HeaderText = "SysNO";
            Column3.Name = "Column3";
            Column3.ReadOnly = true;
            Column3.Visible = false;
            // 
            // lblQty
            // 
            lblQty.AutoSize = true;
            lblQty.Location = new System.Drawing.Point(613, 65);
            lblQty.Name = "lblQty";
            lblQty.Size = new System.Drawing.Size(23, 12);
            lblQty.TabIndex = 25;
            lblQty.Text = "0人";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(530, 65);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(77, 12);
            label7.TabIndex = 24;
            label7.Text = "查询结果：共";
            // 
            // btnQuery
            // 
            btnQuery.Location = new System.Drawing.Point(44, 54);
            btnQuery.Name = "btnQuery";
            btnQuery.Size = new System.Drawing.Size(69, 23);
            btnQuery.TabIndex = 22;
            btnQuery.Text = "查询";
            btnQuery.UseVisualStyleBackColor = true;
            btnQuery.Click += btnQuery_Click;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(9, 31);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(29, 12);
            label5.TabIndex = 20;
            label5.Text = "类别";
            // 
            // cmbUserType
            // 
            cmbUserType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbUserType.FormattingEnabled = true;
            cmbUserType.Location = new System.Drawing.Point(44, 28);
            cmbUserType.Name = "cmbUserType";
            cmbUserType.Size = new System.Drawing.Size(69, 20);
            cmbUserType.TabIndex = 19;
            cmbUserType.SelectedIndexChanged += cmbUserType_SelectedIndexChanged;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(btnDetail);
            groupBox1.Controls.Add(lblGroup);
            groupBox1.Controls.Add(cmbGroup);
            groupBox1.Controls.Add(groupBox2);
            groupBox1.Controls.Add(lblQty);
            groupBox1.Controls.Add(label7);
            groupBox1.Controls.Add(btnQuery);
            groupBox1.Controls.Add(label5);
            groupBox1.Controls.Add(cmbUserType);
            groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox1.Location = new System.Drawing.Point(0, 0);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(723, 85);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "查询条件";
            // 
            // btnDetail
            // 
            btnDetail.Location = new System.Drawing.Point(157, 54);
            btnDetail.Name = "btnDetail";
            btnDetail.Size = new System.Drawing.Size(69, 23);
            btnDetail.TabIndex = 29;
            btnDetail.Text = "打卡明细";
            btnDetail.UseVisualStyleBackColor = true;
            btnDetail.Click += button1_Click;
            // 
            // lblGroup
            // 
            lblGroup.AutoSize = true;
            lblGroup.Location = new System.Drawing.Point(122, 31);
            lblGroup.Name = "lblGroup";
            lblGroup.Size = new System.Drawing.Size(29, 12);
            lblGroup.TabIndex = 28;
            lblGroup.Text = "组别";
            // 
            // cmbGroup
            // 
            cmbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbGroup.FormattingEnabled = true;
            cmbGroup.Location = new System.Drawing.Point(157, 28);
            cmbGroup.Name = "cmbGroup";
            cmbGroup.Size = new System.Drawing.Size(108, 20);
            cmbGroup.TabIndex = 27;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(rbLeftGarden);
            groupBox2.Controls.Add(rbInGarden);
            groupBox2.Controls.Add(rbNotSign);
            groupBox2.Location = new System.Drawing.Point(297, 12);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(279, 44);
            groupBox2.TabIndex = 26;
            groupBox2.TabStop = false;
            // 
            // rbLeftGarden
            // 
            rbLeftGarden.AutoSize = true;
            rbLeftGarden.Location = new System.Drawing.Point(184, 20);
            rbLeftGarden.Name = "rbLeftGarden";
            rbLeftGarden.Size = new System.Drawing.Size(83, 16);
            rbLeftGarden.TabIndex = 2;
            rbLeftGarden.TabStop = true;
            rbLeftGarden.Text = "今日已离园";
            rbLeftGarden.UseVisualStyleBackColor = true;
            // 
            // rbInGarden
            // 
            rbInGarden.AutoSize = true;
            rbInGarden.Location = new System.Drawing.Point(95, 20);
            rbInGarden.Name = "rbInGarden";
            rbInGarden.Size = new System.Drawing.Size(83, 16);
            rbInGarden.TabIndex = 1;
            rbInGarden.TabStop = true;
            rbInGarden.Text = "今日已在园";
            rbInGarden.UseVisualStyleBackColor = true;
            // 
            // rbNotSign
            // 
            rbNotSign.AutoSize = true;
            rbNotSign.Location = new System.Drawing.Point(6, 20);
            rbNotSign.Name = "rbNotSign";
            rbNotSign.Size = new System.Drawing.Size(83, 16);
            rbNotSign.TabIndex = 0;
            rbNotSign.TabStop = true;
            rbNotSign.Text = "今日未入园";
            rbNotSign.UseVisualStyleBackColor = true;
            // 
            // frmCurrentInGardenStausQuery
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(723, 478);
            Controls.Add(dgvUser);
            Controls.Add(panel1);
            Name = "frmCurrentInGardenStausQuery";
            Text = "今日入园情况";
            Load += frmCurrentInGardenStausQuery_Load;
            ((System.ComponentModel.ISupportInitialize)dgvUser).EndInit();
            panel1.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn4;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn2;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn3;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbLeftGarden;
        private System.Windows.Forms.RadioButton rbInGarden;
        private System.Windows.Forms.RadioButton rbNotSign;
        private System.Windows.Forms.Label lblQty;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbUserType;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn13;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn8;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn11;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn14;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlOperation_con;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn6;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn7;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn10;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn9;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn5;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn12;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn15;
        public System.Windows.Forms.DataGridView dgvUser;
        private System.Windows.Forms.Label lblGroup;
        private System.Windows.Forms.ComboBox cmbGroup;
        private System.Windows.Forms.Button btnDetail;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn C1;
        private System.Windows.Forms.DataGridViewTextBoxColumn C2;
        private System.Windows.Forms.DataGridViewTextBoxColumn C3;
        private System.Windows.Forms.DataGridViewTextBoxColumn C4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
    }
}
