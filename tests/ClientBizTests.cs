/*
 * Exercises client business managers with local data only. MediaManager's save goes to
 * SqlServer.SqlService, which is started on a loopback address and keeps the statements it
 * receives. ClassInfoManager and EmployeeManager build DataTables from the lists held in Total,
 * and PreviewManager renders a GrowthRecord into page images. The SqlService is stopped in a
 * finally block, so a failed assertion does not leave it running for later tests. The Total lists
 * are static and shared, so each test assigns exactly the list it then reads.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using DALDEFEN.ClientBiz;
using Interface.Persistence;
using VELLENO.ClientBiz.Files;
using VELLENO.ClientBiz.Growth;
using VELLENO.Interfaces.Persistence;
using Xunit;

namespace Tests
{
    public class ClientBizTests
    {
        [Fact]
        public void MediaManager_SaveMedia_SendsEscapedBatchToSqlService()
        {
            SqlServer.SqlService.Start("127.0.0.1");
            try
            {
                // The path holds an apostrophe; the assertion below expects it doubled inside the
                // quoted literal, so it's becomes it''s.
                MediaManager.SaveMedia("7", new List<string> { @"D:\m\it's.mp4" });
                // Only the newest statement is read, so the delete and the quoted path must arrive
                // together as one batch.
                string sql = SqlServer.SqlService.Statements.Last();
                Assert.Contains("DELETE FROM GrowthMedia", sql);
                Assert.Contains(@"'D:\m\it''s.mp4'", sql);
                Assert.Equal(0, MediaManager.GetMedia("7").Rows.Count);
            }
            finally
            {
                SqlServer.SqlService.Stop();
            }
        }

        [Fact]
        public void ClassInfoManager_GetClassInfoList_FromClassCache()
        {
            Total.ClassList = new List<ClassInfo_ID> { new ClassInfo_ID { class_id = 12, name = "大一班" } };
            var dt = ClassInfoManager.GetClassInfoList();
            Assert.Equal("12", dt.Rows[0]["SysNO"]);
            Assert.Equal("大一班", dt.Rows[0]["ClassName"]);
        }

        [Fact]
        public void EmployeeManager_GetEmployeeList_new_FromEmployeeCache()
        {
            Total.EmployeeList = new List<EmployeeInfo_bs> { new EmployeeInfo_bs { id = 5, basic = new Employee_Basic { name = "王老师" } } };
            var dt = EmployeeManager.GetEmployeeList_new(new System.Collections.Hashtable());
            Assert.Equal("5", dt.Rows[0]["SysNO"]);
            Assert.Equal("王老师", dt.Rows[0]["DisplayName"]);
        }

        [Fact]
        public void PreviewManager_SinglePassage_Pages15LinesOf18Chars()
        {
            // 18 × 31 = 558 characters make 31 lines of 18; at 15 lines a page that is 15 + 15 +
            // 1, so three pages.
            var record = new GrowthRecord { Title = "成长", RecordTypeSysNO = "1", DetailList = new List<GrowthDetail> { new GrowthDetail { TextContent = new string('字', 18 * 31) } } };
            Assert.Equal(3, PreviewManager.GetPrintPreview(record).Count);
        }

        [Fact]
        public void PreviewManager_PhotoAndPassage_OnePageWithPhoto()
        {
            string photo = Path.Combine(Path.GetTempPath(), "h5_preview_photo.png");
            // A real 40×30 image file is written so the photo detail has a file to load.
            using (var bmp = new Bitmap(40, 30)) { bmp.Save(photo); }
            var record = new GrowthRecord { Title = "成长", RecordTypeSysNO = "3", DetailList = new List<GrowthDetail> {
                new GrowthDetail { DetailType = "1", TextContent = "今天学会了画画" },
                new GrowthDetail { DetailType = "2", ImageContent = photo } } };
            var images = PreviewManager.GetPrintPreview(record);
            Assert.Single(images);
            // Text and photo share one page that is 794 pixels wide, whatever the photo's own
            // 40-pixel width.
            Assert.Equal(794, images[0].Width);
        }
    }
}
