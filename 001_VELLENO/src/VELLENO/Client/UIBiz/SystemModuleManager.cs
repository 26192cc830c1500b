/*
 * Builds the client's fixed menu tree. Each public static method returns one top-level
 * SystemModule with a short English ModuleName key, a display MenuName and two hover images, and
 * fills its ModuleDetailList with SystemModuleDetail entries. Each entry carries a display name, a
 * permission number held as text, a namespace-qualified form class name held as text, two hover
 * images and a LocationPerX/LocationPerY pair of fractions. The class keeps no state and every
 * call constructs new objects, so the methods are independent and can be called in any order.
 */
using VELLENO.Interfaces.Persistence;

namespace VELLENO.Client.UIBiz
{
    /// <summary>
    /// Holds no fields, and every member is a static method, so nothing needs an instance. Each
    /// method has the same shape: build the parent, build each detail, add the details in a chosen
    /// order, then return the parent.
    /// </summary>
    internal class SystemModuleManager
    {
        /// <summary>
        /// 档案管理模块
        /// </summary>
        /// <returns></returns>
        public static SystemModule GetSystemModuleInfo_File()
        {
            // Top-level entry for the records area. On the parent, ModuleName is a short key such
            // as "File". The details below use the same property for a full form class name
            // instead, so code that reads ModuleName has to know which level it is looking at.
            SystemModule module = new SystemModule() { ModuleName = "File", MenuName = "档案管理" };
            // On every top-level module the resource ending in 2 is set for mouse enter and the
            // one ending in 1 for mouse leave. Most sub-menu entries below pair them the other way
            // round, with 1 on enter and 2 on leave, so check the suffixes against the images when
            // copying a line between levels.
            module.MouseEnterImage = Properties.Resources.主菜单_档案管理2;
            module.MouseLeaveImage = Properties.Resources.主菜单_档案管理1;

            // MenuName is the parent's MenuName, a hyphen, then the item name, and every entry in
            // this class follows that form. ModuleName is a form class name kept as a string. The
            // compiler does not check it, so renaming or moving that form leaves this text stale
            // until it is edited by hand.
            SystemModuleDetail submodule_Class = new SystemModuleDetail() { MenuName = "档案管理-班级管理", PrivilegeSysNO = "1", ModuleName = "VELLENO.Client.UI.Files.frmClassManagement" };
            submodule_Class.MouseEnterImage = Properties.Resources.子菜单_班级管理1;
            submodule_Class.MouseLeaveImage = Properties.Resources.子菜单_班级管理2;
            // These two values are fractions, not pixels. The four records entries form a
            // two-by-two grid with X at 0.2 or 0.55 and Y at 0.2 or 0.6. This class tile sits
            // top-left at (0.2, 0.2), the child-information tile is below it at (0.2, 0.6), and
            // the other two fill the right column.
            submodule_Class.LocationPerX = 0.2;
            submodule_Class.LocationPerY = 0.2;

            // PrivilegeSysNO is held as text. No two entries in this class share a value: the
            // blocks are 1–4, 10–13, 20–24, 40–44, 50–53, 60–64, 70–72, 80–88, 91–93 and 101–108.
            // Within each block some numbers are left unassigned.
            SystemModuleDetail submodule_Kid = new SystemModuleDetail() { MenuName = "档案管理-幼儿信息", PrivilegeSysNO = "2", ModuleName = "VELLENO.Client.UI.Files.frmStudentManagement" };
            submodule_Kid.MouseEnterImage = Properties.Resources.子菜单_幼儿信息1;
            submodule_Kid.MouseLeaveImage = Properties.Resources.子菜单_幼儿信息2;
            submodule_Kid.LocationPerX = 0.2;
            submodule_Kid.LocationPerY = 0.6;

            SystemModuleDetail submodule_FamilyMember = new SystemModuleDetail() { MenuName = "档案管理-家长信息", PrivilegeSysNO = "3", ModuleName = "VELLENO.Client.UI.Files.frmRelativeManagement" };
            submodule_FamilyMember.MouseEnterImage = Properties.Resources.子菜单_家长信息1;
            submodule_FamilyMember.MouseLeaveImage = Properties.Resources.子菜单_家长信息2;
            submodule_FamilyMember.LocationPerX = 0.55;
            submodule_FamilyMember.LocationPerY = 0.6;

            SystemModuleDetail submodule_Employer = new SystemModuleDetail() { MenuName = "档案管理-员工信息", PrivilegeSysNO = "4", ModuleName = "VELLENO.Client.UI.Files.frmEmployeeManagement" };
            submodule_Employer.MouseEnterImage = Properties.Resources.子菜单_员工信息1;
            submodule_Employer.MouseLeaveImage = Properties.Resources.子菜单_员工信息2;
            submodule_Employer.LocationPerX = 0.55;
            submodule_Employer.LocationPerY = 0.2;

            // ModuleDetailList is only added to here and is never created here. SystemModule must
            // therefore supply a non-null list when it is constructed, or the first Add throws.
            // The list follows the order of these calls, which makes it top-left, bottom-left,
            // bottom-right, top-right on the grid.
            module.ModuleDetailList.Add(submodule_Class);
            module.ModuleDetailList.Add(submodule_Kid);
            module.ModuleDetailList.Add(submodule_FamilyMember);
            module.ModuleDetailList.Add(submodule_Employer);

            // A later call builds a separate module and separate details, so changes a caller
            // makes to this returned tree do not appear in the next call's result.
            return module;
        }

