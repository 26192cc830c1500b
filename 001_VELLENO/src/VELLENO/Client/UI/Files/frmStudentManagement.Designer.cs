namespace VELLENO.Client.UI.Files
{
    partial class frmStudentManagement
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnEdit = new System.Windows.Forms.Button();
            this.dataGridViewColumn11 = new System.Windows.Forms.DataGridViewColumn();
            this.dataGridViewColumn12 = new System.Windows.Forms.DataGridViewColumn();
            this.dataGridViewColumn13 = new System.Windows.Forms.DataGridViewColumn();
            this.dataGridViewColumn14 = new System.Windows.Forms.DataGridViewColumn();
            this.dataGridViewColumn10 = new System.Windows.Forms.DataGridViewColumn();
            this.dataGridViewColumn9 = new System.Windows.Forms.DataGridViewColumn();
            this.dataGridViewColumn5 = new System.Windows.Forms.DataGridViewColumn();
            this.dataGridViewColumn6 = new System.Windows.Forms.DataGridViewColumn();
            this.dataGridViewColumn7 = new System.Windows.Forms.DataGridViewColumn();
            this.dataGridViewColumn8 = new System.Windows.Forms.DataGridViewColumn();
            this.dataGridViewColumn15 = new System.Windows.Forms.DataGridViewColumn();
            this.dgvStudent = new System.Windows.Forms.DataGridView();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewColumn4 = new System.Windows.Forms.DataGridViewColumn();
            this.dataGridViewColumn3 = new System.Windows.Forms.DataGridViewColumn();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbStudentType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbGender = new System.Windows.Forms.ComboBox();
            this.dataGridViewColumn2 = new System.Windows.Forms.DataGridViewColumn();
            this.lblQty = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btnQuery = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbClass = new System.Windows.Forms.ComboBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnExcel = new System.Windows.Forms.Button();
            this.dataGridViewColumn1 = new System.Windows.Forms.DataGridViewColumn();
            this.btnAddNew = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnImport2 = new System.Windows.Forms.Button();
            this.btn_add_quick = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnCRStudentList = new System.Windows.Forms.Button();
            this.btnCRStudentSUM = new System.Windows.Forms.Button();
            this.btnCRStudentSingle = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbHasRelationship = new System.Windows.Forms.ComboBox();
            this.txtStudentID = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.tvGrade = new System.Windows.Forms.TreeView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStudent)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(10, 46);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(97, 23);
            this.btnEdit.TabIndex = 17;
            this.btnEdit.Text = "编辑";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // dataGridViewColumn11
            // 
            this.dataGridViewColumn11.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewColumn11.HeaderText = "";
            this.dataGridViewColumn11.Name = "dataGridViewColumn11";
            // 
            // dataGridViewColumn12
            // 
            this.dataGridViewColumn12.Name = "dataGridViewColumn12";
            // 
            // dataGridViewColumn13
            // 
            this.dataGridViewColumn13.Name = "dataGridViewColumn13";
            // 
            // dataGridViewColumn14
            // 
            this.dataGridViewColumn14.Name = "dataGridViewColumn14";
            // 
            // dataGridViewColumn10
            // 
            this.dataGridViewColumn10.DataPropertyName = "SysNO";
            this.dataGridViewColumn10.HeaderText = "SysNO";
            this.dataGridViewColumn10.Name = "dataGridViewColumn10";
            this.dataGridViewColumn10.Visible = false;
            // 
            // dataGridViewColumn9
            // 
            this.dataGridViewColumn9.DataPropertyName = "HasRelation";
            this.dataGridViewColumn9.HeaderText = "已关联家长";
            this.dataGridViewColumn9.Name = "dataGridViewColumn9";
            // 
            // dataGridViewColumn5
            // 
            this.dataGridViewColumn5.DataPropertyName = "Type";
            this.dataGridViewColumn5.HeaderText = "类型";
            this.dataGridViewColumn5.Name = "dataGridViewColumn5";
            // 
            // dataGridViewColumn6
            // 
            this.dataGridViewColumn6.DataPropertyName = "Birthday";
            this.dataGridViewColumn6.HeaderText = "生日";
            this.dataGridViewColumn6.Name = "dataGridViewColumn6";
            // 
            // dataGridViewColumn7
            // 
            this.dataGridViewColumn7.DataPropertyName = "InDate";
            this.dataGridViewColumn7.HeaderText = "入园日期";
            this.dataGridViewColumn7.Name = "dataGridViewColumn7";
            // 
            // dataGridViewColumn8
            // 
            this.dataGridViewColumn8.DataPropertyName = "Address";
            this.dataGridViewColumn8.HeaderText = "家庭住址";
            this.dataGridViewColumn8.Name = "dataGridViewColumn8";
            // 
            // dataGridViewColumn15
            // 
            this.dataGridViewColumn15.Name = "dataGridViewColumn15";
            // 
            // dgvStudent
            // 
            this.dgvStudent.AllowUserToAddRows = false;
            this.dgvStudent.AllowUserToDeleteRows = false;
            this.dgvStudent.AllowUserToResizeColumns = false;
            this.dgvStudent.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            this.dgvStudent.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvStudent.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvStudent.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column1,
            this.Column9,
            this.Column8,
            this.Column20,
            this.Column3,
            this.Column2});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvStudent.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvStudent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvStudent.Location = new System.Drawing.Point(219, 133);
            this.dgvStudent.MultiSelect = false;
            this.dgvStudent.Name = "dgvStudent";
            this.dgvStudent.RowHeadersVisible = false;
            this.dgvStudent.RowTemplate.Height = 23;
            this.dgvStudent.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvStudent.Size = new System.Drawing.Size(767, 415);
            this.dgvStudent.TabIndex = 7;
            this.dgvStudent.VirtualMode = true;
            this.dgvStudent.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvStudent_CellDoubleClick);
            this.dgvStudent.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dgvStudent_RowPrePaint);
            this.dgvStudent.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvStudent_KeyDown);
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "Name";
            this.Column5.HeaderText = "姓名";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "Gender";
            this.Column6.HeaderText = "性别";
            this.Column6.MinimumWidth = 60;
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 60;
            // 
            // Column7
            // 
            this.Column7.DataPropertyName = "StudentID";
            this.Column7.HeaderText = "学号";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "ClassName";
            this.Column1.HeaderText = "班级";
            this.Column1.MinimumWidth = 130;
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 130;
            // 
            // Column9
            // 
            this.Column9.DataPropertyName = "Birthday";
            this.Column9.HeaderText = "生日";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            // 
            // Column8
            // 
            this.Column8.DataPropertyName = "student_type";
            this.Column8.HeaderText = "类型";
            this.Column8.MinimumWidth = 70;
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Width = 70;
            // 
            // Column20
            // 
            this.Column20.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column20.DataPropertyName = "RelativeName";
            this.Column20.HeaderText = "家长";
            this.Column20.Name = "Column20";
            this.Column20.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "id";
            this.Column3.HeaderText = "id";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Visible = false;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "child_id";
            this.Column2.HeaderText = "child_id";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Visible = false;
            // 
            // dataGridViewColumn4
            // 
            this.dataGridViewColumn4.DataPropertyName = "ClassName";
            this.dataGridViewColumn4.HeaderText = "班级";
            this.dataGridViewColumn4.Name = "dataGridViewColumn4";
            // 
            // dataGridViewColumn3
            // 
            this.dataGridViewColumn3.DataPropertyName = "ID";
            this.dataGridViewColumn3.HeaderText = "学号";
            this.dataGridViewColumn3.Name = "dataGridViewColumn3";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(220, 49);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 20;
            this.label5.Text = "学生类型";
            // 
            // cmbStudentType
            // 
            this.cmbStudentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStudentType.FormattingEnabled = true;
            this.cmbStudentType.Location = new System.Drawing.Point(279, 45);
            this.cmbStudentType.Name = "cmbStudentType";
            this.cmbStudentType.Size = new System.Drawing.Size(139, 20);
            this.cmbStudentType.TabIndex = 19;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 49);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 18;
            this.label3.Text = "性    别";
            // 
            // cmbGender
            // 
            this.cmbGender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGender.FormattingEnabled = true;
            this.cmbGender.Location = new System.Drawing.Point(68, 45);
            this.cmbGender.Name = "cmbGender";
            this.cmbGender.Size = new System.Drawing.Size(139, 20);
            this.cmbGender.TabIndex = 17;
            // 
            // dataGridViewColumn2
            // 
            this.dataGridViewColumn2.DataPropertyName = "Sex";
            this.dataGridViewColumn2.HeaderText = "性别";
            this.dataGridViewColumn2.Name = "dataGridViewColumn2";
            // 
            // lblQty
            // 
            this.lblQty.AutoSize = true;
            this.lblQty.Location = new System.Drawing.Point(599, 80);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(23, 12);
            this.lblQty.TabIndex = 25;
            this.lblQty.Text = "0人";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(492, 80);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(101, 12);
            this.label7.TabIndex = 24;
            this.label7.Text = "查询结果：学生共";
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(68, 75);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(139, 23);
            this.btnQuery.TabIndex = 22;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(438, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 16;
            this.label2.Text = "班    级";
            // 
            // cmbClass
            // 
            this.cmbClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClass.FormattingEnabled = true;
            this.cmbClass.Location = new System.Drawing.Point(497, 18);
            this.cmbClass.Name = "cmbClass";
            this.cmbClass.Size = new System.Drawing.Size(139, 20);
            this.cmbClass.TabIndex = 15;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(119, 46);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(97, 23);
            this.btnDelete.TabIndex = 19;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(220, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 14;
            this.label1.Text = "学    号";
            // 
            // btnExcel
            // 
            this.btnExcel.Location = new System.Drawing.Point(119, 104);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(97, 23);
            this.btnExcel.TabIndex = 18;
            this.btnExcel.Text = "导出到Excel";
            this.btnExcel.UseVisualStyleBackColor = true;
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // dataGridViewColumn1
            // 
            this.dataGridViewColumn1.DataPropertyName = "Name";
            this.dataGridViewColumn1.HeaderText = "姓名";
            this.dataGridViewColumn1.Name = "dataGridViewColumn1";
            // 
            // btnAddNew
            // 
            this.btnAddNew.Location = new System.Drawing.Point(10, 17);
            this.btnAddNew.Name = "btnAddNew";
            this.btnAddNew.Size = new System.Drawing.Size(97, 23);
            this.btnAddNew.TabIndex = 16;
            this.btnAddNew.Text = "新增";
            this.btnAddNew.UseVisualStyleBackColor = true;
            this.btnAddNew.Click += new System.EventHandler(this.btnAddNew_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnImport2);
            this.groupBox2.Controls.Add(this.btn_add_quick);
            this.groupBox2.Controls.Add(this.button1);
            this.groupBox2.Controls.Add(this.btnImport);
            this.groupBox2.Controls.Add(this.btnExcel);
            this.groupBox2.Controls.Add(this.btnDelete);
            this.groupBox2.Controls.Add(this.btnEdit);
            this.groupBox2.Controls.Add(this.btnAddNew);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(646, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(222, 133);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // btnImport2
            // 
            this.btnImport2.Location = new System.Drawing.Point(10, 75);
            this.btnImport2.Name = "btnImport2";
            this.btnImport2.Size = new System.Drawing.Size(97, 23);
            this.btnImport2.TabIndex = 23;
            this.btnImport2.Text = "快捷导入";
            this.btnImport2.UseVisualStyleBackColor = true;
            this.btnImport2.Click += new System.EventHandler(this.btnImport2_Click);
            // 
            // btn_add_quick
            // 
            this.btn_add_quick.Location = new System.Drawing.Point(119, 17);
            this.btn_add_quick.Name = "btn_add_quick";
            this.btn_add_quick.Size = new System.Drawing.Size(97, 23);
            this.btn_add_quick.TabIndex = 22;
            this.btn_add_quick.Text = "快速新增";
            this.btn_add_quick.UseVisualStyleBackColor = true;
            this.btn_add_quick.Click += new System.EventHandler(this.btn_add_quick_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(119, 75);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(97, 23);
            this.button1.TabIndex = 21;
            this.button1.Text = "批量删除";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(10, 104);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(97, 23);
            this.btnImport.TabIndex = 20;
            this.btnImport.Text = "从Excel导入";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(986, 133);
            this.panel1.TabIndex = 6;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnCRStudentList);
            this.groupBox3.Controls.Add(this.btnCRStudentSUM);
            this.groupBox3.Controls.Add(this.btnCRStudentSingle);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupBox3.Location = new System.Drawing.Point(868, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(118, 133);
            this.groupBox3.TabIndex = 20;
            this.groupBox3.TabStop = false;
            // 
            // btnCRStudentList
            // 
            this.btnCRStudentList.Location = new System.Drawing.Point(9, 46);
            this.btnCRStudentList.Name = "btnCRStudentList";
            this.btnCRStudentList.Size = new System.Drawing.Size(97, 23);
            this.btnCRStudentList.TabIndex = 19;
            this.btnCRStudentList.Text = "批量单人报表";
            this.btnCRStudentList.UseVisualStyleBackColor = true;
            this.btnCRStudentList.Click += new System.EventHandler(this.btnCRStudentList_Click);
            // 
            // btnCRStudentSUM
            // 
            this.btnCRStudentSUM.Location = new System.Drawing.Point(9, 75);
            this.btnCRStudentSUM.Name = "btnCRStudentSUM";
            this.btnCRStudentSUM.Size = new System.Drawing.Size(97, 23);
            this.btnCRStudentSUM.TabIndex = 17;
            this.btnCRStudentSUM.Text = "汇总报表";
            this.btnCRStudentSUM.UseVisualStyleBackColor = true;
            this.btnCRStudentSUM.Click += new System.EventHandler(this.btnCRStudentSUM_Click);
            // 
            // btnCRStudentSingle
            // 
            this.btnCRStudentSingle.Location = new System.Drawing.Point(9, 17);
            this.btnCRStudentSingle.Name = "btnCRStudentSingle";
            this.btnCRStudentSingle.Size = new System.Drawing.Size(97, 23);
            this.btnCRStudentSingle.TabIndex = 16;
            this.btnCRStudentSingle.Text = "单人报表";
            this.btnCRStudentSingle.UseVisualStyleBackColor = true;
            this.btnCRStudentSingle.Click += new System.EventHandler(this.btnCRStudentSingle_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.cmbHasRelationship);
            this.groupBox1.Controls.Add(this.lblQty);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.btnQuery);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cmbStudentType);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cmbGender);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cmbClass);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtStudentID);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtName);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(646, 133);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "查询条件";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(438, 49);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 38;
            this.label6.Text = "关    联";
            // 
            // cmbHasRelationship
            // 
            this.cmbHasRelationship.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHasRelationship.FormattingEnabled = true;
            this.cmbHasRelationship.Location = new System.Drawing.Point(497, 45);
            this.cmbHasRelationship.Name = "cmbHasRelationship";
            this.cmbHasRelationship.Size = new System.Drawing.Size(139, 20);
            this.cmbHasRelationship.TabIndex = 37;
            // 
            // txtStudentID
            // 
            this.txtStudentID.Location = new System.Drawing.Point(279, 17);
            this.txtStudentID.Name = "txtStudentID";
            this.txtStudentID.Size = new System.Drawing.Size(139, 21);
            this.txtStudentID.TabIndex = 13;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 12;
            this.label4.Text = "姓    名";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(68, 17);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(139, 21);
            this.txtName.TabIndex = 11;
            // 
            // tvGrade
            // 
            this.tvGrade.Dock = System.Windows.Forms.DockStyle.Left;
            this.tvGrade.Location = new System.Drawing.Point(0, 133);
            this.tvGrade.Name = "tvGrade";
            this.tvGrade.Size = new System.Drawing.Size(219, 415);
            this.tvGrade.TabIndex = 8;
            this.tvGrade.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvGrade_AfterSelect);
            // 
            // frmStudentManagement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(986, 548);
            this.Controls.Add(this.dgvStudent);
            this.Controls.Add(this.tvGrade);
            this.Controls.Add(this.panel1);
            this.Name = "frmStudentManagement";
            this.Text = "学生档案管理";
            this.Load += new System.EventHandler(this.frmStudentManagement_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvStudent)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn11;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn12;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn13;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn14;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn10;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn9;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn5;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn6;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn7;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn8;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn15;
        public System.Windows.Forms.DataGridView dgvStudent;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn4;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbStudentType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbGender;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn2;
        private System.Windows.Forms.Label lblQty;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbClass;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnExcel;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn1;
        private System.Windows.Forms.Button btnAddNew;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtStudentID;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.TreeView tvGrade;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnCRStudentSUM;
        private System.Windows.Forms.Button btnCRStudentSingle;
        private System.Windows.Forms.Button btnCRStudentList;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbHasRelationship;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column20;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btn_add_quick;
        private System.Windows.Forms.Button btnImport2;
    }
}
