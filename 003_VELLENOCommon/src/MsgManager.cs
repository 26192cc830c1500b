/*
 * Wraps MessageBox.Show with one fixed caption for warnings, errors, information and yes/no
 * questions. OnError logs the exception through LogManager before showing a short message, and
 * string messages are wrapped in an Exception so they take the same path.
 */
using System;
using System.Windows.Forms;

namespace VELLENO.Common
{
    public class MsgManager
    {
        public static void Warn(string Message)
        {
            System.Windows.Forms.MessageBox.Show(Message, "友情提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
        }

        public static void Error(string Message)
        {
            // The install prompt is passed to OnError, so it is written to the log while the user
            // sees OnError's generic error text; that text does not contain ServiceModel, so the
            // call ends at the plain error box.
            if (Message.IndexOf("ServiceModel") != -1
                && Message.IndexOf("系统找不到指定的文件") != -1)
            {
                MsgManager.OnError("请先安装 .NET Framework 3.5 以运行本软件");
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(Message, "友情提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        public static void Show(string Message)
        {
            System.Windows.Forms.MessageBox.Show(Message, "友情提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }

        public static DialogResult Ask(string Message)
        {
            return System.Windows.Forms.MessageBox.Show(Message, "友情提示", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
        }

        public static void OnError(string Message)
        {
            OnError(new Exception(Message));
        }

        public static void OnError(Exception ee)
        {
            LogManager.WriteLog(ee);

            string sEx = string.Empty;
            // Only messages mentioning a name-resolution or connection failure get the network
            // hint; everything else shows ServerErrorStringOnClient.
            if (ee.Message.Contains("无法解析")
                ||ee.Message.Contains("无法连接"))
            {
                sEx = "无法连接到远程服务器，请检查网络";
            }
            else
            {
                sEx =AppConst.ServerErrorStringOnClient;
            }
            MsgManager.Error("发生错误:" + Environment.NewLine + Environment.NewLine + sEx);
        }
    }
}