        /// <summary>
        /// 安全管理模块
        /// </summary>
        /// <returns></returns>
        public static SystemModule GetSystemModuleInfo_Attendance()
        {
            // This area has nine entries, with permission numbers 80–88 and form classes outside
            // the VELLENO.Client.UI namespace. Their LocationPer values form a three-by-three
            // grid, with X and Y each taken from 0.1, 0.4 and 0.7.
            SystemModule module = new SystemModule() { ModuleName = "Attendance", MenuName = "安全管理" };
            module.MouseEnterImage = Properties.Resources.主菜单_安全管理2;
            module.MouseLeaveImage = Properties.Resources.主菜单_安全管理1;

            // The screens in this area name forms under DALDEFEN.ClientBiz rather than VELLENO.Client.UI,
            // so whatever opens them has to reach that namespace as well. Some class names end in
            // 2 (frmRealTime2, frmWorkCheckSetManagement2), and the string has to match that exact
            // name.
            SystemModuleDetail submodule_RealTime = new SystemModuleDetail() { MenuName = "安全管理-实时刷卡", PrivilegeSysNO = "85", ModuleName = "DALDEFEN.ClientBiz.Attendance.frmRealTime2" };
            submodule_RealTime.MouseEnterImage = Properties.Resources.子菜单_实时刷卡1;
            submodule_RealTime.MouseLeaveImage = Properties.Resources.子菜单_实时刷卡2;
            // (0.1, 0.1) puts the real-time tile in the top-left cell. The card-record query at
            // (0.4, 0.1) and today's-entry query at (0.7, 0.1) complete the first row. Rows two
            // and three use Y 0.4 and 0.7 in the same way.
            submodule_RealTime.LocationPerX = 0.1;
            submodule_RealTime.LocationPerY = 0.1;

            SystemModuleDetail submodule_CardRecordQuery = new SystemModuleDetail() { MenuName = "安全管理-出入记录", PrivilegeSysNO = "80", ModuleName = "DALDEFEN.ClientBiz.Attendance.frmCardRecordQuery" };
            submodule_CardRecordQuery.MouseEnterImage = Properties.Resources.子菜单_出入记录1;
            submodule_CardRecordQuery.MouseLeaveImage = Properties.Resources.子菜单_出入记录2;
            submodule_CardRecordQuery.LocationPerX = 0.4;
            submodule_CardRecordQuery.LocationPerY = 0.1;

            SystemModuleDetail submodule_CurrentInGardenStausQuery = new SystemModuleDetail() { MenuName = "安全管理-今日入园", PrivilegeSysNO = "87", ModuleName = "DALDEFEN.ClientBiz.Attendance.frmCurrentInGardenStausQuery" };
            submodule_CurrentInGardenStausQuery.MouseEnterImage = Properties.Resources.子菜单_今日入园1;
            submodule_CurrentInGardenStausQuery.MouseLeaveImage = Properties.Resources.子菜单_今日入园2;
            submodule_CurrentInGardenStausQuery.LocationPerX = 0.7;
            submodule_CurrentInGardenStausQuery.LocationPerY = 0.1;

            SystemModuleDetail submodule_WorkCheck = new SystemModuleDetail() { MenuName = "安全管理-学生考勤", PrivilegeSysNO = "82", ModuleName = "DALDEFEN.ClientBiz.Attendance.frmWorkCheckStudent" };
            submodule_WorkCheck.MouseEnterImage = Properties.Resources.子菜单_学生考勤1;
            submodule_WorkCheck.MouseLeaveImage = Properties.Resources.子菜单_学生考勤2;
            submodule_WorkCheck.LocationPerX = 0.1;
            submodule_WorkCheck.LocationPerY = 0.4;

            SystemModuleDetail submodule_WorkCheck_employee = new SystemModuleDetail() { MenuName = "安全管理-员工考勤", PrivilegeSysNO = "88", ModuleName = "DALDEFEN.ClientBiz.Attendance.frmWorkCheckEmployee" };
            submodule_WorkCheck_employee.MouseEnterImage = Properties.Resources.子菜单_员工考勤1;
            submodule_WorkCheck_employee.MouseLeaveImage = Properties.Resources.子菜单_员工考勤2;
            submodule_WorkCheck_employee.LocationPerX = 0.4;
            submodule_WorkCheck_employee.LocationPerY = 0.4;

            SystemModuleDetail submodule_ReportCenter = new SystemModuleDetail() { MenuName = "安全管理-报表中心", PrivilegeSysNO = "81", ModuleName = "DALDEFEN.ClientBiz.Attendance.frmReportCenter" };
            submodule_ReportCenter.MouseEnterImage = Properties.Resources.子菜单_报表中心1;
            submodule_ReportCenter.MouseLeaveImage = Properties.Resources.子菜单_报表中心2;
            submodule_ReportCenter.LocationPerX = 0.7;
            submodule_ReportCenter.LocationPerY = 0.4;

            SystemModuleDetail submodule_MachineManagement = new SystemModuleDetail() { MenuName = "安全管理-门口机管理", PrivilegeSysNO = "86", ModuleName = "DALDEFEN.ClientBiz.Attendance.frmMachineManagement" };
            submodule_MachineManagement.MouseEnterImage = Properties.Resources.子菜单_门口机管理1;
            submodule_MachineManagement.MouseLeaveImage = Properties.Resources.子菜单_门口机管理2;
            submodule_MachineManagement.LocationPerX = 0.1;
            submodule_MachineManagement.LocationPerY = 0.7;

            SystemModuleDetail submodule_CardMgr = new SystemModuleDetail() { MenuName = "安全管理-卡管理", PrivilegeSysNO = "83", ModuleName = "DALDEFEN.ClientBiz.Attendance.frmCardManager" };
            submodule_CardMgr.MouseEnterImage = Properties.Resources.子菜单_卡管理1;
            submodule_CardMgr.MouseLeaveImage = Properties.Resources.子菜单_卡管理2;
            submodule_CardMgr.LocationPerX = 0.4;
            submodule_CardMgr.LocationPerY = 0.7;

            SystemModuleDetail submodule_WorkCheckSet = new SystemModuleDetail() { MenuName = "安全管理-考勤管理", PrivilegeSysNO = "84", ModuleName = "DALDEFEN.ClientBiz.Attendance.frmWorkCheckSetManagement2" };
            submodule_WorkCheckSet.MouseEnterImage = Properties.Resources.子菜单_考勤管理1;
            submodule_WorkCheckSet.MouseLeaveImage = Properties.Resources.子菜单_考勤管理2;
            submodule_WorkCheckSet.LocationPerX = 0.7;
            submodule_WorkCheckSet.LocationPerY = 0.7;

            // The Add order here differs from the order in which the entries are built and from
            // their permission numbers, so the list runs 80, 81, 82, 87, 84, 85, 86, 83, 88.
            // Reordering these calls changes only the list order; each entry keeps its own
            // LocationPerX and LocationPerY values.
            module.ModuleDetailList.Add(submodule_CardRecordQuery);
            module.ModuleDetailList.Add(submodule_ReportCenter);
            module.ModuleDetailList.Add(submodule_WorkCheck);
            module.ModuleDetailList.Add(submodule_CurrentInGardenStausQuery);
            module.ModuleDetailList.Add(submodule_WorkCheckSet);
            module.ModuleDetailList.Add(submodule_RealTime);
            module.ModuleDetailList.Add(submodule_MachineManagement);
            module.ModuleDetailList.Add(submodule_CardMgr);
            module.ModuleDetailList.Add(submodule_WorkCheck_employee);

            return module;
        }
        /// <summary>
        /// 前台管理
        /// </summary>
        /// <returns></returns>
        public static SystemModule GetSystemModuleInfo_FrontDesk()
        {
            // This area has three entries numbered 91–93. They form a triangle: manual sign-in
            // sits alone in the top row at (0.35, 0.2), with visitors at (0.2, 0.6) and notices at
            // (0.55, 0.6) in the row below.
            SystemModule module = new SystemModule() { ModuleName = "FrontDesk", MenuName = "前台管理" };
            module.MouseEnterImage = Properties.Resources.主菜单_前台管理2;
            module.MouseLeaveImage = Properties.Resources.主菜单_前台管理1;

            // The front-desk forms also live under DALDEFEN.ClientBiz. This block's permission numbers
            // start at 91, not 90.
            SystemModuleDetail submodule_ManualSignCard = new SystemModuleDetail() { MenuName = "前台管理-手工签卡", PrivilegeSysNO = "91", ModuleName = "DALDEFEN.ClientBiz.FrontDesk.frmHandRecord" };
            submodule_ManualSignCard.MouseEnterImage = Properties.Resources.子菜单_手工签卡1;
            submodule_ManualSignCard.MouseLeaveImage = Properties.Resources.子菜单_手工签卡2;
            submodule_ManualSignCard.LocationPerX = 0.35;
            submodule_ManualSignCard.LocationPerY = 0.2;

            SystemModuleDetail submodule_Visitors = new SystemModuleDetail() { MenuName = "前台管理-访客管理", PrivilegeSysNO = "92", ModuleName = "DALDEFEN.ClientBiz.FrontDesk.frmVisitorManagement" };
            submodule_Visitors.MouseEnterImage = Properties.Resources.子菜单_访客管理1;
            submodule_Visitors.MouseLeaveImage = Properties.Resources.子菜单_访客管理2;
            submodule_Visitors.LocationPerX = 0.2;
            submodule_Visitors.LocationPerY = 0.6;

            SystemModuleDetail submodule_KindergartenHearsay = new SystemModuleDetail() { MenuName = "前台管理-园办通知", PrivilegeSysNO = "93", ModuleName = "DALDEFEN.ClientBiz.FrontDesk.frmNotification" };
            submodule_KindergartenHearsay.MouseEnterImage = Properties.Resources.子菜单_园办通知1;
            submodule_KindergartenHearsay.MouseLeaveImage = Properties.Resources.子菜单_园办通知2;
            submodule_KindergartenHearsay.LocationPerX = 0.55;
            submodule_KindergartenHearsay.LocationPerY = 0.6;

            // Added in building order, which here is also permission order: 91, 92, 93.
            module.ModuleDetailList.Add(submodule_ManualSignCard);
            module.ModuleDetailList.Add(submodule_Visitors);
            module.ModuleDetailList.Add(submodule_KindergartenHearsay);

            return module;
        }

