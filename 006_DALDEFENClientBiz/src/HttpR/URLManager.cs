/*
 * Builds every server address the client uses from one base address and the school id. InitURL1
 * sets only the login and class-query addresses, after reading the test flag from appSettings.
 * InitURL2 fills all the address fields, including the class-query address again, using whatever
 * SchoolID and test flag hold at that moment. The base comes from the CloudBaseURL setting when
 * present, otherwise from a default host chosen by BaseStage. Addresses containing {0} are
 * templates that callers fill by formatting, and a few end with a slash or a query key so callers
 * can append a value.
 */
using System;

namespace DALDEFEN.ClientBiz.HttpR
{
    /// <summary>
    /// Static holder for every service address; all fields stay null until InitURL2 runs, and both
    /// init methods read SchoolID and LanrefenTestStatus at call time, so those must be set first.
    /// </summary>
    public class URLManager
    {
        /// <summary>
        /// Stays 0 until set elsewhere, and it is copied into the strings when they are built.
        /// After it changes, InitURL2 must run again for the addresses to follow.
        /// </summary>
        public static long SchoolID = 0;
        public static string LanrefenTestStatus = string.Empty;
        
        public static void InitURL1()
        {
            // A missing LanrefenTestStatus key makes the indexer return null and ToString throw;
            // the empty catch keeps the previous value, which by default selects the www host.
            try
            {
                LanrefenTestStatus = System.Configuration.ConfigurationManager.AppSettings["LanrefenTestStatus"].ToString().Trim();
            }
            catch
            { }

            // The base is resolved here for this call only; InitURL2 resolves it again on its own.
            string URL_Base = GetBase("CloudBaseURL", "https://" + BaseStage + ".lanrefens.example/");
            string URL_Base_kindergarten = URL_Base + "kindergarten/";

            // Unlike the class address below, the login address does not include SchoolID.
            URL_Login = URL_Base + "employee_login.do"; //登录接口

            URL_Class_Get = URL_Base_kindergarten + SchoolID + "/class";    //班级查询接口
        }

        /// <summary>
        /// appSettings 中配置了 key 时用它作基地址，否则用原地址
        /// </summary>
        public static string GetBase(string key, string URL)
        {
            // A configured value replaces the whole base, BaseStage included, and is used
            // verbatim. It needs a trailing slash because the paths are appended directly.
            return System.Configuration.ConfigurationManager.AppSettings[key] ?? URL;
        }

        public static string BaseStage
        {
            get
            {
                // Any value other than "1", including the empty default, selects the www host.
                if (LanrefenTestStatus == "1")
                    return "stage2";
                else
                    return "www";
            }
        }

        /// <summary>
        /// The school record address: the unversioned kindergarten path plus SchoolID, with no
        /// trailing slash.
        /// </summary>
        public static string URL_School;
        
        public static string URL_Login;        //登录接口
        public static string URL_Class_Get;    //班级查询接口
        public static string URL_Class_Post;   //班级更新(修改，增，删)接口
        public static string URL_Class_Relationship;   //班级与员工关系接口
        
        public static string URL_Student;        //学生接口
        public static string URL_Relative;       //家长信息接口
        public static string URL_Employee;       //员工接口
        public static string URL_Relationship;   //亲属关系接口

        public static string URL_Employee_Card;  //员工卡注册接口
        public static string URL_ErrorCardCheck; //错误卡（Error Card）接口
        public static string URL_CardCheck;      //学生刷卡接口

        public static string URL_CardRecord_Parent;   //家长考勤接口
        public static string URL_CardRecord_Employee; //员工考勤接口
        public static string URL_CardRecord_History;  //历史考勤接口

        public static string URL_Visitor;        //访客签到接口

        public static string URL_InternalNotification; //园内通知
        public static string URL_InternalNotification_Feedback;//园内通知反馈统计还有家长确认

        public static string URL_Config;         //本园配置接口

        public static string URL_SMS;            //发送300条以内短信接口
        public static string URL_SMS_Group;      //短信群发接口

