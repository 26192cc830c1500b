/*
 * Resolves two card settings and stores them in AppConst: CheckConfig settles the card-binding
 * flag first, then the card mode. The binding flag is picked from the local CardBinding key, read
 * by GetCardBinding_Local, and the server value already held in AppConst.CardBinding_Server.
 * DeleteCardBinding then removes the local key in every case except local 1 with server -1. A
 * missing CardMode key is written to the executable's config file with the value 1. Both write
 * paths save the file and refresh the appSettings section so later reads see the change.
 */
using VELLENO.Common;
using System;
using System.Configuration;
using System.Linq;

namespace DALDEFEN.ClientBiz
{
    /// <summary>
    /// 共通功能
    /// </summary>
    public class CommonBiz3 {

        /// <summary>
        /// 检查配置
        /// </summary>
        public static void CheckConfig() {
            Check_CardBinding();
            Check_CardMode();
        }

        /// <summary>
        /// 检查刷卡方式
        /// </summary>
        public static void Check_CardMode() {
            if (ConfigurationManager.AppSettings.AllKeys.Contains("CardMode")) {
                AppConst.CardMode = ConfigurationManager.AppSettings["CardMode"].Trim();
            } else {
                // Opens the running executable's own config file, so the default CardMode of 1 is
                // persisted for later runs as well as used now.
                Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                //增加Appsetting
                configuration.AppSettings.Settings.Add("CardMode", "1");
                configuration.Save();
                // Without this refresh the cached appSettings would still lack CardMode, the
                // indexer would return null and Trim would throw.
                ConfigurationManager.RefreshSection("appSettings");
                AppConst.CardMode = ConfigurationManager.AppSettings["CardMode"].Trim();
            }
        }

        /// <summary>
        /// 检查卡绑定
        /// </summary>
        public static void Check_CardBinding() {
            try {
                string local = GetCardBinding_Local();
                string server = AppConst.CardBinding_Server;

                // The result is 1 when the server says 1, or when the local key is 1 and the
                // server says -1; every other pairing gives 0. Example: local 0 with server 1
                // gives 1 and drops the local key.
                if (local == "-1") {
                    if (server == "-1") {
                        AppConst.CardBinding = "0";
                    } else if (server == "1") {
                        AppConst.CardBinding = "1";
                    } else {
                        AppConst.CardBinding = "0";
                    }
                } else if (local == "0") {
                    if (server == "-1") {
                        AppConst.CardBinding = "0";
                    } else if (server == "1") {
                        AppConst.CardBinding = "1";
                    } else {
                        AppConst.CardBinding = "0";
                    }
                    DeleteCardBinding();
                } else {
                    if (server == "-1") {
                        AppConst.CardBinding = "1";
                    } else if (server == "1") {
                        AppConst.CardBinding = "1";
                        DeleteCardBinding();
                    } else {
                        AppConst.CardBinding = "0";
                        DeleteCardBinding();
                    }

                }
            } catch (Exception ex) {
                MsgManager.OnError(ex);
            }
        }

        /// <summary>
        /// Returns -1 when the key is absent, 1 only for the exact value 1, and 0 for any other
        /// value, empty included.
        /// </summary>
        public static string GetCardBinding_Local() {
            string local = string.Empty;
            if (ConfigurationManager.AppSettings.AllKeys.Contains("CardBinding")) {
                if (ConfigurationManager.AppSettings["CardBinding"] == "1") {
                    local = "1";
                } else {
                    local = "0";
                }
            } else {
                local = "-1";
            }
            return local;
        }

        public static void DeleteCardBinding() {
            Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            //删除Appsetting
            configuration.AppSettings.Settings.Remove("CardBinding");
            configuration.Save();
            ConfigurationManager.RefreshSection("appSettings");
        }
    }

}
