/*
 * Tests attendance and import helpers from DALDEFEN.ClientBiz: the CRC over fixed controller
 * frames, frame building from a channel list, speech text filled from a swipe, routing of
 * card-record uploads, and the Excel student import check. MultiChannelCOMCommand and GetTotalByte
 * are not public, so both are reached by reflection through the assembly that holds CRCManager.
 * Recorder is a loopback HttpListener that notes request paths and answers success, so uploads can
 * be checked without CloudServer. A test that points URLManager at it restores the URLs with
 * InitURL2 afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using DALDEFEN.ClientBiz;
using DALDEFEN.ClientBiz.Attendance;
using DALDEFEN.ClientBiz.Files.ExcelImport;
using DALDEFEN.ClientBiz.HttpR;
using Interface.Persistence;
using Interface.Persistence.OldEntity;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using VELLENO.Common.CommonForm;
using Xunit;

namespace Tests
{
    public class DaldefenTests
    {
        /// <summary>
        /// The type is looked up by name; if it is renamed, GetType returns null and every test
        /// using Frame fails.
        /// </summary>
        static readonly Type CommandType = typeof(CRCManager).Assembly.GetType("DALDEFEN.ClientBiz.Attendance.MultiChannelCOMCommand");

        static byte[] Frame(string channel)
        {
            // GetCommand is static and takes the channel number as a string.
            return (byte[])CommandType.GetMethod("GetCommand").Invoke(null, new object[] { channel });
        }

        [Fact]
        public void Crc_MatchesEveryHardCodedControllerFrame()
        {
            // The frames are channels 1 to 18 plus the AllClose and AllOpen frames.
            List<byte[]> frames = Enumerable.Range(1, 18).Select(i => Frame(i.ToString())).ToList();
            frames.Add((byte[])CommandType.GetProperty("AllClose").GetValue(null));
            frames.Add((byte[])CommandType.GetProperty("AllOpen").GetValue(null));
            foreach (byte[] frame in frames)
            {
                // Bytes 0–9 are the payload and bytes 10–11 the stored CRC, high byte first: 0xAB
                // then 0xCD must match ABCD from CalculateCrc162.
                string expected = frame[10].ToString("X2") + frame[11].ToString("X2");
                Assert.Equal(expected, CRCManager.CalculateCrc162(frame.Take(10).ToArray()));
            }
        }

        [Fact]
        public void MultiChannel_ChannelListBuildsTheSameFrameAsTheFixedCommand()
        {
            MethodInfo getTotalByte = typeof(MultiChannelManager2).GetMethod("GetTotalByte", BindingFlags.NonPublic | BindingFlags.Static);
            // The private GetTotalByte takes channel names; the list K1, K13 must give exactly the
            // bytes GetCommand builds for channel 13.
            List<byte> frame = (List<byte>)getTotalByte.Invoke(null, new object[] { new List<string> { "K1", "K13" } });
            Assert.Equal(Frame("13"), frame.ToArray());
        }

        [Fact]
        public void TTS_TemplateIsFilledFromTheSwipe()
        {
            CardEvent e = new CardEvent();
            e.CardHolder = new User("2") { DisplayName = "王芳", Relationship = "妈妈" };
            e.Student = new User("1") { DisplayName = "小明", ClassName = "大一班" };
            // [班级] takes Student.ClassName, [学生] Student.DisplayName, [关系] CardHolder.Relationship
            // and [姓名] CardHolder.DisplayName.
            Assert.Equal("大一班小明的妈妈王芳已到", TTSManager.GetSpeakString(e, "[班级][学生]的[关系][姓名]已到"));
        }

        [Fact]
        public void CardRecordUploader_RoutesEachUploadTypeToItsEndpoint()
        {
            using (Recorder server = new Recorder())
            {
                URLManager.URL_CardRecord_Parent = server.Base + "check";
                URLManager.URL_CardRecord_Employee = server.Base + "employee_check";
                URLManager.URL_ErrorCardCheck = server.Base + "error_card";
                URLManager.URL_CardRecord_History = server.Base + "check_history";
                // Paths is compared in call order; the listener loop serves one request at a time,
                // so arrival order is kept.
                CardRecordUploader.Upload("{}", AppEnum.TallenorUploadType.Realtime_Parent);
                CardRecordUploader.Upload("{}", AppEnum.TallenorUploadType.Realtime_Employee);
                CardRecordUploader.Upload("{}", AppEnum.TallenorUploadType.ErrorCard);
                // History uploads carry a JSON array; the other types send a single object.
                CardRecordUploader.Upload("[]", AppEnum.TallenorUploadType.History);
                Assert.Equal(new[] { "/check", "/employee_check", "/error_card", "/check_history" }, server.Paths.ToArray());
            }
            // the other tests upload to the cloud stand-in again
            URLManager.InitURL2();
        }

        [Fact]
        public void DataImportCheck_AcceptsAGoodRowAndRefusesARowWithoutStudentName()
        {
            string file = Path.Combine(Path.GetTempPath(), "daldefen_import_" + Guid.NewGuid().ToString("N") + ".xls");
            IWorkbook wb = new HSSFWorkbook();
            ISheet sheet = wb.CreateSheet("Sheet1");
            // Row 0 is the header, row 1 a complete child and row 2 a child with an empty name.
            string[][] rows =
            {
                new[] { "班级", "学生姓名", "生日", "家长姓名", "手机号", "关系" },
                new[] { "大一班", "小明", "2019-03-08", "王芳", "13800138000", "妈妈" },
                new[] { "大一班", "", "2019-05-01", "李强", "13900139000", "爸爸" },
            };
            for (int r = 0; r < rows.Length; r++)
            {
                IRow row = sheet.CreateRow(r);
                for (int c = 0; c < rows[r].Length; c++)
                {
                    row.CreateCell(c).SetCellValue(rows[r][c]);
                }
            }
            using (FileStream fs = File.Create(file))
            {
                wb.Write(fs);
            }
            // The class cache maps 大一班 to id 5, which the check writes into ClassSysNO.
            Total.ClassList = new List<ClassInfo_ID> { new ClassInfo_ID { class_id = 5, name = "大一班" } };
            try
            {
                using (Recorder server = new Recorder())
                {
                    // The phone check is pointed at the Recorder, which answers error_code 0 for
                    // every number.
                    URLManager.URL_PhoneCheck = server.Base + "phone_check/";
                    DataSet ds = DataImportCheck.ImportStudent2(file, new ucCommonProgress());

                    // Table 1 holds the rows that passed, table 2 the refused rows and table 0 the
                    // problems. The empty-name row is sheet index 2, reported as 第3行 because rows
                    // count from one.
                    Assert.Single(ds.Tables[1].Rows);
                    Assert.Equal("小明", ds.Tables[1].Rows[0][1]);
                    Assert.Equal("5", ds.Tables[1].Rows[0]["ClassSysNO"]);
                    Assert.Single(ds.Tables[2].Rows);
                    // Column 3 is 家长姓名, the parent's name.
                    Assert.Equal("李强", ds.Tables[2].Rows[0][3]);
                    Assert.Contains(ds.Tables[0].Rows.Cast<DataRow>(), r => (string)r["problem"] == "学生姓名不能为空" && (string)r["row"] == "第3行:");
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// 本机上的 HTTP 接收端：记下每个请求的路径，回复 {"error_code":0,"error_msg":""}
        /// </summary>
        sealed class Recorder : IDisposable
        {
            readonly HttpListener listener = new HttpListener();
            public readonly string Base;
            public readonly List<string> Paths = new List<string>();

            public Recorder()
            {
                // Port 0 lets the system pick a free port; the probe is stopped so HttpListener
                // can take it.
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                Base = "http://127.0.0.1:" + port + "/";
                // HttpListener prefixes must end with a slash, as Base does.
                listener.Prefixes.Add(Base);
                listener.Start();
                Task.Run(() =>
                {
                    while (listener.IsListening)
                    {
                        HttpListenerContext ctx;
                        // GetContext throws once Dispose closes the listener, which ends the loop.
                        try { ctx = listener.GetContext(); } catch { return; }
                        // The list is locked because the test thread reads Paths while requests
                        // arrive.
                        lock (Paths) { Paths.Add(ctx.Request.Url.AbsolutePath); }
                        // Every request gets the same reply, error_code 0 with an empty message.
                        byte[] body = Encoding.UTF8.GetBytes("{\"error_code\":0,\"error_msg\":\"\"}");
                        ctx.Response.ContentType = "application/json";
                        ctx.Response.OutputStream.Write(body, 0, body.Length);
                        ctx.Response.Close();
                    }
                });
            }

            public void Dispose()
            {
                listener.Close();
            }
        }
    }
}
