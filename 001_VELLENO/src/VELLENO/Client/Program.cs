using System;
using System.Windows.Forms;
using DALDEFEN.ClientBiz.HttpR;
using VELLENO.Client.UI;

namespace VELLENO.Client
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。Sign-in comes first: frmNewMain reads the login user, the school and
        /// every URL that InitURL2 builds.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            URLManager.InitURL1();
            using (frmLogin frm = new frmLogin())
            {
                if (frm.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }
            Application.Run(new frmNewMain());
        }
    }
}