        /// <summary>
        /// 短信管理
        /// </summary>
        /// <returns></returns>
        public static SystemModule GetSystemModuleInfo_MobileMessage()
        {
            // This area has three entries with permission numbers 10, 11 and 13. No entry in this
            // class uses 12, so the gap is free as far as this class shows.
            SystemModule module = new SystemModule() { ModuleName = "MobileMessage", MenuName = "短信管理" };
            module.MouseEnterImage = Properties.Resources.主菜单_短信管理2;
            module.MouseLeaveImage = Properties.Resources.主菜单_短信管理1;

            SystemModuleDetail submodule_SmsBatchSending = new SystemModuleDetail() { MenuName = "短信管理-短信群发", PrivilegeSysNO = "10", ModuleName = "VELLENO.Client.UI.MobileMessage.frmSendMessage" };
            submodule_SmsBatchSending.MouseEnterImage = Properties.Resources.子菜单_短信群发1;
            submodule_SmsBatchSending.MouseLeaveImage = Properties.Resources.子菜单_短信群发2;
            submodule_SmsBatchSending.LocationPerX = 0.2;
            // Batch sending and the outbox share Y 0.4, at X 0.2 and 0.6, and account settings
            // sits below them at (0.35, 0.6). This area therefore starts at a middle row, while
            // every other area except the attendance area starts its top row at Y 0.2.
            submodule_SmsBatchSending.LocationPerY = 0.4;

            SystemModuleDetail submodule_SmsOutbox = new SystemModuleDetail() { MenuName = "短信管理-发件箱", PrivilegeSysNO = "11", ModuleName = "VELLENO.Client.UI.MobileMessage.frmMobileMessageQuery" };
            submodule_SmsOutbox.MouseEnterImage = Properties.Resources.子菜单_发件箱1;
            submodule_SmsOutbox.MouseLeaveImage = Properties.Resources.子菜单_发件箱2;
            submodule_SmsOutbox.LocationPerX = 0.6;
            submodule_SmsOutbox.LocationPerY = 0.4;

            SystemModuleDetail submodule_SmsSettings = new SystemModuleDetail() { MenuName = "短信管理-账户设置", PrivilegeSysNO = "13", ModuleName = "VELLENO.Client.UI.MobileMessage.frmMobileMessageBaseSetup" };
            submodule_SmsSettings.MouseEnterImage = Properties.Resources.子菜单_账户设置1;
            submodule_SmsSettings.MouseLeaveImage = Properties.Resources.子菜单_账户设置2;
            submodule_SmsSettings.LocationPerX = 0.35;
            submodule_SmsSettings.LocationPerY = 0.6;

            module.ModuleDetailList.Add(submodule_SmsBatchSending);
            module.ModuleDetailList.Add(submodule_SmsOutbox);
            module.ModuleDetailList.Add(submodule_SmsSettings);

            return module;
        }

