namespace VELLENO.Client.UI.Financial
{
    public partial class frmReceipt_And_Print : VELLENO.Common.CommonForm.BaseForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region "变量"

        private string OldValue = string.Empty;
        private string OldCount = string.Empty;
        private string CurrentReceiptSysNO = string.Empty;
        private VELLENO.Interfaces.Persistence.FinancialReceipt CurrentReceipt = null;

        #endregion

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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbClass = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbStudent = new System.Windows.Forms.ComboBox();
            this.dgvReceipt = new System.Windows.Forms.DataGridView();
            this.ProjectName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProjectValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProjectCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProjectSUMValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProjectReason = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProjectSysNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblQty = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnRight = new System.Windows.Forms.Button();
            this.btnLeft = new System.Windows.Forms.Button();
            this.lblSerialNumber = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.mnuItem = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuItem_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.btnSave = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbPayType = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReceipt)).BeginInit();
            this.mnuItem.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(33, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 18;
            this.label2.Text = "班级";
            // 
            // cmbClass
            // 
            this.cmbClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClass.FormattingEnabled = true;
            this.cmbClass.Location = new System.Drawing.Point(68, 12);
            this.cmbClass.Name = "cmbClass";
            this.cmbClass.Size = new System.Drawing.Size(139, 20);
            this.cmbClass.TabIndex = 17;
            this.cmbClass.SelectedIndexChanged += new System.EventHandler(this.cmbClass_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(222, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 20;
            this.label1.Text = "学生";
            // 
            // cmbStudent
            // 
            this.cmbStudent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStudent.FormattingEnabled = true;
            this.cmbStudent.Location = new System.Drawing.Point(257, 12);
            this.cmbStudent.Name = "cmbStudent";
            this.cmbStudent.Size = new System.Drawing.Size(139, 20);
            this.cmbStudent.TabIndex = 19;
            // 
            // dgvReceipt
            // 
            this.dgvReceipt.AllowUserToDeleteRows = false;
            this.dgvReceipt.AllowUserToResizeColumns = false;
            this.dgvReceipt.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            this.dgvReceipt.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvReceipt.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvReceipt.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ProjectName,
            this.ProjectValue,
            this.ProjectCount,
            this.ProjectSUMValue,
            this.ProjectReason,
            this.ProjectSysNO});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvReceipt.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvReceipt.Location = new System.Drawing.Point(28, 54);
            this.dgvReceipt.MultiSelect = false;
            this.dgvReceipt.Name = "dgvReceipt";
            this.dgvReceipt.RowHeadersVisible = false;
            this.dgvReceipt.RowTemplate.Height = 23;
            this.dgvReceipt.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvReceipt.Size = new System.Drawing.Size(547, 375);
            this.dgvReceipt.TabIndex = 23;
            this.dgvReceipt.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvReceipt_CellMouseDown);
            this.dgvReceipt.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvReceipt_CellEndEdit);
            this.dgvReceipt.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvReceipt_CellEnter);
            // 
            // ProjectName
            // 
            this.ProjectName.DataPropertyName = "Name";
            this.ProjectName.HeaderText = "收费项目";
            this.ProjectName.Name = "ProjectName";
            // 
            // ProjectValue
            // 
            this.ProjectValue.DataPropertyName = "Value";
            this.ProjectValue.HeaderText = "单价";
            this.ProjectValue.MinimumWidth = 100;
            this.ProjectValue.Name = "ProjectValue";
            // 
            // ProjectCount
            // 
            this.ProjectCount.HeaderText = "次数";
            this.ProjectCount.Name = "ProjectCount";
            this.ProjectCount.Width = 60;
            // 
            // ProjectSUMValue
            // 
            this.ProjectSUMValue.DataPropertyName = "SUMValue";
            this.ProjectSUMValue.HeaderText = "总价";
            this.ProjectSUMValue.Name = "ProjectSUMValue";
            this.ProjectSUMValue.ReadOnly = true;
            // 
            // ProjectReason
            // 
            this.ProjectReason.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ProjectReason.DataPropertyName = "Reason";
            this.ProjectReason.HeaderText = "备注";
            this.ProjectReason.Name = "ProjectReason";
            this.ProjectReason.ReadOnly = true;
            // 
            // ProjectSysNO
            // 
            this.ProjectSysNO.HeaderText = "ProjectSysNO";
            this.ProjectSysNO.Name = "ProjectSysNO";
            this.ProjectSysNO.ReadOnly = true;
            this.ProjectSysNO.Visible = false;
            // 
            // lblQty
            // 
            this.lblQty.AutoSize = true;
            this.lblQty.Location = new System.Drawing.Point(503, 434);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(47, 12);
            this.lblQty.TabIndex = 27;
            this.lblQty.Text = "￥ 0.00";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(444, 434);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 26;
            this.label7.Text = "总价共：";
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(311, 463);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 28;
            this.btnPrint.Text = "打印";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnRight
            // 
            this.btnRight.Enabled = false;
            this.btnRight.Location = new System.Drawing.Point(485, 463);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(75, 23);
            this.btnRight.TabIndex = 29;
            this.btnRight.Text = ">";
            this.btnRight.UseVisualStyleBackColor = true;
            this.btnRight.Click += new System.EventHandler(this.btnRight_Click);
            // 
            // btnLeft
            // 
            this.btnLeft.Location = new System.Drawing.Point(44, 463);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new System.Drawing.Size(75, 23);
            this.btnLeft.TabIndex = 30;
            this.btnLeft.Text = "<";
            this.btnLeft.UseVisualStyleBackColor = true;
            this.btnLeft.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // lblSerialNumber
            // 
            this.lblSerialNumber.AutoSize = true;
            this.lblSerialNumber.Location = new System.Drawing.Point(101, 434);
            this.lblSerialNumber.Name = "lblSerialNumber";
            this.lblSerialNumber.Size = new System.Drawing.Size(11, 12);
            this.lblSerialNumber.TabIndex = 32;
            this.lblSerialNumber.Text = "-";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(42, 434);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 31;
            this.label5.Text = "流水号：";
            // 
            // mnuItem
            // 
            this.mnuItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItem_Delete});
            this.mnuItem.Name = "mnuItem";
            this.mnuItem.Size = new System.Drawing.Size(113, 26);
            // 
            // mnuItem_Delete
            // 
            this.mnuItem_Delete.Name = "mnuItem_Delete";
            this.mnuItem_Delete.Size = new System.Drawing.Size(112, 22);
            this.mnuItem_Delete.Text = "删除行";
            this.mnuItem_Delete.Click += new System.EventHandler(this.mnuItem_Delete_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(204, 463);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 33;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(204, 434);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 35;
            this.label4.Text = "付款方式：";
            // 
            // cmbPayType
            // 
            this.cmbPayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPayType.FormattingEnabled = true;
            this.cmbPayType.Location = new System.Drawing.Point(270, 430);
            this.cmbPayType.Name = "cmbPayType";
            this.cmbPayType.Size = new System.Drawing.Size(139, 20);
            this.cmbPayType.TabIndex = 34;
            // 
            // frmReceipt_And_Print
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(603, 497);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbPayType);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblSerialNumber);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnLeft);
            this.Controls.Add(this.btnRight);
            this.Controls.Add(this.lblQty);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.dgvReceipt);
            this.Controls.Add(this.cmbStudent);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbClass);
            this.Controls.Add(this.label2);
            this.Name = "frmReceipt_And_Print";
            this.Text = "收费打单";
            this.Load += new System.EventHandler(this.frmReceipt_And_Print_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvReceipt)).EndInit();
            this.mnuItem.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbClass;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbStudent;
        public System.Windows.Forms.DataGridView dgvReceipt;
        private System.Windows.Forms.Label lblQty;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnRight;
        private System.Windows.Forms.Button btnLeft;
        private System.Windows.Forms.Label lblSerialNumber;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ContextMenuStrip mnuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_Delete;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProjectName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProjectValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProjectCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProjectSUMValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProjectReason;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProjectSysNO;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbPayType;
    }
}
