// Tests of the client program 001 (幼乐宝幼儿园管理云): sign-in through the cloud stand-in and the main window.
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DALDEFEN.ClientBiz.HttpR;
using VELLENO.Client.UI;
using VELLENO.Common;
using VELLENO.Interfaces.Persistence;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Shares CloudFixture's running server and login with the other Cloud tests and never runs
    /// alongside them, since logging in sets process-wide AppConst and URLManager values.
    /// </summary>
    [Collection("Cloud")]
    public class ClientTests
    {
        [Fact]
        public void Login_RightPasswordSetsUserSchoolAndURLs()
        {
            // InitURL1 comes first in every test, so the login URL does not depend on addresses an
            // earlier test changed.
            URLManager.InitURL1();
            Assert.True(frmLogin.Login("admin", "admin8901"));
            Assert.Equal("operator", AppConst.CurrentLoginUser.privilege_group);
            Assert.Equal("41", AppConst.LoginUserSysNO);
            Assert.Equal("admin8901", AppConst.LoginUserPassword);
            Assert.Equal(8901, URLManager.SchoolID);
            // The school id 8901 from the login is built into the student URL path.
            Assert.EndsWith("api/v3/kindergarten/8901/student", URLManager.URL_Student);
            Assert.Equal("幼乐宝示范幼儿园", AppConst.KindergardenName);
        }

        [Fact]
        public void Login_WrongPasswordIsRefused()
        {
            URLManager.InitURL1();
            Assert.False(frmLogin.Login("admin", "wrong"));
        }

        [Fact]
        public void MainWindow_LoadsAndEachTileLaysOutItsEntries()
        {
            URLManager.InitURL1();
            Assert.True(frmLogin.Login("admin", "admin8901"));
            frmNewMain frm = new frmNewMain();
            // Load runs every startup step; one that throws ends the process.
            frm.Show();
            Panel palCenter = (Panel)frm.Controls["palCenter"];
            // Tiles are the form's own Labels tagged with a SystemModule; Labels with any other
            // Tag are skipped.
            Label[] tiles = frm.Controls.OfType<Label>().Where(l => l.Tag is SystemModule).ToArray();
            Assert.Equal(10, tiles.Length);
            // OnClick is protected on Control, so reflection raises the tile's click as a mouse
            // click would.
            MethodInfo onClick = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (Label tile in tiles)
            {
                onClick.Invoke(tile, new object[] { EventArgs.Empty });
                SystemModule module = (SystemModule)tile.Tag;
                // The operator sees every entry, enabled.
                Assert.Equal(module.ModuleDetailList.Count, palCenter.Controls.Count);
                foreach (Label entry in palCenter.Controls)
                {
                    SystemModuleDetail detail = (SystemModuleDetail)entry.Tag;
                    // Positions are stored as fractions of the panel: LocationPerX 0.25 on an
                    // 800-pixel panel gives Left 200, with the int cast truncating any fraction.
                    Assert.Equal((int)(detail.LocationPerX * palCenter.Width), entry.Left);
                    Assert.Equal((int)(detail.LocationPerY * palCenter.Height), entry.Top);
                    Assert.True(entry.Enabled);
                }
            }
            frm.Hide();
        }
    }
}