        /// <summary>
        /// 系统设置
        /// </summary>
        /// <returns></returns>
        public static SystemModule GetSystemModuleInfo_SystemSetting()
        {
            // This area has four entries in a two-by-two grid that uses the same X values, 0.2 and
            // 0.55, and Y values, 0.2 and 0.6, as the records area. Permission numbers are 20, 21,
            // 23 and 24, and 22 is not assigned in this class.
            SystemModule module = new SystemModule() { ModuleName = "SystemSetting", MenuName = "系统设置" };
            module.MouseEnterImage = Properties.Resources.主菜单_系统设置2;
            module.MouseLeaveImage = Properties.Resources.主菜单_系统设置1;

            // Data definition is placed bottom-left at (0.2, 0.6) even though it is built and
            // added first. User management, built second, takes the top-left cell.
            SystemModuleDetail submodule_DataSetting = new SystemModuleDetail() { MenuName = "系统设置-数据定义", PrivilegeSysNO = "20", ModuleName = "VELLENO.Client.UI.SystemSetting.frmDataDefinition" };
            submodule_DataSetting.MouseEnterImage = Properties.Resources.子菜单_数据定义1;
            submodule_DataSetting.MouseLeaveImage = Properties.Resources.子菜单_数据定义2;
            submodule_DataSetting.LocationPerX = 0.2;
            submodule_DataSetting.LocationPerY = 0.6;

            SystemModuleDetail submodule_AccountManagement = new SystemModuleDetail() { MenuName = "系统设置-用户管理", PrivilegeSysNO = "21", ModuleName = "VELLENO.Client.UI.SystemSetting.frmLoginUserManagement" };
            submodule_AccountManagement.MouseEnterImage = Properties.Resources.子菜单_用户管理1;
            submodule_AccountManagement.MouseLeaveImage = Properties.Resources.子菜单_用户管理2;
            submodule_AccountManagement.LocationPerX = 0.2;
            submodule_AccountManagement.LocationPerY = 0.2;

            // This form comes from the VELLENO.Client.UI.Web namespace, alongside frmWeb1 to frmWeb8
            // of the home-school area. Its permission number, 24, still belongs to the settings
            // block, not to the 101–108 range.
            SystemModuleDetail submodule_KindergartenInfo = new SystemModuleDetail() { MenuName = "系统设置-幼儿园简介", PrivilegeSysNO = "24", ModuleName = "VELLENO.Client.UI.Web.frmWeb9" };
            submodule_KindergartenInfo.MouseEnterImage = Properties.Resources.子菜单_幼儿园简介1;
            submodule_KindergartenInfo.MouseLeaveImage = Properties.Resources.子菜单_幼儿园简介2;
            submodule_KindergartenInfo.LocationPerX = 0.55;
            submodule_KindergartenInfo.LocationPerY = 0.2;

            // The log entry is numbered 23 but is added after the profile entry numbered 24, so
            // the list order in this area is 20, 21, 24, 23.
            SystemModuleDetail submodule_SystemLog = new SystemModuleDetail() { MenuName = "系统设置-系统日志", PrivilegeSysNO = "23", ModuleName = "VELLENO.Client.UI.SystemSetting.frmLogOperation" };
            submodule_SystemLog.MouseEnterImage = Properties.Resources.子菜单_系统日志2;
            submodule_SystemLog.MouseLeaveImage = Properties.Resources.子菜单_系统日志1;
            submodule_SystemLog.LocationPerX = 0.55;
            submodule_SystemLog.LocationPerY = 0.6;

            // Traced on the grid, the list order is bottom-left, top-left, top-right,
            // bottom-right.
            module.ModuleDetailList.Add(submodule_DataSetting);
            module.ModuleDetailList.Add(submodule_AccountManagement);
            module.ModuleDetailList.Add(submodule_KindergartenInfo);
            module.ModuleDetailList.Add(submodule_SystemLog);

            return module;
        }