        public static string URL_WorkShift;      //班次功能
        public static string URL_HealthExam;     //学生体检接口
        public static string URL_ImmuneRecord;   //学生免疫接种接口
        public static string URL_MorningCheck;   //学生晨检信息接口
        public static string URL_HealthRemind;   //学生吃药提醒接口
        
        public static string URL_FinancialProject;        //收费项目接口
        public static string URL_FinancialProjectGroup;   //收费项目分组接口
        public static string URL_FinancialReceipt;        // 收费通知单接口

        public static string URL_Goods;          //商品接口
        public static string URL_GoodsOrigin;    //商品供应商接口
        public static string URL_Stocking;       //商品进货接口(加)
        public static string URL_Inventory;      //商品盘点接口
        public static string URL_Warehouse;      //仓库接口

        public static string URL_UserPrivilege;    //用户权限接口
        public static string URL_EmployeePassword; //员工更新登录密码

        public static string URL_DietArrange;      //食谱安排接口
        public static string URL_DietArrangeGroup; //食谱安排组接口
        public static string URL_DietNutrition;    //常见食材接口
        public static string URL_DietMenu;         //菜品接口

        public static string URL_Hardware;   //设备接口
        public static string URL_Camera;     //摄像头接口

        public static string URL_DailyLog_Student;  //幼儿一日记录接口
        public static string URL_DailyLog_Employee; //员工一日记录接口
        public static string URL_DailyLog_Class;    //班级一日记录接口

        public static string URL_Card;       //IC/ID 卡管理接口

