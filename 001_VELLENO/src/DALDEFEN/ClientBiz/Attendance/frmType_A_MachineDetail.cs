/*
 * Shows a WinForms dialog that creates or edits a hardware record with machine_type 1. The
 * two-argument constructor stores an add flag and an optional existing record. On Load the form
 * fills the camera drop-down first. It then either copies the record into the fields for editing
 * or sets add-mode captions and a default port. The confirm button, or Enter in the IP box, checks
 * the IP, builds a fresh hardware object from the fields and passes it to
 * HardwareManager_bs.Insert or Update, then closes with DialogResult.OK.
 */
using VELLENO.Common;
using VELLENO.Common.CommonForm;
using Interface.Persistence;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DALDEFEN.ClientBiz.Attendance
{
    /// <summary>
    /// 新增/编辑A类型门口机
    /// </summary>
    public class frmType_A_MachineDetail : BaseForm
    {
        private Label label5;
        private TextBox txtPort;
        private Label label6;
        private Label label1;
        private TextBox txtIP;
        private Label label4;
        private GroupBox groupBox1;
        private TextBox txtName;
        private Label label3;
        private Button btnAddNew;
        private ComboBox cmbChannel1;
        private Label label2;

        private IContainer components = null;

        /// <summary>
        /// 是否增加，非修改
        /// </summary>
        private bool IsAdd = true;
        /// <summary>
        /// 修改时的对象字段
        /// </summary>
        private hardware machine = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label5 = new Label();
            this.txtPort = new TextBox();
            this.label6 = new Label();
            this.label1 = new Label();
            this.txtIP = new TextBox();
            this.label4 = new Label();
            this.groupBox1 = new GroupBox();
            this.cmbChannel1 = new ComboBox();
            this.label2 = new Label();
            this.txtName = new TextBox();
            this.label3 = new Label();
            this.btnAddNew = new Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(232, 69);
            this.label5.Name = "label5";
            this.label5.Size = new Size(11, 12);
            this.label5.TabIndex = 54;
            this.label5.Text = "*";
            // 
            // txtPort
            // 
            this.txtPort.Location = new Point(105, 66);
            this.txtPort.Name = "txtPort";
            this.txtPort.ReadOnly = true;
            this.txtPort.Size = new Size(121, 21);
            this.txtPort.TabIndex = 52;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(22, 69);
            this.label6.Name = "label6";
            this.label6.Size = new Size(77, 12);
            this.label6.TabIndex = 53;
            this.label6.Text = "接送机端口号";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(232, 42);
            this.label1.Name = "label1";
            this.label1.Size = new Size(11, 12);
            this.label1.TabIndex = 51;
            this.label1.Text = "*";
            // 
            // txtIP
            // 
            this.txtIP.Location = new Point(105, 39);
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new Size(121, 21);
            this.txtIP.TabIndex = 49;
            this.txtIP.KeyDown += new KeyEventHandler(this.txtIP_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(22, 42);
            this.label4.Name = "label4";
            this.label4.Size = new Size(77, 12);
            this.label4.TabIndex = 50;
            this.label4.Text = "接送机IP地址";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbChannel1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtPort);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtIP);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtName);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Location = new Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(260, 129);
            this.groupBox1.TabIndex = 49;
            this.groupBox1.TabStop = false;
            // 
            // cmbChannel1
            // 
            this.cmbChannel1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbChannel1.FormattingEnabled = true;
            this.cmbChannel1.Location = new Point(105, 92);
            this.cmbChannel1.Name = "cmbChannel1";
            this.cmbChannel1.Size = new Size(121, 20);
            this.cmbChannel1.TabIndex = 71;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(22, 96);
            this.label2.Name = "label2";
            this.label2.Size = new Size(41, 12);
            this.label2.TabIndex = 70;
            this.label2.Text = "摄像头";
            // 
            // txtName
            // 
            this.txtName.Location = new Point(105, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(121, 21);
            this.txtName.TabIndex = 0;
            this.txtName.KeyDown += new KeyEventHandler(this.txtName_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(22, 15);
            this.label3.Name = "label3";
            this.label3.Size = new Size(65, 12);
            this.label3.TabIndex = 47;
            this.label3.Text = "接送机名称";
            // 
            // btnAddNew
            // 
            this.btnAddNew.Location = new Point(85, 138);
            this.btnAddNew.Name = "btnAddNew";
            this.btnAddNew.Size = new Size(83, 23);
            this.btnAddNew.TabIndex = 50;
            this.btnAddNew.Text = "确认";
            this.btnAddNew.UseVisualStyleBackColor = true;
            this.btnAddNew.Click += new EventHandler(this.btnAddNew_Click);
            // 
            // frmType_A_MachineDetail
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(260, 170);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnAddNew);
            this.Name = "frmType_A_MachineDetail";
            this.Text = "AG型门口机设置";
            this.Load += new EventHandler(this.frmType_A_MachineDetail_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// With no arguments IsAdd stays true and machine stays null, so the form opens in add
        /// mode.
        /// </summary>
        public frmType_A_MachineDetail()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 新增/编辑AG型机
        /// </summary>
        /// <param name="IsAdd">是否新增</param>
        /// <param name="h">编辑时的AG型机对象</param>
        public frmType_A_MachineDetail(bool IsAdd, hardware h)
        {
            InitializeComponent();
            this.IsAdd = IsAdd;
            this.machine = h;
        }

        /// <summary>
        /// 修改赋值方法
        /// </summary>
        /// <param name="h"></param>
        private void SetInfoWhenEdit(hardware h)
        {
            txtName.Text = h.name;
            txtIP.Text = h.ip;
            txtPort.Text = h.port.ToString();

            // A zero or negative camera id leaves the combo on row 0, the no-camera row that
            // InitChannel selected, and a later save stores -1 again.
            if (h.channel_1_camera > 0)
            {
                cmbChannel1.SelectedValue = (long)h.channel_1_camera;
            }
        }

        private void frmType_A_MachineDetail_Load(object sender, EventArgs e)
        {
            // Runs first because SetInfoWhenEdit can only select a camera once the combo has its
            // data source.
            this.InitChannel();
            if (!IsAdd)
            {
                if (machine != null)
                {
                    this.SetInfoWhenEdit(machine);
                    this.Text = "编辑AG型门口机";
                    btnAddNew.Text = "确认修改";
                }
                else
                {
                    MsgManager.Error("错误的AG型机数据");
                    // Edit mode without a record cannot fill the fields, so the form closes during
                    // Load.
                    this.Close();
                }
            }
            else
            {
                this.Text = "新增AG型门口机";
                btnAddNew.Text = "添加";
                // txtPort is read-only, so this default is the port every new record gets, while
                // edit mode keeps the stored port.
                txtPort.Text = "3423";
            }
        }

        #region 摄像头相关方法

        /// <summary>
        /// 初始化摄像头绑定
        /// </summary>
        private void InitChannel()
        {
            try
            {
                DataTable tb = new DataTable();
                tb.Columns.Add("ChannelNO", typeof(string));
                tb.Columns.Add("ChannelText", typeof(string));
                // Row 0 means no camera. The save handler reads a camera only when SelectedIndex > 0
                // and otherwise stores -1.
                tb.Rows.Add("-1", "-=不选择=-");

                // Each camera row uses the camera id as its value and the name of the camera's
                // linked hardware as its text.
                List<camera> Channels = CameraManager_bs.Get_List();
                foreach (var info in Channels)
                {
                    tb.Rows.Add(info.id, info.hardware.name);
                }

                cmbChannel1.DataSource = tb;
                cmbChannel1.DisplayMember = "ChannelText";
                cmbChannel1.ValueMember = "ChannelNO";
                cmbChannel1.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        #endregion

        private void btnAddNew_Click(object sender, EventArgs e)
        {
            try
            {
                long id = 0;
                string _name = this.txtName.Text.Trim();
                string _ip = this.txtIP.Text.Trim();
                // The port is parsed before any check, and a non-numeric text throws into the
                // catch below, which reports it and keeps the dialog open.
                long _port = long.Parse(txtPort.Text.Trim());

                if (this.machine != null)
                {
                    // Only edit mode uses this id; in add mode it stays 0 and is never assigned to
                    // obj.
                    id = machine.id;
                }

                if (_ip == string.Empty)
                {
                    MsgManager.Warn("IP地址不能为空, 请重新输入");
                    txtIP.Focus();
                    txtIP.SelectAll();
                    return;
                }

                //判断是否为IP地址
                if (CommonOperation.HasSBC(_ip) || !CommonOperation.IsIPAddress(_ip))
                {
                    MsgManager.Warn("IP地址输入非法, 请重新输入");
                    txtIP.Focus();
                    txtIP.SelectAll();
                    return;
                }

                hardware obj = new hardware();

                obj.name = _name;
                obj.ip = _ip;
                obj.port = _port;
                obj.machine_type = 1;
                // -1 matches the no-camera row. For example, index 2 is the second camera from
                // Get_List, and its id string is parsed into this field.
                obj.channel_1_camera = -1;

                if (cmbChannel1.SelectedIndex > 0)
                {
                    obj.channel_1_camera = long.Parse(cmbChannel1.SelectedValue.ToString());
                }
                if (IsAdd)//新增
                {
                    // Listing id here keeps it out of the insert, so Insert does not write the 0
                    // default.
                    obj.IgnoreList.Add("id");
                    HardwareManager_bs.Insert(obj);
                    MsgManager.Show("添加成功");
                }
                else
                {
                    obj.id = id;
                    HardwareManager_bs.Update(obj);
                    MsgManager.Show("编辑成功");
                }
                // OK tells the caller that a record was saved. The warning paths return before
                // this and leave the dialog open.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // Only the message text is shown, and the dialog stays open so the user can
                // correct the input.
                MsgManager.OnError(ex.Message);
            }
        }

        private void txtName_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter here moves on to the IP box, and Enter there submits, so the whole form can be
            // filled from the keyboard.
            if (e.KeyCode == Keys.Enter)
            {
                this.txtIP.Focus();
                this.txtIP.SelectAll();
            }
        }

        private void txtIP_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // The click handler never reads its sender or event arguments, so passing null is
                // enough to reuse it.
                btnAddNew_Click(null, null);
            }
        }
    }
}