        /// <summary>
        /// 健康档案
        /// </summary>
        /// <returns></returns>
        public static SystemModule GetSystemModuleInfo_Health()
        {
            // This area has four entries numbered 40, 42, 43 and 44, and 41 is not assigned in
            // this class. They use the shared two-by-two grid and are added column by column:
            // physical exams top-left, morning checks bottom-left, immunisation top-right,
            // medication reminders bottom-right.
            SystemModule module = new SystemModule() { ModuleName = "Health", MenuName = "健康档案" };
            module.MouseEnterImage = Properties.Resources.主菜单_健康档案2;
            module.MouseLeaveImage = Properties.Resources.主菜单_健康档案1;

            SystemModuleDetail submodule_PhysicalExaminationMgr = new SystemModuleDetail() { MenuName = "健康档案-体检管理", PrivilegeSysNO = "40", ModuleName = "VELLENO.Client.UI.Health.frmPhysicalExaminationManagement" };
            submodule_PhysicalExaminationMgr.MouseEnterImage = Properties.Resources.子菜单_体检管理1;
            submodule_PhysicalExaminationMgr.MouseLeaveImage = Properties.Resources.子菜单_体检管理2;
            submodule_PhysicalExaminationMgr.LocationPerX = 0.2;
            submodule_PhysicalExaminationMgr.LocationPerY = 0.2;

            SystemModuleDetail submodule_MorningCheckMgr = new SystemModuleDetail() { MenuName = "健康档案-晨检管理", PrivilegeSysNO = "42", ModuleName = "VELLENO.Client.UI.Health.frmMorningCheckManagement" };
            submodule_MorningCheckMgr.MouseEnterImage = Properties.Resources.子菜单_晨检管理1;
            submodule_MorningCheckMgr.MouseLeaveImage = Properties.Resources.子菜单_晨检管理2;
            submodule_MorningCheckMgr.LocationPerX = 0.2;
            submodule_MorningCheckMgr.LocationPerY = 0.6;

            SystemModuleDetail submodule_VaccineMgr = new SystemModuleDetail() { MenuName = "健康档案-免疫管理", PrivilegeSysNO = "43", ModuleName = "VELLENO.Client.UI.Health.frmImmuneManagement" };
            submodule_VaccineMgr.MouseEnterImage = Properties.Resources.子菜单_免疫管理1;
            submodule_VaccineMgr.MouseLeaveImage = Properties.Resources.子菜单_免疫管理2;
            submodule_VaccineMgr.LocationPerX = 0.55;
            submodule_VaccineMgr.LocationPerY = 0.2;

            SystemModuleDetail submodule_MedicationReminder = new SystemModuleDetail() { MenuName = "健康档案-服药提醒", PrivilegeSysNO = "44", ModuleName = "VELLENO.Client.UI.Health.frmMedinceRemindCarderDetail" };
            submodule_MedicationReminder.MouseEnterImage = Properties.Resources.子菜单_服药提醒1;
            submodule_MedicationReminder.MouseLeaveImage = Properties.Resources.子菜单_服药提醒2;
            submodule_MedicationReminder.LocationPerX = 0.55;
            submodule_MedicationReminder.LocationPerY = 0.6;

            module.ModuleDetailList.Add(submodule_PhysicalExaminationMgr);
            module.ModuleDetailList.Add(submodule_MorningCheckMgr);
            module.ModuleDetailList.Add(submodule_VaccineMgr);
            module.ModuleDetailList.Add(submodule_MedicationReminder);

            return module;
        }

