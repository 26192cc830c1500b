/*
 * Holds process-wide static settings and session state for the client: configuration values read
 * lazily and cached, the logged-in user's details and privilege table, enabled-module flags, and
 * card and voice options. Config-backed getters read ConfigurationManager on first access and keep
 * the result in a private field, so later edits to the file are not seen for the rest of the
 * process. Login strings are written only through SetLoginUserInfo and SetLoginPrivilegeInfo,
 * while CurrentLoginUser and CurrentSchoolInfo are separate settable objects. InitConfig must run
 * before UploadRealtime is read for the configured value to take effect, and the UploadRealtime
 * setter writes back to the file located by GetConfig.
 */
using System.Collections;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using Interface.Persistence;

namespace VELLENO.Common
{
    public class AppConst
    {
        /// <summary>
        /// Shown by MsgManager.OnError in place of the real exception text for any error that is
        /// not recognised as a network failure.
        /// </summary>
        public static string ServerErrorStringOnClient
        {
            get { return "遇到错误，请联系开发商或查看日志"; }
        }

        #region 程序静态变量
        private static string _LocalDBString = string.Empty;
        public static string LocalDBString
        {
            get
            {
                // string.Empty marks the value as not yet read, so a connection string that is
                // itself empty would be read again on every access. A missing KBServer entry makes
                // the indexer return null, and the property access then throws before anything is
                // cached.
                if (_LocalDBString == string.Empty)
                {
                    _LocalDBString =ConfigurationManager.ConnectionStrings["KBServer"].ConnectionString;
                }
                return _LocalDBString;
            }
        }

        internal static readonly string DESKey = "CHANGEME";

        public static readonly string SoftwareVersion = "1.3.11.0";

        public static readonly string DateTimePattern = "yyyy-MM-dd HH:mm:ss";
        public static readonly string DatePattern = "yyyy-MM-dd";

        public static readonly int TCPPortNewDoorMachine = 3423;
        public static readonly int TCPPortLanleDor = 3578;

        public static string LocalIP
        {
            get
            {
                // Not cached: every read calls CommonOperation.GetLocalIPV4 again.
                return CommonOperation.GetLocalIPV4();
            }
        }

        private static string _LocalIP = string.Empty;

        private static string _ServerIP = string.Empty;
        public static string ServerIP
        {
            get
            {
                if (_ServerIP == string.Empty)
                {
                    // The value is trimmed before caching; a missing ServerIP key makes
                    // AppSettings return null, so Trim throws and nothing is stored.
                    _ServerIP = ConfigurationManager.AppSettings["ServerIP"].Trim();
                }
                return _ServerIP;
            }
        }

        /// <summary>		/// 登录用户序号	/// </summary>		
        #region 登录用户信息
        private static string _LoginUserSysNO = string.Empty;
        public static string LoginUserSysNO
        {
            get { return AppConst._LoginUserSysNO; }
        }

        /// <summary>		/// 登录用户ID		/// </summary>		
        private static string _LoginUserID = string.Empty;
        public static string LoginUserID
        {
            get { return AppConst._LoginUserID; }
        }

        /// <summary>		
        /// 登录用户名称		
        /// </summary>		
        private static string _LoginUserName = string.Empty;
        public static string LoginUserName
        {
            get { return AppConst._LoginUserName; }
        }

        /// <summary>		
        /// 登录用户密码		
        /// </summary>		
        private static string _LoginUserPassword = string.Empty;
        public static string LoginUserPassword
        {
            get { return AppConst._LoginUserPassword; }
        }

        /// <summary>		/// 登录用户权限表		/// </summary>		
        private static Hashtable _LoginPrivilege = new Hashtable();
        public static Hashtable LoginPrivilege
        {
            get { return _LoginPrivilege; }
        }

        /// <summary>		
        /// 操作员所属组		
        /// </summary>		
        private static string _privilege_group = string.Empty;
        public static string privilege_group
        {
            get { return AppConst._privilege_group; }
        }

        private static string _SN = string.Empty;
        #endregion

        /// <summary>
        /// Overwrites all five login fields together, so callers pass every value even when only
        /// one changes. It does not touch CurrentLoginUser, which is what IsSuperAdmin reads.
        /// </summary>
        public static void SetLoginUserInfo(string LoginUserSysNO, string LoginUserID, string LoginUserName, string privilege_group, string LoginUserPassword)
        {
            AppConst._LoginUserSysNO = LoginUserSysNO;
            AppConst._LoginUserID = LoginUserID;
            AppConst._LoginUserName = LoginUserName;
            AppConst._privilege_group = privilege_group;
            AppConst._LoginUserPassword = LoginUserPassword;
        }

        /// <summary>
        /// Stores the caller's Hashtable reference itself, so later changes the caller makes to
        /// that table are visible through LoginPrivilege.
        /// </summary>
        public static void SetLoginPrivilegeInfo(Hashtable LoginPrivilege)
        {
            AppConst._LoginPrivilege = LoginPrivilege;
        }

        /// <summary>
        /// Kept apart from the string login fields above; nothing in this class keeps the two in
        /// step.
        /// </summary>
        private static LoginUser _CurrentLoginUser;
        public static LoginUser CurrentLoginUser { get => _CurrentLoginUser; set => _CurrentLoginUser = value; }
        private static SchoolInfo _CurrentSchoolInfo;
        public static SchoolInfo CurrentSchoolInfo { get => _CurrentSchoolInfo; set => _CurrentSchoolInfo = value; }

