namespace DALDEFEN.ClientBiz.Attendance
{
    partial class frmMachineManagement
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pnlOperation = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.pnlDoor = new System.Windows.Forms.FlowLayoutPanel();
            this.btnQuery = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnMenu = new System.Windows.Forms.Button();
            this.btnConnect = new System.Windows.Forms.Button();
            this.btnDisconnect = new System.Windows.Forms.Button();
            this.btnSyncTime = new System.Windows.Forms.Button();
            this.btnClearPeople = new System.Windows.Forms.Button();
            this.btnUploadPeople = new System.Windows.Forms.Button();
            this.btnDownloadRecord = new System.Windows.Forms.Button();
            this.btnGetLog = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.cmbVoice = new System.Windows.Forms.ComboBox();
            this.btnVoice = new System.Windows.Forms.Button();
            this.btnSendResource = new System.Windows.Forms.Button();
            this.dgvMachine = new System.Windows.Forms.DataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMachine)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pnlOperation);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Height = 56;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Text = "门口机";
            this.pnlOperation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOperation.Name = "pnlOperation";
            this.pnlOperation.Controls.Add(this.btnQuery);
            this.pnlOperation.Controls.Add(this.btnAdd);
            this.pnlOperation.Controls.Add(this.btnEdit);
            this.pnlOperation.Controls.Add(this.btnDelete);
            this.pnlOperation.Controls.Add(this.btnMenu);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.pnlDoor);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Height = 56;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Text = "门口机操作（对所选门口机）";
            this.pnlDoor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDoor.Name = "pnlDoor";
            this.pnlDoor.Controls.Add(this.btnConnect);
            this.pnlDoor.Controls.Add(this.btnDisconnect);
            this.pnlDoor.Controls.Add(this.btnSyncTime);
            this.pnlDoor.Controls.Add(this.btnClearPeople);
            this.pnlDoor.Controls.Add(this.btnUploadPeople);
            this.pnlDoor.Controls.Add(this.btnDownloadRecord);
            this.pnlDoor.Controls.Add(this.btnGetLog);
            this.pnlDoor.Controls.Add(this.btnReset);
            this.pnlDoor.Controls.Add(this.cmbVoice);
            this.pnlDoor.Controls.Add(this.btnVoice);
            this.pnlDoor.Controls.Add(this.btnSendResource);
            // 
            // btnQuery
            // 
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 25);
            this.btnQuery.Text = "刷新";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 25);
            this.btnAdd.Text = "新增";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(75, 25);
            this.btnEdit.Text = "编辑";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 25);
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnMenu
            // 
            this.btnMenu.Name = "btnMenu";
            this.btnMenu.Size = new System.Drawing.Size(75, 25);
            this.btnMenu.Text = "食谱设置";
            this.btnMenu.UseVisualStyleBackColor = true;
            this.btnMenu.Click += new System.EventHandler(this.btnMenu_Click);
            // 
            // btnConnect
            // 
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(75, 25);
            this.btnConnect.Text = "连接";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // btnDisconnect
            // 
            this.btnDisconnect.Name = "btnDisconnect";
            this.btnDisconnect.Size = new System.Drawing.Size(75, 25);
            this.btnDisconnect.Text = "断开";
            this.btnDisconnect.UseVisualStyleBackColor = true;
            this.btnDisconnect.Click += new System.EventHandler(this.btnDisconnect_Click);
            // 
            // btnSyncTime
            // 
            this.btnSyncTime.Name = "btnSyncTime";
            this.btnSyncTime.Size = new System.Drawing.Size(75, 25);
            this.btnSyncTime.Text = "同步时间";
            this.btnSyncTime.UseVisualStyleBackColor = true;
            this.btnSyncTime.Click += new System.EventHandler(this.btnSyncTime_Click);
            // 
            // btnClearPeople
            // 
            this.btnClearPeople.Name = "btnClearPeople";
            this.btnClearPeople.Size = new System.Drawing.Size(75, 25);
            this.btnClearPeople.Text = "清除人员";
            this.btnClearPeople.UseVisualStyleBackColor = true;
            this.btnClearPeople.Click += new System.EventHandler(this.btnClearPeople_Click);
            // 
            // btnUploadPeople
            // 
            this.btnUploadPeople.Name = "btnUploadPeople";
            this.btnUploadPeople.Size = new System.Drawing.Size(75, 25);
            this.btnUploadPeople.Text = "上传人员";
            this.btnUploadPeople.UseVisualStyleBackColor = true;
            this.btnUploadPeople.Click += new System.EventHandler(this.btnUploadPeople_Click);
            // 
            // btnDownloadRecord
            // 
            this.btnDownloadRecord.Name = "btnDownloadRecord";
            this.btnDownloadRecord.Size = new System.Drawing.Size(75, 25);
            this.btnDownloadRecord.Text = "下载记录";
            this.btnDownloadRecord.UseVisualStyleBackColor = true;
            this.btnDownloadRecord.Click += new System.EventHandler(this.btnDownloadRecord_Click);
            // 
            // btnGetLog
            // 
            this.btnGetLog.Name = "btnGetLog";
            this.btnGetLog.Size = new System.Drawing.Size(75, 25);
            this.btnGetLog.Text = "读取日志";
            this.btnGetLog.UseVisualStyleBackColor = true;
            this.btnGetLog.Click += new System.EventHandler(this.btnGetLog_Click);
            // 
            // btnReset
            // 
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(75, 25);
            this.btnReset.Text = "重启";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // cmbVoice
            // 
            this.cmbVoice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVoice.Items.AddRange(new object[] { "固定语音", "实时语音" });
            this.cmbVoice.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.cmbVoice.Name = "cmbVoice";
            this.cmbVoice.Size = new System.Drawing.Size(80, 20);
            // 
            // btnVoice
            // 
            this.btnVoice.Name = "btnVoice";
            this.btnVoice.Size = new System.Drawing.Size(75, 25);
            this.btnVoice.Text = "设置语音";
            this.btnVoice.UseVisualStyleBackColor = true;
            this.btnVoice.Click += new System.EventHandler(this.btnVoice_Click);
            // 
            // btnSendResource
            // 
            this.btnSendResource.Name = "btnSendResource";
            this.btnSendResource.Size = new System.Drawing.Size(75, 25);
            this.btnSendResource.Text = "发送资源";
            this.btnSendResource.UseVisualStyleBackColor = true;
            this.btnSendResource.Click += new System.EventHandler(this.btnSendResource_Click);
            // 
            // dgvMachine
            // 
            this.dgvMachine.AutoGenerateColumns = false;
            this.dgvMachine.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvMachine.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colName, this.colType, this.colIP, this.colPort, this.colStatus });
            this.dgvMachine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMachine.Name = "dgvMachine";
            this.dgvMachine.ReadOnly = true;
            this.colName.DataPropertyName = "Name";
            this.colName.HeaderText = "名称";
            this.colName.Name = "colName";
            this.colType.DataPropertyName = "TypeName";
            this.colType.HeaderText = "类型";
            this.colType.Name = "colType";
            this.colIP.DataPropertyName = "IP";
            this.colIP.HeaderText = "IP地址";
            this.colIP.Name = "colIP";
            this.colPort.DataPropertyName = "Port";
            this.colPort.HeaderText = "端口";
            this.colPort.Name = "colPort";
            this.colStatus.DataPropertyName = "Status";
            this.colStatus.HeaderText = "状态";
            this.colStatus.Name = "colStatus";
            // 
            // frmMachineManagement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1020, 560);
            this.Controls.Add(this.dgvMachine);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "frmMachineManagement";
            this.Text = "门口机管理";
            this.Load += new System.EventHandler(this.frmMachineManagement_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMachine)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.FlowLayoutPanel pnlOperation;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.FlowLayoutPanel pnlDoor;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnMenu;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Button btnDisconnect;
        private System.Windows.Forms.Button btnSyncTime;
        private System.Windows.Forms.Button btnClearPeople;
        private System.Windows.Forms.Button btnUploadPeople;
        private System.Windows.Forms.Button btnDownloadRecord;
        private System.Windows.Forms.Button btnGetLog;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.ComboBox cmbVoice;
        private System.Windows.Forms.Button btnVoice;
        private System.Windows.Forms.Button btnSendResource;
        private System.Windows.Forms.DataGridView dgvMachine;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIP;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPort;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
    }
}