        /// <summary>
        /// 财务
        /// </summary>
        /// <returns></returns>
        public static SystemModule GetSystemModuleInfo_Financial()
        {
            // The key is "Finance", not the "Financial" that appears in the method name and in the
            // forms' namespace VELLENO.Client.UI.Financial. Anything that matches on this
            // ModuleName has to use "Finance".
            SystemModule module = new SystemModule() { ModuleName = "Finance", MenuName = "财务管理" };
            module.MouseEnterImage = Properties.Resources.主菜单_财务管理2;
            module.MouseLeaveImage = Properties.Resources.主菜单_财务管理1;

            SystemModuleDetail submodule_ChargeBilling = new SystemModuleDetail() { MenuName = "财务管理-费用打单", PrivilegeSysNO = "50", ModuleName = "VELLENO.Client.UI.Financial.frmReceipt_And_Print" };
            submodule_ChargeBilling.MouseEnterImage = Properties.Resources.子菜单_费用打单1;
            submodule_ChargeBilling.MouseLeaveImage = Properties.Resources.子菜单_费用打单2;
            submodule_ChargeBilling.LocationPerX = 0.2;
            submodule_ChargeBilling.LocationPerY = 0.2;

            SystemModuleDetail submodule_FinancialSupervision = new SystemModuleDetail() { MenuName = "财务管理-财务统计报表", PrivilegeSysNO = "51", ModuleName = "VELLENO.Client.UI.Financial.frmFinancialReport" };
            // The statistics tile uses the generic statistics-report sub-menu image pair, and the
            // warehousing statistics entry uses the same pair. Replacing either resource therefore
            // changes both tiles.
            submodule_FinancialSupervision.MouseEnterImage = Properties.Resources.子菜单_统计报表1;
            submodule_FinancialSupervision.MouseLeaveImage = Properties.Resources.子菜单_统计报表2;
            submodule_FinancialSupervision.LocationPerX = 0.55;
            submodule_FinancialSupervision.LocationPerY = 0.6;

            SystemModuleDetail submodule_ChargeSet = new SystemModuleDetail() { MenuName = "财务管理-费用设置", PrivilegeSysNO = "52", ModuleName = "VELLENO.Client.UI.Financial.frmFinancialProjectManagement" };
            submodule_ChargeSet.MouseEnterImage = Properties.Resources.子菜单_费用设置1;
            submodule_ChargeSet.MouseLeaveImage = Properties.Resources.子菜单_费用设置2;
            submodule_ChargeSet.LocationPerX = 0.2;
            submodule_ChargeSet.LocationPerY = 0.6;

            SystemModuleDetail submodule_ChargeQry = new SystemModuleDetail() { MenuName = "财务管理-收费单查询", PrivilegeSysNO = "53", ModuleName = "VELLENO.Client.UI.Financial.frmReceiptQuery" };
            submodule_ChargeQry.MouseEnterImage = Properties.Resources.子菜单_收费单查询1;
            submodule_ChargeQry.MouseLeaveImage = Properties.Resources.子菜单_收费单查询2;
            submodule_ChargeQry.LocationPerX = 0.55;
            submodule_ChargeQry.LocationPerY = 0.2;

            // Numbers 50–53 are added in order, but the grid cells this order visits are top-left,
            // bottom-right, bottom-left, top-right.
            module.ModuleDetailList.Add(submodule_ChargeBilling);
            module.ModuleDetailList.Add(submodule_FinancialSupervision);
            module.ModuleDetailList.Add(submodule_ChargeSet);
            module.ModuleDetailList.Add(submodule_ChargeQry);

            return module;
        }

        /// <summary>
        /// 仓储
        /// </summary>
        /// <returns></returns>
        public static SystemModule GetSystemModuleInfo_Warehousing()
        {
            // This area has five entries, 60–64, in two rows. Stock-in at (0.25, 0.2) and
            // stock-out at (0.55, 0.2) form the top row. The dictionary at X 0.1, the query at 0.4
            // and the statistics at 0.7 share Y 0.6 below.
            SystemModule module = new SystemModule() { ModuleName = "Warehousing", MenuName = "仓储管理" };
            module.MouseEnterImage = Properties.Resources.主菜单_仓储管理2;
            module.MouseLeaveImage = Properties.Resources.主菜单_仓储管理1;

            //仓储管理-系统字典
            SystemModuleDetail submodule_SystemDictionary = new SystemModuleDetail() { MenuName = "仓储管理-系统字典", PrivilegeSysNO = "60", ModuleName = "VELLENO.Client.UI.Warehousing.frmDataDefinitionWH" };
            submodule_SystemDictionary.MouseEnterImage = Properties.Resources.子菜单_系统字典1;
            submodule_SystemDictionary.MouseLeaveImage = Properties.Resources.子菜单_系统字典2;
            submodule_SystemDictionary.LocationPerX = 0.1;
            submodule_SystemDictionary.LocationPerY = 0.6;

            //仓储管理-仓储入库
            SystemModuleDetail submodule_AdmissionManagement = new SystemModuleDetail() { MenuName = "仓储管理-仓储入库", PrivilegeSysNO = "61", ModuleName = "VELLENO.Client.UI.Warehousing.frmStockInManagement" };
            submodule_AdmissionManagement.MouseEnterImage = Properties.Resources.子菜单_入库业务1;
            submodule_AdmissionManagement.MouseLeaveImage = Properties.Resources.子菜单_入库业务2;
            submodule_AdmissionManagement.LocationPerX = 0.25;
            submodule_AdmissionManagement.LocationPerY = 0.2;

            //仓储管理-仓储出库
            SystemModuleDetail submodule_OutboundManagement = new SystemModuleDetail() { MenuName = "仓储管理-仓储出库", PrivilegeSysNO = "62", ModuleName = "VELLENO.Client.UI.Warehousing.frmStockOutManagement" };
            submodule_OutboundManagement.MouseEnterImage = Properties.Resources.子菜单_出库业务1;
            submodule_OutboundManagement.MouseLeaveImage = Properties.Resources.子菜单_出库业务2;
            submodule_OutboundManagement.LocationPerX = 0.55;
            submodule_OutboundManagement.LocationPerY = 0.2;

            //仓储管理-仓储统计报表
            SystemModuleDetail submodule_WarehouseStatistics = new SystemModuleDetail() { MenuName = "仓储管理-仓储统计报表", PrivilegeSysNO = "63", ModuleName = "VELLENO.Client.UI.Warehousing.frmStockQuery" };
            submodule_WarehouseStatistics.MouseEnterImage = Properties.Resources.子菜单_统计报表1;
            submodule_WarehouseStatistics.MouseLeaveImage = Properties.Resources.子菜单_统计报表2;
            submodule_WarehouseStatistics.LocationPerX = 0.7;
            submodule_WarehouseStatistics.LocationPerY = 0.6;

            //仓储管理-仓储查询
            SystemModuleDetail submodule_SearchManager = new SystemModuleDetail() { MenuName = "仓储管理-仓储查询", PrivilegeSysNO = "64", ModuleName = "VELLENO.Client.UI.Warehousing.frmInventoryManagement" };
            submodule_SearchManager.MouseEnterImage = Properties.Resources.子菜单_仓储查询1;
            submodule_SearchManager.MouseLeaveImage = Properties.Resources.子菜单_仓储查询2;
            submodule_SearchManager.LocationPerX = 0.4;
            submodule_SearchManager.LocationPerY = 0.6;

            // The list follows permission numbers 60 to 64. Its X values therefore come out as
            // 0.1, 0.25, 0.55, 0.7, 0.4 rather than running left to right.
            module.ModuleDetailList.Add(submodule_SystemDictionary);
            module.ModuleDetailList.Add(submodule_AdmissionManagement);
            module.ModuleDetailList.Add(submodule_OutboundManagement);
            module.ModuleDetailList.Add(submodule_WarehouseStatistics);
            module.ModuleDetailList.Add(submodule_SearchManager);

            return module;
        }

