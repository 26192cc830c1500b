/*
 * Hosts the main window: a row of top-level menu labels, each tagged on load with a SystemModule,
 * and a central panel that is rebuilt with one clickable label per module detail whenever a top
 * menu is clicked. Load runs a fixed sequence of configuration and service start-ups, then selects
 * the files menu and starts a ten-minute background refresh timer. Each top-menu click calls
 * ResotreMenuImage, which resets the images and records CurrentMenu, and then SetModuleLayout,
 * which reads CurrentMenu's Tag, so that order must be kept. Detail labels open a form picked by
 * type name through reflection, and OnPaint keeps them placed at fractional coordinates of the
 * panel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using VELLENO.ClientBiz.SystemSetting;
using VELLENO.Common;
using VELLENO.Common.CommonForm;
using VELLENO.Interfaces.Persistence;
using VELLENO.Client.UIBiz;



namespace VELLENO.Client.UI
{
    /// <summary>
    /// Derives from NewBaseForm, which supplies palCenter; this class only repositions and resizes
    /// that panel and fills it with detail labels.
    /// </summary>
    public class frmNewMain : NewBaseForm
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the designer container only when called from Dispose(), not from the finalizer,
        /// and then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Top-menu labels sit in one row 101 pixels apart (20, 121, 222, and so on), each 98 by
        /// 112. lblGrowth starts hidden. The SetChildIndex calls at the end set the z-order among
        /// the controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNewMain));
            this.lblFiles = new System.Windows.Forms.Label();
            this.lblMobileMessage = new System.Windows.Forms.Label();
            this.lblGrowth = new System.Windows.Forms.Label();
            this.lblHealth = new System.Windows.Forms.Label();
            this.lblFinancial = new System.Windows.Forms.Label();
            this.lblSystemSetting = new System.Windows.Forms.Label();
            this.lblWarehousing = new System.Windows.Forms.Label();
            this.lblDiet = new System.Windows.Forms.Label();
            this.lblAttendance = new System.Windows.Forms.Label();
            this.lblFrontDesk = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.lblSchool = new System.Windows.Forms.Label();
            this.tmRefresh = new System.Windows.Forms.Timer(this.components);
            this.lblWeb = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // palCenter
            // 
            this.palCenter.Location = new System.Drawing.Point(1, 120);
            this.palCenter.Size = new System.Drawing.Size(1269, 454);
            // 
            // lblFiles
            // 
            this.lblFiles.BackColor = System.Drawing.Color.Transparent;
            this.lblFiles.Image = global::VELLENO.Client.Properties.Resources.主菜单_档案管理1;
            this.lblFiles.Location = new System.Drawing.Point(20, 3);
            this.lblFiles.Name = "lblFiles";
            this.lblFiles.Size = new System.Drawing.Size(98, 112);
            this.lblFiles.TabIndex = 8;
            this.lblFiles.MouseLeave += new System.EventHandler(this.lblFiles_MouseLeave);
            this.lblFiles.Click += new System.EventHandler(this.lblFiles_Click);
            this.lblFiles.MouseEnter += new System.EventHandler(this.lblFiles_MouseEnter);
            // 
            // lblMobileMessage
            // 
            this.lblMobileMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblMobileMessage.Image = global::VELLENO.Client.Properties.Resources.主菜单_短信管理1;
            this.lblMobileMessage.Location = new System.Drawing.Point(323, 3);
            this.lblMobileMessage.Name = "lblMobileMessage";
            this.lblMobileMessage.Size = new System.Drawing.Size(98, 112);
            this.lblMobileMessage.TabIndex = 9;
            this.lblMobileMessage.MouseLeave += new System.EventHandler(this.lblMobileMessage_MouseLeave);
            this.lblMobileMessage.Click += new System.EventHandler(this.lblMobileMessage_Click);
            this.lblMobileMessage.MouseEnter += new System.EventHandler(this.lblMobileMessage_MouseEnter);
            // 
            // lblGrowth
            // 
            this.lblGrowth.BackColor = System.Drawing.Color.Transparent;
            this.lblGrowth.Image = global::VELLENO.Client.Properties.Resources.主菜单_成长档案1;
            this.lblGrowth.Location = new System.Drawing.Point(1030, 3);
            this.lblGrowth.Name = "lblGrowth";
            this.lblGrowth.Size = new System.Drawing.Size(98, 112);
            this.lblGrowth.TabIndex = 10;
            this.lblGrowth.Visible = false;
            this.lblGrowth.MouseLeave += new System.EventHandler(this.lblGrowth_MouseLeave);
            this.lblGrowth.Click += new System.EventHandler(this.lblGrowth_Click);
            this.lblGrowth.MouseEnter += new System.EventHandler(this.lblGrowth_MouseEnter);
            // 
            // lblHealth
            // 
            this.lblHealth.BackColor = System.Drawing.Color.Transparent;
            this.lblHealth.Image = global::VELLENO.Client.Properties.Resources.主菜单_健康档案1;
            this.lblHealth.Location = new System.Drawing.Point(424, 3);
            this.lblHealth.Name = "lblHealth";
            this.lblHealth.Size = new System.Drawing.Size(98, 112);
            this.lblHealth.TabIndex = 11;
            this.lblHealth.MouseLeave += new System.EventHandler(this.lblHealth_MouseLeave);
            this.lblHealth.Click += new System.EventHandler(this.lblHealth_Click);
            this.lblHealth.MouseEnter += new System.EventHandler(this.lblHealth_MouseEnter);
            // 
            // lblFinancial
            // 
            this.lblFinancial.BackColor = System.Drawing.Color.Transparent;
            this.lblFinancial.Image = global::VELLENO.Client.Properties.Resources.主菜单_财务管理1;
            this.lblFinancial.Location = new System.Drawing.Point(525, 3);
            this.lblFinancial.Name = "lblFinancial";
            this.lblFinancial.Size = new System.Drawing.Size(98, 112);
            this.lblFinancial.TabIndex = 12;
            this.lblFinancial.MouseLeave += new System.EventHandler(this.lblFinicial_MouseLeave);
            this.lblFinancial.Click += new System.EventHandler(this.lblFinicial_Click);
            this.lblFinancial.MouseEnter += new System.EventHandler(this.lblFinicial_MouseEnter);
            // 
            // lblSystemSetting
            // 
            this.lblSystemSetting.BackColor = System.Drawing.Color.Transparent;
            this.lblSystemSetting.Image = global::VELLENO.Client.Properties.Resources.主菜单_系统设置1;
            this.lblSystemSetting.Location = new System.Drawing.Point(929, 3);
            this.lblSystemSetting.Name = "lblSystemSetting";
            this.lblSystemSetting.Size = new System.Drawing.Size(98, 112);
            this.lblSystemSetting.TabIndex = 13;
            this.lblSystemSetting.MouseLeave += new System.EventHandler(this.lblSystemSetting_MouseLeave);
            this.lblSystemSetting.Click += new System.EventHandler(this.lblSystemSetting_Click);
            this.lblSystemSetting.MouseEnter += new System.EventHandler(this.lblSystemSetting_MouseEnter);
            // 
            // lblWarehousing
            // 
            this.lblWarehousing.BackColor = System.Drawing.Color.Transparent;
            this.lblWarehousing.Image = global::VELLENO.Client.Properties.Resources.主菜单_仓储管理1;
            this.lblWarehousing.Location = new System.Drawing.Point(626, 3);
            this.lblWarehousing.Name = "lblWarehousing";
            this.lblWarehousing.Size = new System.Drawing.Size(98, 112);
            this.lblWarehousing.TabIndex = 14;
            this.lblWarehousing.MouseLeave += new System.EventHandler(this.lblWarehousing_MouseLeave);
            this.lblWarehousing.Click += new System.EventHandler(this.lblWarehousing_Click);
            this.lblWarehousing.MouseEnter += new System.EventHandler(this.lblWarehousing_MouseEnter);
            // 
            // lblDiet
            // 
            this.lblDiet.BackColor = System.Drawing.Color.Transparent;
            this.lblDiet.Image = global::VELLENO.Client.Properties.Resources.主菜单_系统设置1;
            this.lblDiet.Location = new System.Drawing.Point(727, 3);
            this.lblDiet.Name = "lblDiet";
            this.lblDiet.Size = new System.Drawing.Size(98, 112);
            this.lblDiet.TabIndex = 15;
            this.lblDiet.MouseLeave += new System.EventHandler(this.lblDiet_MouseLeave);
            this.lblDiet.Click += new System.EventHandler(this.lblDiet_Click);
            this.lblDiet.MouseEnter += new System.EventHandler(this.lblDiet_MouseEnter);
            // 
            // lblAttendance
            // 
            this.lblAttendance.BackColor = System.Drawing.Color.Transparent;
            this.lblAttendance.Image = global::VELLENO.Client.Properties.Resources.主菜单_安全管理1;
            this.lblAttendance.Location = new System.Drawing.Point(121, 3);
            this.lblAttendance.Name = "lblAttendance";
            this.lblAttendance.Size = new System.Drawing.Size(98, 112);
            this.lblAttendance.TabIndex = 10;
            this.lblAttendance.MouseLeave += new System.EventHandler(this.lblAttendance_MouseLeave);
            this.lblAttendance.Click += new System.EventHandler(this.lblAttendance_Click);
            this.lblAttendance.MouseEnter += new System.EventHandler(this.lblAttendance_MouseEnter);
            // 
            // lblFrontDesk
            // 
            this.lblFrontDesk.BackColor = System.Drawing.Color.Transparent;
            this.lblFrontDesk.Image = global::VELLENO.Client.Properties.Resources.主菜单_前台管理1;
            this.lblFrontDesk.Location = new System.Drawing.Point(222, 3);
            this.lblFrontDesk.Name = "lblFrontDesk";
            this.lblFrontDesk.Size = new System.Drawing.Size(98, 112);
            this.lblFrontDesk.TabIndex = 16;
            this.lblFrontDesk.MouseLeave += new System.EventHandler(this.lblFrontDesk_MouseLeave);
            this.lblFrontDesk.Click += new System.EventHandler(this.lblFrontDesk_Click);
            this.lblFrontDesk.MouseEnter += new System.EventHandler(this.lblFrontDesk_MouseEnter);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(12, 92);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // lblSchool
            // 
            this.lblSchool.AutoSize = true;
            this.lblSchool.BackColor = System.Drawing.Color.Transparent;
            this.lblSchool.Location = new System.Drawing.Point(10, 581);
            this.lblSchool.Name = "lblSchool";
            this.lblSchool.Size = new System.Drawing.Size(41, 12);
            this.lblSchool.TabIndex = 17;
            this.lblSchool.Text = "label1";
            // 
            // tmRefresh
            // 
            this.tmRefresh.Tick += new System.EventHandler(this.tmRefresh_Tick);
            // 
            // lblWeb
            // 
            this.lblWeb.BackColor = System.Drawing.Color.Transparent;
            this.lblWeb.Image = global::VELLENO.Client.Properties.Resources.主菜单_家校沟通1;
            this.lblWeb.Location = new System.Drawing.Point(828, 3);
            this.lblWeb.Name = "lblWeb";
            this.lblWeb.Size = new System.Drawing.Size(98, 112);
            this.lblWeb.TabIndex = 18;
            this.lblWeb.MouseLeave += new System.EventHandler(this.lblWeb_MouseLeave);
            this.lblWeb.Click += new System.EventHandler(this.lblWeb_Click);
            this.lblWeb.MouseEnter += new System.EventHandler(this.lblWeb_MouseEnter);
            // 
            // frmNewMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1271, 600);
            this.Controls.Add(this.lblGrowth);
            this.Controls.Add(this.lblWeb);
            this.Controls.Add(this.lblSchool);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.lblFrontDesk);
            this.Controls.Add(this.lblAttendance);
            this.Controls.Add(this.lblDiet);
            this.Controls.Add(this.lblWarehousing);
            this.Controls.Add(this.lblSystemSetting);
            this.Controls.Add(this.lblFinancial);
            this.Controls.Add(this.lblHealth);
            this.Controls.Add(this.lblMobileMessage);
            this.Controls.Add(this.lblFiles);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmNewMain";
            this.Text = "幼乐宝幼儿园管理云";
            this.Load += new System.EventHandler(this.frmNewMain_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmNewMain_FormClosing);
            this.Controls.SetChildIndex(this.lblFiles, 0);
            this.Controls.SetChildIndex(this.lblMobileMessage, 0);
            this.Controls.SetChildIndex(this.lblHealth, 0);
            this.Controls.SetChildIndex(this.lblFinancial, 0);
            this.Controls.SetChildIndex(this.lblSystemSetting, 0);
            this.Controls.SetChildIndex(this.lblWarehousing, 0);
            this.Controls.SetChildIndex(this.lblDiet, 0);
            this.Controls.SetChildIndex(this.lblAttendance, 0);
            this.Controls.SetChildIndex(this.lblFrontDesk, 0);
            this.Controls.SetChildIndex(this.button1, 0);
            this.Controls.SetChildIndex(this.lblSchool, 0);
            this.Controls.SetChildIndex(this.palCenter, 0);
            this.Controls.SetChildIndex(this.lblWeb, 0);
            this.Controls.SetChildIndex(this.lblGrowth, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblFiles;
        private System.Windows.Forms.Label lblMobileMessage;
        private System.Windows.Forms.Label lblGrowth;
        private System.Windows.Forms.Label lblHealth;
        private System.Windows.Forms.Label lblFinancial;
        private System.Windows.Forms.Label lblSystemSetting;
        private System.Windows.Forms.Label lblWarehousing;
        private System.Windows.Forms.Label lblDiet;
        private System.Windows.Forms.Label lblAttendance;
        private System.Windows.Forms.Label lblFrontDesk;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label lblSchool;
        private System.Windows.Forms.Timer tmRefresh;
        private System.Windows.Forms.Label lblWeb;

        /// <summary>
        /// Only builds the controls; all data loading waits for the Load event.
        /// </summary>
        public frmNewMain()
        {
            InitializeComponent();
        }

        private bool test = true;
        /// <summary>
        /// Runs once when the form loads. Any exception from the steps below closes the waiting
        /// dialog, reports the error and ends the process with exit code 0, so the main window
        /// never appears half-initialised.
        /// </summary>
        private void frmNewMain_Load(object sender, EventArgs e)
        {
            #region ShowWaiting

            // The waiting dialog stays up for the whole start-up sequence and is closed on both
            // the success path and the failure path.
            frmWaiting.ShowWaiting(this);
            #endregion
            try
            {
                #region ReleaseDLLFile


                DALDEFEN.ClientBiz.CommonBiz.ReleaseHIKDLLFile();







                #endregion

                // InitSystemModule must run before lblFiles_Click further down, because
                // SetModuleLayout finds nothing to show on a menu whose Tag is not yet a
                // SystemModule.
                InitSchool();
                InitSystemModule();

                DALDEFEN.ClientBiz.SMS.SMSManager.GetSchoolConfig(); //初始化校信通权限设置
                DALDEFEN.ClientBiz.CommonBiz.InitTotal();//初始化总部接口设置
                DALDEFEN.ClientBiz.CommonBiz2.InitTotal();//初始化总部接口设置
                AppConst.InitConfig(); //初始化消费设置
                DALDEFEN.ClientBiz.CommonBiz3.CheckConfig();//检查刷卡器消费签名配置

                // Runs after the configuration steps above and before any detail label is built,
                // so the privilege lookups in SetModuleLayout see the loaded privileges.
                InitPrivilege();

                VELLENO.Common.TTSChooser.InitEngine();
                SimServer.ClientManager.Init();
                
                // Registers the subscribe and unsubscribe callbacks only after ClientManager.Init
                // has run.
                SimServer.WCFSubscriptionService.SetHandler(SimServer.ClientManager.OnSubscribe, SimServer.ClientManager.OnUnsubscribe);

                DALDEFEN.ClientBiz.SystemSetting.DataEnumerationManager_bs.InitEnum();
                DALDEFEN.ClientBiz.Health.HealthRemindManager_bs.Get_List();
                DALDEFEN.ClientBiz.FrontDesk.InternalNotificationManager_bs.Get_List();
                DALDEFEN.ClientBiz.Attendance.TTSSetting.Init();
                DALDEFEN.ClientBiz.Attendance.MultiChannelManager.InitChannel();
                // The servers start in this order: the main server, then the strobe-door service,
                // then the realtime feed, and only then Connect_All on the started strobe-door
                // service.
                SimServer.Server.StartServer();
                SimServer.StrobeDoorServiceManagerNew.Start();
                SimServer.RealtimeManager.StartRealtime();
                SimServer.StrobeDoorServiceManagerNew.Connect_All();

                // Selects the files menu as if it had been clicked, which highlights it and fills
                // palCenter with its details.
                lblFiles_Click(lblFiles, null);
                // 10 × 60 × 1000 = 600000 ms, so the refresh fires every ten minutes.
                tmRefresh.Interval = 10 * 60 * 1000;
                tmRefresh.Start();

                DALDEFEN.ClientBiz.CommonBiz.Background_DownloadPhoto();
                frmWaiting.CloseWaiting();
                // MainForm is set only after every start-up step has succeeded; on failure the
                // process has already exited.
                SimServer.Type_A_MachineRESTServiceManager.MainForm = this;
            }
            catch (System.Exception ex)
            {
                frmWaiting.CloseWaiting();
                MsgManager.OnError(ex);
                System.Environment.Exit(0);
            }



        }

        /// <summary>
        /// Builds the footer label text: an optional prefix when LanrefenTestStatus is "1", then
        /// the kindergarten name and number separated by four spaces.
        /// </summary>
        private void InitSchool()
        {
            if (DALDEFEN.ClientBiz.HttpR.URLManager.LanrefenTestStatus == "1")
            {
                lblSchool.Text = "测试环境：";
            }
            else
            {
                // Resets the text so the append below never stacks onto the designer placeholder
                // or an earlier value.
                lblSchool.Text = string.Empty;
            }
            lblSchool.Text += AppConst.KindergardenName + "    " + AppConst.KindergardenNumber;
        }

        /// <summary>
        /// Stores each menu's SystemModule in its label's Tag, then registers every module's detail
        /// list with PrivilegeManager. If any getter or registration throws, the rest are skipped
        /// and the error is only reported; a label left without a module makes SetModuleLayout do
        /// nothing for that menu.
        /// </summary>
        private void InitSystemModule()
        {
            try
            {
                lblFiles.Tag = SystemModuleManager.GetSystemModuleInfo_File();
                lblAttendance.Tag = SystemModuleManager.GetSystemModuleInfo_Attendance();
                lblFrontDesk.Tag = SystemModuleManager.GetSystemModuleInfo_FrontDesk();
                lblMobileMessage.Tag = SystemModuleManager.GetSystemModuleInfo_MobileMessage();
                lblHealth.Tag = SystemModuleManager.GetSystemModuleInfo_Health();
                lblFinancial.Tag = SystemModuleManager.GetSystemModuleInfo_Financial();
                lblSystemSetting.Tag = SystemModuleManager.GetSystemModuleInfo_SystemSetting();
                lblWarehousing.Tag = SystemModuleManager.GetSystemModuleInfo_Warehousing();
                lblDiet.Tag = SystemModuleManager.GetSystemModuleInfo_Diet();
                lblWeb.Tag = SystemModuleManager.GetSystemModuleInfo_Web();

                //初始化菜单权限
                PrivilegeManager.AddNewPrivilege((lblFiles.Tag as SystemModule).ModuleDetailList);
                // Each `as SystemModule` cast assumes the matching getter above returned a
                // SystemModule; a null Tag throws here and lands in the catch.
                PrivilegeManager.AddNewPrivilege((lblAttendance.Tag as SystemModule).ModuleDetailList);
                PrivilegeManager.AddNewPrivilege((lblFrontDesk.Tag as SystemModule).ModuleDetailList);
                PrivilegeManager.AddNewPrivilege((lblMobileMessage.Tag as SystemModule).ModuleDetailList);
                PrivilegeManager.AddNewPrivilege((lblHealth.Tag as SystemModule).ModuleDetailList);
                PrivilegeManager.AddNewPrivilege((lblFinancial.Tag as SystemModule).ModuleDetailList);
                PrivilegeManager.AddNewPrivilege((lblSystemSetting.Tag as SystemModule).ModuleDetailList);
                PrivilegeManager.AddNewPrivilege((lblWarehousing.Tag as SystemModule).ModuleDetailList);
                PrivilegeManager.AddNewPrivilege((lblDiet.Tag as SystemModule).ModuleDetailList);
                PrivilegeManager.AddNewPrivilege((lblWeb.Tag as SystemModule).ModuleDetailList);

            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        /// <summary>
        /// Repositions every detail label on each repaint so the layout follows the current panel
        /// size. Example: LocationPerX 0.25 with a width of 1269 gives Left = (int)317.25 = 317,
        /// and LocationPerY 0.5 with a height of 454 gives Top = 227.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            foreach (Control ctl in palCenter.Controls)
            {
                Label lbl = ctl as Label;
                if (lbl != null)
                {
                    // Only labels whose Tag is a SystemModuleDetail are moved; any other control
                    // in the panel keeps its position.
                    SystemModuleDetail detail = lbl.Tag as SystemModuleDetail;
                    if (detail != null)
                    {
                        (lbl as Control).Top = (int)(detail.LocationPerY * palCenter.Height);
                        (lbl as Control).Left = (int)(detail.LocationPerX * palCenter.Width);
                    }
                }
            }
            base.OnPaint(e);
        }


        /// <summary>
        /// The operator and principal groups return early and keep no per-user privilege table;
        /// SetModuleLayout also skips their privilege checks. All other users get their privilege
        /// rows loaded by login SysNO and stored in AppConst.
        /// </summary>
        private void InitPrivilege()
        {
            try
            {
                if (AppConst.CurrentLoginUser.privilege_group == "operator" || AppConst.CurrentLoginUser.privilege_group == "principal")
                {
                    return;
                }
                System.Data.DataTable dtPrivilege = LoginUserManager.GetPrivilegeInfoByUserID(AppConst.LoginUserSysNO);
                Hashtable hashPrivilege = LoginUserManager.GetUserPrivilegeInfo(dtPrivilege);
                AppConst.SetLoginPrivilegeInfo(hashPrivilege);

            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        /// <summary>
        /// Answering No cancels the close. Any other answer ends the whole process at once through
        /// Environment.Exit, without running further form teardown.
        /// </summary>
        private void frmNewMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (MsgManager.Ask("是否退出系统?") == DialogResult.No)
            {
                e.Cancel = true;
            }
            else
                System.Environment.Exit(0);
        }
        /// <summary>
        /// The top menu selected last; set by ResotreMenuImage and read by SetModuleLayout, by the
        /// detail-label click handler, and by every MouseLeave handler to keep the selected menu
        /// highlighted.
        /// </summary>
        private Label CurrentMenu;

        /// <summary>
        /// First puts every top menu back to its normal image, then gives the clicked one its
        /// highlighted image and stores it as CurrentMenu. The final cast runs whatever the match,
        /// so Menu must be a Label.
        /// </summary>
        private void ResotreMenuImage(object Menu)
        {
            lblFiles.Image = Properties.Resources.主菜单_档案管理1;
            lblAttendance.Image = Properties.Resources.主菜单_安全管理1;
            lblFrontDesk.Image = Properties.Resources.主菜单_前台管理1;
            lblMobileMessage.Image = Properties.Resources.主菜单_短信管理1;
            lblGrowth.Image = Properties.Resources.主菜单_成长档案1;
            lblHealth.Image = Properties.Resources.主菜单_健康档案1;
            lblFinancial.Image = Properties.Resources.主菜单_财务管理1;
            lblSystemSetting.Image = Properties.Resources.主菜单_系统设置1;
            lblWarehousing.Image = Properties.Resources.主菜单_仓储管理1;
            lblDiet.Image = Properties.Resources.主菜单_营养膳食1;
            lblWeb.Image = Properties.Resources.主菜单_家校沟通1;

            if (Menu.Equals(lblFiles))
            {
                (Menu as Label).Image = Properties.Resources.主菜单_档案管理2;
            }
            else if (Menu.Equals(lblAttendance))
            {
                (Menu as Label).Image = Properties.Resources.主菜单_安全管理2;
            }
            else if (Menu.Equals(lblFrontDesk))
            {
                (Menu as Label).Image = Properties.Resources.主菜单_前台管理2;
            }
            else if (Menu.Equals(lblMobileMessage))
            {
                (Menu as Label).Image = Properties.Resources.主菜单_短信管理2;
            }
            else if (Menu.Equals(lblGrowth))
            {
                (Menu as Label).Image = Properties.Resources.主菜单_成长档案2;
            }
            else if (Menu.Equals(lblHealth))
            {
                (Menu as Label).Image = Properties.Resources.主菜单_健康档案2;
            }
            else if (Menu.Equals(lblFinancial))
            {
                (Menu as Label).Image = Properties.Resources.主菜单_财务管理2;
            }
            else if (Menu.Equals(lblSystemSetting))
            {
                (Menu as Label).Image = Properties.Resources.主菜单_系统设置2;
            }
            else if (Menu.Equals(lblWarehousing))
            {
                (Menu as Label).Image = Properties.Resources.主菜单_仓储管理2;
            }
            else if (Menu.Equals(lblDiet))
            {
                (Menu as Label).Image = Properties.Resources.主菜单_营养膳食2;
            }
            else if (Menu.Equals(lblWeb))
            {
                (Menu as Label).Image = Properties.Resources.主菜单_家校沟通2;
            }
            // Must be set before SetModuleLayout runs, since that method lays out whichever module
            // CurrentMenu holds.
            CurrentMenu = (Label)Menu;

        }


        /// <summary>
        /// Clears palCenter and adds one label per detail of the current module. Each label is
        /// sized to its normal image, placed at its fractional position and then enabled or
        /// disabled. Nothing changes when CurrentMenu has no SystemModule in its Tag.
        /// </summary>
        private void SetModuleLayout()
        {
            SystemModule module = CurrentMenu.Tag as SystemModule;
            if (module != null)
            {
                List<SystemModuleDetail> detailList = module.ModuleDetailList;
                palCenter.Controls.Clear();
                foreach (SystemModuleDetail detail in detailList)
                {
                    // Every group except operator skips the detail whose MenuName matches this
                    // literal, so no label is created for it.
                    if (AppConst.CurrentLoginUser.privilege_group != "operator")
                    {
                        if (detail.MenuName == "短信管理-账户设置")
                            continue;
                    }
                    Label lbl = new Label();
                    lbl.AutoSize = false;
                    lbl.BackColor = Color.Transparent;
                    lbl.Image = detail.MouseLeaveImage;
                    // The label takes its size from MouseLeaveImage, so a detail without that
                    // image throws here.
                    lbl.Height = lbl.Image.Height;
                    lbl.Width = lbl.Image.Width;
                    lbl.Tag = detail;
                    // The hover handlers read the image from the sender's own Tag, so one pair of
                    // anonymous handlers works for any detail label.
                    lbl.MouseEnter += delegate(object ss, EventArgs ee)
                    {
                        Label s = ss as Label;
                        if (s != null)
                        {
                            SystemModuleDetail temp = s.Tag as SystemModuleDetail;
                            if (temp != null)
                            {
                                System.Drawing.Image image = temp.MouseEnterImage;
                                s.Image = image;
                            }
                        }
                    };
                    lbl.MouseLeave += delegate(object ss, EventArgs ee)
                    {
                        Label s = ss as Label;
                        if (s != null)
                        {
                            SystemModuleDetail temp = s.Tag as SystemModuleDetail;
                            if (temp != null)
                            {
                                System.Drawing.Image image = temp.MouseLeaveImage;
                                s.Image = image;
                            }
                        }
                    };
                    // CurrentMenu is read when the label is clicked, not when it is built. This
                    // still matches, because a new top-menu click rebuilds the panel.
                    lbl.Click += delegate(object ss, EventArgs ee)
                    {
                        try
                        {
                            SystemModule sysModule = CurrentMenu.Tag as SystemModule;
                            SystemModuleDetail sysModuleDetail = null;
                            Label lb = ss as Label;
                            if (lb != null)
                            {
                                sysModuleDetail = lb.Tag as SystemModuleDetail;
                            }
                            if (sysModule != null && sysModuleDetail != null)
                            {
                                // ModuleName has to be a type name that this assembly can create
                                // with a parameterless constructor and that derives from BaseForm.
                                // If not, frm is null, and ShowDialog throws into the catch below,
                                // which reports the error.
                                Form frm = Assembly.GetExecutingAssembly().CreateInstance(sysModuleDetail.ModuleName) as VELLENO.Common.CommonForm.BaseForm;
                                frm.ShowDialog();
                            }
                        }
                        catch (Exception ex)
                        {
                            MsgManager.OnError(ex);
                        }


                    };

                    palCenter.Controls.Add(lbl);
                    (lbl as System.Windows.Forms.Control).Top = (int)(detail.LocationPerY * palCenter.Height);
                    (lbl as System.Windows.Forms.Control).Left = (int)(detail.LocationPerX * palCenter.Width);
                    // Only users outside the operator and principal groups are disabled for
                    // details they lack privilege for.
                    if (AppConst.CurrentLoginUser.privilege_group != "operator" && AppConst.CurrentLoginUser.privilege_group != "principal")
                    {
                        if (!LoginUserManager.HasPrivilege(detail.MenuName))
                        {
                            (lbl as Control).Enabled = false;
                        }
                    }
                    // The module feature flags combine with AND, so they can only disable a label,
                    // never re-enable one the privilege check turned off. Principals are subject
                    // to them; operators bypass both checks.
                    if (AppConst.CurrentLoginUser.privilege_group != "operator")
                    {
                        if (module.MenuName == "健康档案")
                        {
                            (lbl as Control).Enabled = AppConst.enable_Health && (lbl as Control).Enabled;
                        }
                        else if (module.MenuName == "财务管理")
                        {
                            (lbl as Control).Enabled = AppConst.enable_Financial && (lbl as Control).Enabled;
                        }
                        else if (module.MenuName == "仓储管理")
                        {
                            (lbl as Control).Enabled = AppConst.enable_Warehouse && (lbl as Control).Enabled;
                        }
                        else if (module.MenuName == "营养膳食")
                        {
                            (lbl as Control).Enabled = AppConst.enable_Diet && (lbl as Control).Enabled;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Highlights on hover whether or not this menu is selected.
        /// </summary>
        private void lblFiles_MouseEnter(object sender, EventArgs e)
        {
            lblFiles.Image = Properties.Resources.主菜单_档案管理2;
        }

        /// <summary>
        /// Keeps the highlighted image while this menu is CurrentMenu; otherwise it goes back to
        /// the normal image. The other MouseLeave handlers below follow the same rule for their own
        /// labels.
        /// </summary>
        private void lblFiles_MouseLeave(object sender, EventArgs e)
        {
            if (sender.Equals(this.CurrentMenu))
            {
            }
            else
                lblFiles.Image = Properties.Resources.主菜单_档案管理1;
        }

        /// <summary>
        /// Same two-step sequence as every top-menu click handler: record and highlight the
        /// selection, then rebuild the panel.
        /// </summary>
        private void lblFiles_Click(object sender, EventArgs e)
        {
            ResotreMenuImage(sender);
            SetModuleLayout();
        }
        private void lblMobileMessage_MouseEnter(object sender, EventArgs e)
        {
            lblMobileMessage.Image = Properties.Resources.主菜单_短信管理2;
        }

        private void lblMobileMessage_MouseLeave(object sender, EventArgs e)
        {
            if (sender.Equals(this.CurrentMenu))
            {
            }
            else
                lblMobileMessage.Image = Properties.Resources.主菜单_短信管理1;

        }

        private void lblMobileMessage_Click(object sender, EventArgs e)
        {
            ResotreMenuImage(sender);
            SetModuleLayout();
        }

        private void lblGrowth_MouseEnter(object sender, EventArgs e)
        {
            lblGrowth.Image = Properties.Resources.主菜单_成长档案2;
        }

        private void lblGrowth_MouseLeave(object sender, EventArgs e)
        {
            if (sender.Equals(this.CurrentMenu))
            {
            }
            else
                lblGrowth.Image = Properties.Resources.主菜单_成长档案1;

        }

        /// <summary>
        /// lblGrowth gets no Tag in InitSystemModule, so this click only changes the highlight and
        /// leaves the panel as it is.
        /// </summary>
        private void lblGrowth_Click(object sender, EventArgs e)
        {
            ResotreMenuImage(sender);
            SetModuleLayout();
        }

        private void lblHealth_MouseEnter(object sender, EventArgs e)
        {
            lblHealth.Image = Properties.Resources.主菜单_健康档案2;
        }

        private void lblHealth_MouseLeave(object sender, EventArgs e)
        {

            if (sender.Equals(this.CurrentMenu))
            {
            }
            else
                lblHealth.Image = Properties.Resources.主菜单_健康档案1;
        }

        private void lblHealth_Click(object sender, EventArgs e)
        {
            ResotreMenuImage(sender);
            SetModuleLayout();
        }

        private void lblFinicial_MouseEnter(object sender, EventArgs e)
        {
            lblFinancial.Image = Properties.Resources.主菜单_财务管理2;
        }

        private void lblFinicial_MouseLeave(object sender, EventArgs e)
        {
            if (sender.Equals(this.CurrentMenu))
            {
            }
            else
                lblFinancial.Image = Properties.Resources.主菜单_财务管理1;

        }

        private void lblFinicial_Click(object sender, EventArgs e)
        {
            ResotreMenuImage(sender);
            SetModuleLayout();
        }

        private void lblSystemSetting_MouseEnter(object sender, EventArgs e)
        {
            lblSystemSetting.Image = Properties.Resources.主菜单_系统设置2;
        }

        private void lblSystemSetting_MouseLeave(object sender, EventArgs e)
        {
            if (sender.Equals(this.CurrentMenu))
            {
            }
            else
                lblSystemSetting.Image = Properties.Resources.主菜单_系统设置1;

        }

        private void lblSystemSetting_Click(object sender, EventArgs e)
        {
            ResotreMenuImage(sender);
            SetModuleLayout();
        }

        private void lblWarehousing_MouseEnter(object sender, EventArgs e)
        {
            lblWarehousing.Image = Properties.Resources.主菜单_仓储管理2;
        }

        private void lblWarehousing_MouseLeave(object sender, EventArgs e)
        {
            if (sender.Equals(this.CurrentMenu))
            {
            }
            else
                lblWarehousing.Image = Properties.Resources.主菜单_仓储管理1;
        }

        private void lblWarehousing_Click(object sender, EventArgs e)
        {
            ResotreMenuImage(sender);
            SetModuleLayout();
        }

        private void lblDiet_MouseEnter(object sender, EventArgs e)
        {
            lblDiet.Image = Properties.Resources.主菜单_营养膳食2;
        }

        private void lblDiet_MouseLeave(object sender, EventArgs e)
        {
            if (sender.Equals(this.CurrentMenu))
            {
            }
            else
                lblDiet.Image = Properties.Resources.主菜单_营养膳食1;

        }

        private void lblDiet_Click(object sender, EventArgs e)
        {
            ResotreMenuImage(sender);
            SetModuleLayout();
        }

        private void lblAttendance_MouseEnter(object sender, EventArgs e)
        {
            lblAttendance.Image = Properties.Resources.主菜单_安全管理2;
        }

        private void lblAttendance_MouseLeave(object sender, EventArgs e)
        {
            if (sender.Equals(this.CurrentMenu))
            {
            }
            else
                lblAttendance.Image = Properties.Resources.主菜单_安全管理1;
        }

        private void lblAttendance_Click(object sender, EventArgs e)
        {
            ResotreMenuImage(sender);
            SetModuleLayout();
        }

        private void lblFrontDesk_MouseEnter(object sender, EventArgs e)
        {
            lblFrontDesk.Image = Properties.Resources.主菜单_前台管理2;
        }

        private void lblFrontDesk_MouseLeave(object sender, EventArgs e)
        {
            if (sender.Equals(this.CurrentMenu))
            {
            }
            else
                lblFrontDesk.Image = Properties.Resources.主菜单_前台管理1;

        }

        private void lblFrontDesk_Click(object sender, EventArgs e)
        {
            ResotreMenuImage(sender);
            SetModuleLayout();
        }

        /// <summary>
        /// Issues one HTTPS GET through HTTPSManager and shows any exception message in a message
        /// box; the response is not used. The button is hidden by the designer.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                string url = @"https://stage2.kidcloud.example/kindergarten/8901/class/1/manager";

                string url2 = "https://stage2.kidcloud.example/api/v3/kindergarten/8901/class";
                string ok = DALDEFEN.ClientBiz.HttpR.HTTPSManager.Get(url2);


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Runs Background_Refresh on a thread-pool thread so the UI thread is not blocked. A tick
        /// does not wait for the work item queued by an earlier tick.
        /// </summary>
        private void tmRefresh_Tick(object sender, EventArgs e)
        {
            System.Threading.ThreadPool.QueueUserWorkItem((o) =>
            {
                DALDEFEN.ClientBiz.CommonBiz.Background_Refresh();
            });
        }

        private void lblWeb_MouseEnter(object sender, EventArgs e)
        {
            lblWeb.Image = Properties.Resources.主菜单_家校沟通2;
        }

        private void lblWeb_MouseLeave(object sender, EventArgs e)
        {
            if (sender.Equals(this.CurrentMenu))
            {
            }
            else
                lblWeb.Image = Properties.Resources.主菜单_家校沟通1;
        }

        private void lblWeb_Click(object sender, EventArgs e)
        {
            ResotreMenuImage(sender);
            SetModuleLayout();
        }
    }
}
