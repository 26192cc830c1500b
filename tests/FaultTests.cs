// Tests of the faults of issue 10: the log, print files, the work-shift calendar, the diet grids and the receipt grid.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VELLENO.Client.UI.Files;
using VELLENO.ClientBiz.Diet;
using VELLENO.Common;
using VELLENO.Interfaces.Persistence;
using Xunit;
using static Tests.DialogTests;

namespace Tests
{
    [Collection("Cloud")]
    public class FaultTests
    {
        static Form Screen(string moduleName)
        {
            return (Form)typeof(frmStudentDetail).Assembly.CreateInstance(moduleName);
        }

        [Fact]
        public void AnErrorShownToTheUserIsWrittenToTheLog()
        {
            string mark = "日志测试 " + Guid.NewGuid();
            List<string> messages = Drive(() => MsgManager.OnError(new Exception(mark)));

            Assert.Contains(messages, m => m.Contains("查看日志"));
            Assert.Contains(mark, File.ReadAllText(LogManager.ServerLogPath + DateTime.Now.ToString("yyyy-MM-dd") + "-Log.txt"));
        }
    }
}