        /// <summary>
        /// 营养膳食模块
        /// </summary>
        /// <returns></returns>
        public static SystemModule GetSystemModuleInfo_Diet()
        {
            // This area has three entries, 70–72, in the same triangle as the front-desk area: one
            // tile at (0.35, 0.2), and two at Y 0.6 with X 0.2 and 0.55.
            SystemModule module = new SystemModule() { ModuleName = "Diet", MenuName = "营养膳食" };
            module.MouseEnterImage = Properties.Resources.主菜单_营养膳食2;
            module.MouseLeaveImage = Properties.Resources.主菜单_营养膳食1;

            SystemModuleDetail submodule_FoodManagement = new SystemModuleDetail() { MenuName = "营养膳食-食材食谱", PrivilegeSysNO = "70", ModuleName = "VELLENO.Client.UI.Diet.frmDietDefinitionManagement" };
            submodule_FoodManagement.MouseEnterImage = Properties.Resources.子菜单_食材食谱1;
            submodule_FoodManagement.MouseLeaveImage = Properties.Resources.子菜单_食材食谱2;
            submodule_FoodManagement.LocationPerX = 0.35;
            submodule_FoodManagement.LocationPerY = 0.2;

            SystemModuleDetail submodule_RecipesManager = new SystemModuleDetail() { MenuName = "营养膳食-膳食搭配", PrivilegeSysNO = "71", ModuleName = "VELLENO.Client.UI.Diet.frmDietArrangeManagement" };
            submodule_RecipesManager.MouseEnterImage = Properties.Resources.子菜单_膳食搭配1;
            submodule_RecipesManager.MouseLeaveImage = Properties.Resources.子菜单_膳食搭配2;
            submodule_RecipesManager.LocationPerX = 0.2;
            submodule_RecipesManager.LocationPerY = 0.6;

            SystemModuleDetail submodule_DietaryStatistics = new SystemModuleDetail() { MenuName = "营养膳食-统计报表", PrivilegeSysNO = "72", ModuleName = "VELLENO.Client.UI.Diet.frmDietAnalysis" };
            // This statistics tile has its own diet image resources, unlike the finance and
            // warehousing statistics tiles, which share one pair.
            submodule_DietaryStatistics.MouseEnterImage = Properties.Resources.子菜单_膳食统计报表1;
            submodule_DietaryStatistics.MouseLeaveImage = Properties.Resources.子菜单_膳食统计报表2;
            submodule_DietaryStatistics.LocationPerX = 0.55;
            submodule_DietaryStatistics.LocationPerY = 0.6;

            module.ModuleDetailList.Add(submodule_FoodManagement);
            module.ModuleDetailList.Add(submodule_RecipesManager);
            module.ModuleDetailList.Add(submodule_DietaryStatistics);

            return module;
        }