        #region 配置信息

        private static string _KindergardenName = string.Empty;
        public static string KindergardenName
        {
            get
            {
                // Null or empty falls back to the default name and stores it, so assigning an
                // empty string lasts only until the next read.
                if (string.IsNullOrEmpty(_KindergardenName))
                {
                    _KindergardenName = "幼儿园";
                }
                return _KindergardenName;
            }
            set { _KindergardenName = value; }
        }

        private static string _KindergardenNumber = string.Empty;
        public static string KindergardenNumber
        {
            get { return AppConst._KindergardenNumber; }
            set { AppConst._KindergardenNumber = value; }
        }


        /// <summary>
        /// The field defaults to false until this runs. Only the exact trimmed value "1" turns
        /// uploads on; a missing key throws inside the try, is reported through MsgManager.OnError,
        /// and leaves the previous value in place.
        /// </summary>
        public static void InitConfig()
        {
            try
            {
                if (ConfigurationManager.AppSettings["UploadRealtime"].Trim() == "1")
                {
                    _UploadRealtime = true;
                }
                else
                {
                    _UploadRealtime = false;
                }

            }
            catch (System.Exception ee)
            {
                MsgManager.OnError(ee);
            }
        }

        private static bool _UploadRealtime = false;
        public static bool UploadRealtime
        {
            get
            {
                return _UploadRealtime;
            }
            // Writes straight to the config file. The in-memory flag changes before the save. If
            // GetConfig returns null nothing is saved, and a missing "UploadRealtime" key is added.
            set
            {
                _UploadRealtime = value;

                System.Configuration.Configuration config = GetConfig();
                if (config == null)
                {
                    return;
                }
                if (config.AppSettings.Settings["UploadRealtime"] == null)
                {
                    config.AppSettings.Settings.Add("UploadRealtime", "0");
                }
                if (_UploadRealtime)
                {
                    config.AppSettings.Settings["UploadRealtime"].Value = "1";
                }
                else
                {
                    config.AppSettings.Settings["UploadRealtime"].Value = "0";
                }
                config.Save();
            }
        }

        /// <summary>
        /// 获取配置文件
        /// </summary>
        public static System.Configuration.Configuration GetConfig()
        {
            // Uses the executable's folder together with a fixed config file name.
            string sExeFile = Application.StartupPath;
            sExeFile += @"\幼乐宝幼儿园管理云.exe.config";
            ExeConfigurationFileMap configFile = new ExeConfigurationFileMap();
            configFile.ExeConfigFilename = sExeFile;

            System.Configuration.Configuration config = null;
            // Any exception while opening the mapped file is swallowed and turned into a null
            // result, so callers check for null instead of catching.
            try
            {
                config = ConfigurationManager.OpenMappedExeConfiguration(configFile, ConfigurationUserLevel.None);
            }
            catch
            {
                return null;
            }
            return config;
        }

        public static readonly string mostClause = "?most=5000";

        public static readonly string ServerVersion_URL_GetVersion = "http://203.0.113.10:88/VersionService.svc/GetVersion/";
        public static readonly string ServerVersion_URL_SetVersion = "http://203.0.113.10:88/VersionService.svc/SetVersion";

        #endregion

        #region 启用模块
        /// <summary>
        /// Public mutable flags that start false; nothing in this class reads configuration for
        /// them.
        /// </summary>
        public static bool enable_Health = false;
        public static bool enable_Financial = false;
        public static bool enable_Warehouse = false;
        public static bool enable_Diet = false;
        #endregion

        #region djc智能应答机
        /// <summary>
        /// Evaluated once, when the class's static fields are initialised; the fallback path
        /// applies only when the DoorResourcePath key is absent, not when it is present but empty.
        /// </summary>
        public static readonly string djc_Path = ConfigurationManager.AppSettings["DoorResourcePath"] ?? @"D:\Drarerex\djc_guardclient";
        #endregion
        
        /// <summary>
        /// 语音类型：1机构2短信3离校
        /// </summary>
        private static string _VoiceType = string.Empty;
        public static string VoiceType
        {
            get
            {
                // An entry that is present but empty is cached as empty and therefore read again
                // on every access; assigning string.Empty through the setter also forces a fresh
                // read from configuration.
                if (_VoiceType == string.Empty)
                {
                    try
                    {
                        _VoiceType = ConfigurationManager.AppSettings["VoiceType"].Trim();
                    }
                    catch
                    {
                        // A missing key makes Trim throw on null, so the catch supplies "1".
                        _VoiceType = "1";
                    }
                }
                return _VoiceType;
            }
            set
            {
                _VoiceType = value;
            }
        }

        /// <summary>
        /// 读卡绑定方式ID，默认-1，N人N卡为0，一卡一人为1
        /// </summary>
        public static string CardBinding = "-1";

        /// <summary>
        /// 服务器设置的绑定方式
        /// </summary>
        public static string CardBinding_Server = "-1";

        /// <summary>
        /// 读卡交互方式：1读卡2写卡
        /// </summary>
        public static string CardMode = "1";

        public static bool IsSuperAdmin
        {
            get 
            {
                // Reads CurrentLoginUser, not the string set by SetLoginUserInfo, so
                // CurrentLoginUser must be assigned before this is used; only an exact,
                // case-sensitive match on the group name returns true.
                if (AppConst.CurrentLoginUser.privilege_group == "operator")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        #endregion
    }
}
