/*
 * Shows and saves the school's SMS account. On load, GetSchoolConfig fills SMSManager's UserID,
 * Password and Signature, which are copied into the boxes, and then the balance is fetched. Saving
 * writes the boxes back and fetches the balance again, so the label reflects the new account.
 */
using System;
using VELLENO.Common;
using VELLENO.Common.CommonForm;
using DALDEFEN.ClientBiz.SMS;

namespace VELLENO.Client.UI.MobileMessage
{
    /// <summary>
    /// 短信账户设置：本园短信平台的账号、密码、签名和余额
    /// </summary>
    public partial class frmMobileMessageBaseSetup : BaseForm
    {
        public frmMobileMessageBaseSetup()
        {
            InitializeComponent();
        }

        private void frmMobileMessageBaseSetup_Load(object sender, EventArgs e)
        {
            try
            {
                SMSManager.GetSchoolConfig();
                txtUserID.Text = SMSManager.UserID;
                txtPassword.Text = SMSManager.Password;
                txtSignature.Text = SMSManager.Signature;
                ShowBalance();
            }
            catch (Exception err)
            {
                MsgManager.OnError(err);
            }
        }

        private void ShowBalance()
        {
            int qty = SMSManager.GetAvailableQTY();
            // The gateway answers -1 for a wrong account or password.
            lblBalance.Text = qty < 0 ? "账号或密码错误" : qty + "条";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The account and signature are trimmed, but the password is checked and saved
                // exactly as typed, spaces included.
                if (txtUserID.Text.Trim() == string.Empty || txtPassword.Text == string.Empty)
                {
                    MsgManager.Warn("请输入短信账号和密码");
                    return;
                }
                SMSManager.SaveSMSConfig(txtUserID.Text.Trim(), txtPassword.Text, txtSignature.Text.Trim());
                ShowBalance();
                MsgManager.Show("保存成功");
            }
            catch (Exception err)
            {
                MsgManager.OnError(err);
            }
        }
    }
}