        public static string URL_PhoneCheck; //手机验证接口
        public static string URL_DataEnumeration;//数据枚举接口
        public static string URL_LogStore;//日志收藏接口
        public static void InitURL2()
        {
            string URL_Base = GetBase("CloudBaseURL", "https://" + BaseStage + ".lanrefens.example/");
            string URL_Base_kindergarten = URL_Base + "kindergarten/";

            // With SchoolID 42, URL_API_Version3 is the base plus api/v3/kindergarten/42/, so
            // URL_Student ends in api/v3/kindergarten/42/student.
            string URL_API_Version3 = URL_Base + "api/v3/kindergarten/" + SchoolID + "/";
            string URL_API_Version4 = URL_Base + "api/v4/kindergarten/" + SchoolID + "/"; 

            URL_School = URL_Base_kindergarten + SchoolID;

            URL_Class_Get = URL_Base_kindergarten + SchoolID + "/class";    //班级查询接口
            // Adds only a slash, so callers append the class id after it.
            URL_Class_Post = URL_Class_Get + "/";     //班级更新(修改，增，删)接口

            URL_Student = URL_API_Version3 + "student";   //学生接口
            URL_Relative = URL_API_Version3 + "relative"; //家长接口
            URL_Employee = URL_API_Version3 + "employee"; //员工接口

            URL_Relationship = URL_Base_kindergarten + SchoolID + "/relationship";     //家庭关系接口
            // Class relationships use the v3 path, while the class query above uses the
            // unversioned one.
            URL_Class_Relationship = URL_API_Version3 + "class"; 

            URL_Employee_Card = URL_API_Version3 + "employee_card"; //员工卡注册接口
            URL_ErrorCardCheck = URL_API_Version3 + "error_card";   //错误卡(Error Card)接口
            URL_CardCheck = URL_API_Version3 + "card_check/";        //学生刷卡接口

            URL_Visitor = URL_API_Version3 + "visitor"; //访客签到接口

            URL_InternalNotification = URL_API_Version3 + "internal_notification";
            // A template: the caller fills {0}, giving internal_notification/<value>/feedback.
            URL_InternalNotification_Feedback = URL_InternalNotification + "/{0}/feedback"; //园内通知反馈统计还有家长确认

            // Config uses the v2 path, with SchoolID at the end rather than in the middle.
            URL_Config = URL_Base + "api/v2/school_config/" + SchoolID; //本园配置接口

            URL_SMS = URL_API_Version3 + "sms";             //发送300条以内短信接口
            URL_SMS_Group = URL_API_Version3 + "sms_group"; //短信群发接口

            URL_WorkShift = URL_API_Version3 + "work_shift";  //班次功能
            // {0} sits between student/ and /health_check, so one formatted value selects the
            // student.
            URL_HealthExam = URL_API_Version3 + "student/{0}/health_check";   //学生体检接口
            URL_ImmuneRecord = URL_API_Version3 + "immune_record"; //学生免疫接种接口
            URL_MorningCheck = URL_API_Version3 + "morning_health_check"; //学生晨检信息接口，此项目采集学生当天早上入园其体温和身高
            URL_HealthRemind = URL_API_Version3 + "medicine_record"; //学生吃药提醒记录接口
             
            URL_FinancialProject = URL_API_Version3 + "financial_project";     //收费项目接口
            URL_FinancialProjectGroup = URL_API_Version3 + "financial_project_group";//收费项目分组接口
            URL_FinancialReceipt = URL_API_Version3 + "financial_receipt";     //收费通知单接口

            URL_Warehouse = URL_API_Version3 + "warehouse";
            // All four warehouse addresses are templates whose {0} follows warehouse/.
            URL_Goods = URL_Warehouse + "/{0}/goods";        //URL_Goods是商品库存界面加载网格数据的接口,对应的功能是生鲜电子秤
            URL_GoodsOrigin = URL_Warehouse + "/{0}/goods_origin";
            URL_Stocking = URL_Warehouse + "/{0}/stocking";  //URL_Stocking是进货单界面加载网格数据的接口,对应的功能是生鲜电子秤
            URL_Inventory = URL_Warehouse + "/{0}/inventory";

            URL_UserPrivilege = URL_API_Version3 + "user_privilege";//用户权限接口

            // {0} goes between employee/ and /password.
            URL_EmployeePassword = URL_Base_kindergarten + SchoolID + "/employee/{0}/password";//员工更新登录密码接口

            URL_DietArrange = URL_API_Version3 + "arrangement";  //食谱安排接口
            URL_DietArrangeGroup = URL_API_Version3 + "arrangement_group";//食谱安排组接口
            URL_DietNutrition = URL_API_Version3 + "diet_nutrition";   //常见食材接口
            URL_DietMenu = URL_API_Version3 + "menu";  //菜品接口

            URL_Hardware = URL_API_Version3 + "hardware"; //设备接口，对应5200，教学楼的打铃器
            URL_Camera = URL_API_Version3 + "camera"; //摄像头接口，教学楼对应智能监控

            URL_DailyLog_Student = URL_Base_kindergarten + SchoolID + "/child/{0}/dailylog";  //幼儿一日记录接口
            // Employee day logs and employee checks use v4, child logs and parent checks use the
            // unversioned kindergarten path, and check history uses v2.
            URL_DailyLog_Employee = URL_API_Version4 + "employee/{0}/dailylog"; //员工一日记录接口
            // Ends with class_id= so the caller appends the class id as a query value.
            URL_DailyLog_Class = URL_Base_kindergarten + SchoolID + "/dailylog?class_id=";//班级一日记录接口

            URL_CardRecord_Parent = URL_Base_kindergarten + SchoolID + "/check";  //家长考勤接口
            URL_CardRecord_Employee = URL_API_Version4 + "employee_check"; //员工考勤接口
            URL_CardRecord_History = URL_Base + "api/v2/kindergarten/" + SchoolID + "/check_history"; //历史考勤接口

            URL_Card = URL_API_Version3 + "card";//IC/ID 卡管理接口

            // Phone checks use v1 and include no SchoolID. The trailing slash leaves room for an
            // appended value.
            URL_PhoneCheck = URL_Base + "api/v1/phone_check/" ;   //手机验证接口

            URL_DataEnumeration = URL_API_Version3 + "enumeration";

            URL_LogStore = URL_API_Version3 + "log_store";
        }
       
    }
}