        /// <summary>
        /// 家校沟通
        /// </summary>
        /// <returns></returns>
        public static SystemModule GetSystemModuleInfo_Web()
        {
            // This area has eight entries in a four-by-two grid. X steps by 0.2 from 0.1 to 0.7,
            // and Y is 0.2 for the first row and 0.6 for the second. The permission number of
            // entry n is 100 + n and its form class is frmWebn, so frmWeb3 carries 103.
            SystemModule module = new SystemModule() { ModuleName = "Web", MenuName = "家校沟通" };
            module.MouseEnterImage = Properties.Resources.主菜单_家校沟通2;
            module.MouseLeaveImage = Properties.Resources.主菜单_家校沟通1;

            // The first entry takes the first cell of the top row at (0.1, 0.2). The fourth entry
            // ends that row at (0.7, 0.2), and the fifth starts the second row at (0.1, 0.6).
            SystemModuleDetail submodule_KindergartenNotice = new SystemModuleDetail() { MenuName = "家校沟通-园内公告", PrivilegeSysNO = "101", ModuleName = "VELLENO.Client.UI.Web.frmWeb1" };
            submodule_KindergartenNotice.MouseEnterImage = Properties.Resources.子菜单_园内公告1;
            submodule_KindergartenNotice.MouseLeaveImage = Properties.Resources.子菜单_园内公告2;
            submodule_KindergartenNotice.LocationPerX = 0.1;
            submodule_KindergartenNotice.LocationPerY = 0.2;

            SystemModuleDetail submodule_HomeSchoolInteraction = new SystemModuleDetail() { MenuName = "家校沟通-家园互动", PrivilegeSysNO = "102", ModuleName = "VELLENO.Client.UI.Web.frmWeb2" };
            submodule_HomeSchoolInteraction.MouseEnterImage = Properties.Resources.子菜单_家园互动1;
            submodule_HomeSchoolInteraction.MouseLeaveImage = Properties.Resources.子菜单_家园互动2;
            submodule_HomeSchoolInteraction.LocationPerX = 0.3;
            submodule_HomeSchoolInteraction.LocationPerY = 0.2;

            SystemModuleDetail submodule_KidResume = new SystemModuleDetail() { MenuName = "家校沟通-在园表现", PrivilegeSysNO = "103", ModuleName = "VELLENO.Client.UI.Web.frmWeb3" };
            submodule_KidResume.MouseEnterImage = Properties.Resources.子菜单_在园表现1;
            submodule_KidResume.MouseLeaveImage = Properties.Resources.子菜单_在园表现2;
            submodule_KidResume.LocationPerX = 0.5;
            submodule_KidResume.LocationPerY = 0.2;

            SystemModuleDetail submodule_WeeklyRecipes = new SystemModuleDetail() { MenuName = "家校沟通-每周食谱", PrivilegeSysNO = "104", ModuleName = "VELLENO.Client.UI.Web.frmWeb4" };
            submodule_WeeklyRecipes.MouseEnterImage = Properties.Resources.子菜单_每周食谱1;
            submodule_WeeklyRecipes.MouseLeaveImage = Properties.Resources.子菜单_每周食谱2;
            submodule_WeeklyRecipes.LocationPerX = 0.7;
            submodule_WeeklyRecipes.LocationPerY = 0.2;

            SystemModuleDetail submodule_ClassSchedule = new SystemModuleDetail() { MenuName = "家校沟通-课程表", PrivilegeSysNO = "105", ModuleName = "VELLENO.Client.UI.Web.frmWeb5" };
            submodule_ClassSchedule.MouseEnterImage = Properties.Resources.子菜单_课程表1;
            submodule_ClassSchedule.MouseLeaveImage = Properties.Resources.子菜单_课程表2;
            submodule_ClassSchedule.LocationPerX = 0.1;
            submodule_ClassSchedule.LocationPerY = 0.6;

            SystemModuleDetail submodule_GrowthRecords = new SystemModuleDetail() { MenuName = "家校沟通-成长记录", PrivilegeSysNO = "106", ModuleName = "VELLENO.Client.UI.Web.frmWeb6" };
            submodule_GrowthRecords.MouseEnterImage = Properties.Resources.子菜单_成长记录1;
            submodule_GrowthRecords.MouseLeaveImage = Properties.Resources.子菜单_成长记录2;
            submodule_GrowthRecords.LocationPerX = 0.3;
            submodule_GrowthRecords.LocationPerY = 0.6;

            SystemModuleDetail submodule_ShuttlemBusRecord = new SystemModuleDetail() { MenuName = "家校沟通-校车记录", PrivilegeSysNO = "107", ModuleName = "VELLENO.Client.UI.Web.frmWeb7" };
            submodule_ShuttlemBusRecord.MouseEnterImage = Properties.Resources.子菜单_校车记录1;
            submodule_ShuttlemBusRecord.MouseLeaveImage = Properties.Resources.子菜单_校车记录2;
            submodule_ShuttlemBusRecord.LocationPerX = 0.5;
            submodule_ShuttlemBusRecord.LocationPerY = 0.6;

            SystemModuleDetail submodule_OpenThat = new SystemModuleDetail() { MenuName = "家校沟通-开通看宝宝", PrivilegeSysNO = "108", ModuleName = "VELLENO.Client.UI.Web.frmWeb8" };
            submodule_OpenThat.MouseEnterImage = Properties.Resources.子菜单_开通看宝宝1;
            submodule_OpenThat.MouseLeaveImage = Properties.Resources.子菜单_开通看宝宝2;
            submodule_OpenThat.LocationPerX = 0.7;
            submodule_OpenThat.LocationPerY = 0.6;

            // Here the Add order matches building order, permission order and row-major grid
            // order. List index i, counted from 0, gives permission 101 + i and X = 0.1 + 0.2 × (i
            // mod 4). For example, i = 5 gives 106 and X 0.3, which is the growth-record tile.
            module.ModuleDetailList.Add(submodule_KindergartenNotice);
            module.ModuleDetailList.Add(submodule_HomeSchoolInteraction);
            module.ModuleDetailList.Add(submodule_KidResume);
            module.ModuleDetailList.Add(submodule_WeeklyRecipes);
            module.ModuleDetailList.Add(submodule_ClassSchedule);
            module.ModuleDetailList.Add(submodule_GrowthRecords);
            module.ModuleDetailList.Add(submodule_ShuttlemBusRecord);
            module.ModuleDetailList.Add(submodule_OpenThat);

            // Returns the finished tree. Nothing is cached, so each call yields a new module and a
            // new list of details.
            return module;
        }
    }
}
