namespace DALDEFEN.ClientBiz.Attendance
{
    partial class frmRealTime2
    {
        private System.ComponentModel.IContainer components = null;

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
            this.dgvRealTime = new System.Windows.Forms.DataGridView();
            this.colRecordTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCardNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHolderName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRelationship = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStudentName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colClassName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInOut = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlPhoto = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.picSnapshot = new System.Windows.Forms.PictureBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.picPhoto = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRealTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSnapshot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPhoto)).BeginInit();
            this.pnlPhoto.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvRealTime
            // 
            this.dgvRealTime.AutoGenerateColumns = false;
            this.dgvRealTime.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvRealTime.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colRecordTime, this.colCardNumber, this.colHolderName, this.colRelationship, this.colStudentName, this.colClassName, this.colInOut });
            this.dgvRealTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRealTime.Name = "dgvRealTime";
            this.dgvRealTime.ReadOnly = true;
            this.dgvRealTime.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRealTime_CellClick);
            this.colRecordTime.DataPropertyName = "RecordTime";
            this.colRecordTime.FillWeight = 160F;
            this.colRecordTime.HeaderText = "刷卡时间";
            this.colRecordTime.Name = "colRecordTime";
            this.colCardNumber.DataPropertyName = "CardNumber";
            this.colCardNumber.HeaderText = "卡号";
            this.colCardNumber.Name = "colCardNumber";
            this.colHolderName.DataPropertyName = "HolderName";
            this.colHolderName.HeaderText = "刷卡人";
            this.colHolderName.Name = "colHolderName";
            this.colRelationship.DataPropertyName = "Relationship";
            this.colRelationship.HeaderText = "关系";
            this.colRelationship.Name = "colRelationship";
            this.colStudentName.DataPropertyName = "StudentName";
            this.colStudentName.HeaderText = "学生";
            this.colStudentName.Name = "colStudentName";
            this.colClassName.DataPropertyName = "ClassName";
            this.colClassName.HeaderText = "班级";
            this.colClassName.Name = "colClassName";
            this.colInOut.DataPropertyName = "InOut";
            this.colInOut.HeaderText = "出入";
            this.colInOut.Name = "colInOut";
            // 
            // pnlPhoto
            // 
            this.pnlPhoto.Controls.Add(this.groupBox2);
            this.pnlPhoto.Controls.Add(this.groupBox1);
            this.pnlPhoto.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlPhoto.Name = "pnlPhoto";
            this.pnlPhoto.Width = 340;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.picSnapshot);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Height = 280;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Text = "实时照片";
            this.picSnapshot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picSnapshot.Name = "picSnapshot";
            this.picSnapshot.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.picPhoto);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Text = "原始照片";
            this.picPhoto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picPhoto.Name = "picPhoto";
            this.picPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // frmRealTime2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 580);
            this.Controls.Add(this.dgvRealTime);
            this.Controls.Add(this.pnlPhoto);
            this.Name = "frmRealTime2";
            this.Text = "实时刷卡";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmRealTime2_FormClosed);
            this.Load += new System.EventHandler(this.frmRealTime2_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRealTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSnapshot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPhoto)).EndInit();
            this.pnlPhoto.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgvRealTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRecordTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCardNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHolderName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRelationship;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStudentName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colClassName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInOut;
        private System.Windows.Forms.Panel pnlPhoto;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.PictureBox picSnapshot;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.PictureBox picPhoto;
    }
}
