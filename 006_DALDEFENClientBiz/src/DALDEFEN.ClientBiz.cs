/*
 * Client-side business layer: several static managers exchange records with a remote HTTP service,
 * one class turns channel names into a serial-port byte frame, and one keeps an in-memory cache of
 * classes, students, relatives, notifications, medicine orders and recent card swipes. The HTTP
 * managers share one pattern: build a URL from URLManager, call HTTPSManager, deserialize the JSON
 * reply with Json.NET, and pass free-text fields through SetBase64_string before upload and
 * GetBase64_string after download. StudentStatusManager guards its shared StudentStatus lists with
 * ManualResetEvent gates and a lock. Each gate is reset while its list is rebuilt and set
 * afterwards, and the lock covers the swipe record list. Init must run before the cached lists are
 * read, and card swipes are processed later on thread-pool threads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Threading;
using VELLENO.Common;
using Newtonsoft.Json;
using DALDEFEN.ClientBiz.HttpR;
using DALDEFEN.ClientBiz;
using Interface.Persistence;
using ExcelLibrary.SpreadSheet;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using VELLENO.SendWS;

namespace DALDEFEN.ClientBiz
{
    namespace Diet
    {

        /// <summary>
        /// 菜品模板 business seller
        /// </summary>
        public class DietMenuManager_bs
        {
            /// <summary>
            /// 取菜品模板列表
            /// </summary>
            /// <returns>菜品模板列表</returns>
            public static List<diet_menu_bs> Get_List()
            {
                // AppConst.mostClause is appended unchanged to the list URL; the goods-origin, SMS
                // record and health-exam list requests append the same suffix.
                string URL = URLManager.URL_DietMenu + AppConst.mostClause;
                string Outputs = HTTPSManager.Get(URL);

                // The cast expects a JSON array. recipe, property and tips are then passed through
                // GetBase64_string, the counterpart of the SetBase64_string call that Insert and
                // Update apply before upload.
                List<diet_menu_bs> entitys = (List<diet_menu_bs>)JsonConvert.DeserializeObject(Outputs, typeof(List<diet_menu_bs>));

                foreach (diet_menu_bs cls in entitys)
                {
                    cls.recipe = CommonOperation.GetBase64_string(cls.recipe);
                    cls.property = CommonOperation.GetBase64_string(cls.property);
                    cls.tips = CommonOperation.GetBase64_string(cls.tips);
                }

                return entitys;
            }

            /// <summary>
            /// 删除菜品模板
            /// </summary>
            /// <param name="id">记录ID</param>
            public static void Delete(string id)
            {
                // The record ID is appended as a path segment to the collection URL, the same form
                // Update uses.
                string URL = URLManager.URL_DietMenu + "/" + id;
                string Outputs = HTTPSManager.Delete(URL);
            }

            /// <summary>
            /// 添加菜品模板
            /// </summary>
            /// <param name="entity">待添加的菜品模板</param>
            public static void Insert(diet_menu_bs entity)
            {
                // The three text fields are encoded in place. After the call the caller's entity
                // holds the encoded values, and passing the same object to Insert again would
                // encode them a second time.
                entity.recipe = CommonOperation.SetBase64_string(entity.recipe);
                entity.property = CommonOperation.SetBase64_string(entity.property);
                entity.tips = CommonOperation.SetBase64_string(entity.tips);

                string JsonString = jsonOperation.GetJson(entity);
                // Insert sends to the bare collection URL, while Update appends entity.id; both go
                // through HTTPSManager.Upload.
                string URL = URLManager.URL_DietMenu;
                string Outputs = HTTPSManager.Upload(URL, JsonString);
            }

            /// <summary>
            /// 更新菜品模板
            /// </summary>
            /// <param name="entity">待更新的菜品模板</param>
            public static void Update(diet_menu_bs entity)
            {
                // This is the same in-place encoding as Insert. entity.id must name an existing
                // record because it forms the last path segment.
                entity.recipe = CommonOperation.SetBase64_string(entity.recipe);
                entity.property = CommonOperation.SetBase64_string(entity.property);
                entity.tips = CommonOperation.SetBase64_string(entity.tips);

                string JsonString = jsonOperation.GetJson(entity);
                string URL = URLManager.URL_DietMenu + "/" + entity.id;
                string Outputs = HTTPSManager.Upload(URL, JsonString);
            }
        }
    }

    namespace Attendance
    {
        /// <summary>
        /// 多频道设备管理
        /// </summary>
        public class MultiChannelManager2
        {
            /// <summary>
            /// 基础指令常量
            /// </summary>
            static int b1 = 65536,
            b2 = 131072,
            b3 = 262144,
            b4 = 524288,
            b5 = 1048576,
            b6 = 2097152,
            b7 = 4194304,
            b8 = 8388608,
            b9 = 256,
            b10 = 512,
            b11 = 1024,
            b12 = 2048,
            b13 = 4096,
            b14 = 8192,
            b15 = 16384,
            b16 = 32768,
            b17 = 1,
            b18 = 2;

            /// <summary>
            /// 基础指令列表
            /// </summary>
            static List<int> BaseCmdList;

            /// <summary>
            /// 构建基础指令列表
            /// </summary>
            static MultiChannelManager2()
            {
                // The list index is the channel number minus one, so the order of these Add calls
                // is the channel mapping. Channels 1–8 map to bits 16–23 (b1..b8), channels 9–16
                // to bits 8–15 (b9..b16), and channels 17 and 18 to bits 0 and 1. Each constant is
                // a distinct single bit, so ORing any set of them keeps every channel.
                BaseCmdList = new List<int>();
                BaseCmdList.Add(b1);
                BaseCmdList.Add(b2);
                BaseCmdList.Add(b3);
                BaseCmdList.Add(b4);
                BaseCmdList.Add(b5);
                BaseCmdList.Add(b6);
                BaseCmdList.Add(b7);
                BaseCmdList.Add(b8);
                BaseCmdList.Add(b9);
                BaseCmdList.Add(b10);
                BaseCmdList.Add(b11);
                BaseCmdList.Add(b12);
                BaseCmdList.Add(b13);
                BaseCmdList.Add(b14);
                BaseCmdList.Add(b15);
                BaseCmdList.Add(b16);
                BaseCmdList.Add(b17);
                BaseCmdList.Add(b18);
            }

            /// <summary>
            /// 获得单个频道的通知指令
            /// </summary>
            /// <param name="ChannelNumber">频道号</param>
            /// <returns>指令</returns>
            static int GetSingleCmd(string ChannelNumber)
            {
                int index; //索引
                string temp; //截取后的频道号
                int Result; //结果


                // Only the first character is dropped, whatever it is. For example, "K13" gives
                // "13", index 12, and BaseCmdList[12] is b13 = 4096. A number outside 1–18 makes
                // the list indexer throw ArgumentOutOfRangeException, and a non-numeric remainder
                // throws FormatException.
                temp = ChannelNumber.Substring(1); //提取第二位及第二位以后的数字
                index = int.Parse(temp) - 1; //转int并-1
                Result = BaseCmdList[index];

                return Result;
            }

            /// <summary>
            /// 获得多个频道的通知指令
            /// </summary>
            /// <param name="ChannelList">频道列表</param>
            /// <returns>指令</returns>
            static int GetCMD(List<string> ChannelList)
            {
                List<int> mybase = new List<int>(); //记录转换来的指令
                int mycmd; //返回值


                // Any exception from GetSingleCmd propagates out of this method, so no partial
                // command is returned.
                foreach (string channel in ChannelList)
                {
                    mybase.Add(GetSingleCmd(channel));
                }


                mycmd = 0;

                // Because the values are ORed, duplicate channels are harmless and the order of
                // ChannelList does not matter; an empty list leaves mycmd at 0. Example: K13, K14
                // and K15 give 4096 | 8192 | 16384 = 28672, which is 0x7000.
                foreach (int basecmd in mybase)
                {
                    mycmd = mycmd | basecmd;
                }


                return mycmd;
            }

            /// <summary>
            /// 构建三个字节的指令序列
            /// </summary>
            /// <param name="ChannelList">频道列表</param>
            /// <returns>三个字节的指令序列</returns>
            static List<byte> GetCMDByte(List<string> ChannelList)
            {
                int mycmd;
                string temp;


                //总共6个hex，即3个字节
                //总共24个0

                mycmd = GetCMD(ChannelList);
                // Convert.ToString with base 16 yields lowercase hex without leading zeros, so the
                // value is upper-cased and left-padded to six digits. The largest possible value,
                // with all 18 bits set, is 0xFFFF03, which still fits. Continuing the example,
                // 0x7000 becomes "007000".
                temp = Convert.ToString(mycmd, 16).ToString().ToUpper().PadLeft(6, '0');

                // Bytes are taken most significant first, so "007000" gives 0x00, 0x70, 0x00. The
                // first byte carries channels 1–8, the second channels 9–16, and the third only
                // channels 17 and 18 in its two low bits. An empty channel list yields three zero
                // bytes.
                return new List<byte> { Convert.ToByte(temp.Substring(0, 2), 16), Convert.ToByte(temp.Substring(2, 2), 16), Convert.ToByte(temp.Substring(4, 2), 16) };
            }

            /// <summary>
            /// 构建完整的器件控制指令序列
            /// </summary>
            /// <param name="ChannelList">频道列表</param>
            /// <returns>完整的器件控制指令序列</returns>
            static List<byte> GetTotalByte(List<string> ChannelList)
            {
                // A new array is created on every call, so filling the last three slots never
                // alters a shared template. The other seven bytes are sent as they stand.
                byte[] buff = { 0xC8, 0x0F, 0x00, 0x00, 0x00, 0x12, 0x03, 0x00, 0x00, 0x00 };
                string CRCString;

                List<byte> mybyte = GetCMDByte(ChannelList);
                // The channel bytes must be written into buff before the CRC is computed, because
                // the checksum is taken over all ten bytes, including these three.
                buff[7] = mybyte[0]; buff[8] = mybyte[1]; buff[9] = mybyte[2];
                // CRCManager returns the checksum as a hex string. Its first two characters are
                // appended first and the next two second, so the finished frame is twelve bytes
                // long.
                CRCString = CRCManager.CalculateCrc162(buff);

                mybyte = new List<byte>(buff);
                mybyte.Add(Convert.ToByte(CRCString.Substring(0, 2), 16));
                mybyte.Add(Convert.ToByte(CRCString.Substring(2, 2), 16));

                return mybyte;
            }

            /// <summary>
            /// 频道切换，比如:切换到K13-K15，打开3个频道，其余频道关闭
            /// </summary>
            /// <param name="ChannelList">CMD指令频道列表列表</param>
            public static void ChangeChannel_NonRealTime(List<string> ChannelList)
            {
                List<byte> mybyte;

                // All three conditions must hold, or the call does nothing and reports nothing:
                // the base-setting switch is on, the port reports OK, and MultiChannelManager is
                // not in real-time mode. The frame is built only after this check, so an invalid
                // channel name raises no error while sending is disabled.
                if (MultiChannelBaseSetting.Switch && MultiChannelCOMPort.PortIsOK && !MultiChannelManager.IsRealTime)
                {
                    mybyte = GetTotalByte(ChannelList);
                    MultiChannelCOMPort.ChangeChannel(mybyte.ToArray());
                }
            }
        }

    }
}

namespace SimServer.Biz
{
        /// <summary>
        /// 学生刷卡状态管理
        /// </summary>
        public class StudentStatusManager
        {
            /// <summary>
            /// 学生班级信息同步
            /// </summary>
            private static ManualResetEvent syncStudentList = new ManualResetEvent(true);
            /// <summary>
            /// 刷卡事件列表同步
            /// </summary>
            private static ManualResetEvent syncCardEvent = new ManualResetEvent(true);
            /// <summary>
            /// 消息同步
            /// </summary>
            private static ManualResetEvent syncNotification = new ManualResetEvent(true);
            /// <summary>
            /// 药嘱同步
            /// </summary>
            private static ManualResetEvent syncMedicine = new ManualResetEvent(true);
            /// <summary>
            /// 刷卡状态与记录列表互斥
            /// </summary>
            private static readonly object syncRecord = new object();

            /// <summary>
            /// 等待刷新（有刷卡时WaitOne，结束时Set）
            /// </summary>
            public static void WaitRefresh()
            {
                // This blocks while a roster rebuild or a card-swipe update is running. Both
                // events start signalled, so when neither is in progress it returns at once.
                syncStudentList.WaitOne();
                syncCardEvent.WaitOne();
            }

            /// <summary>
            /// 等待刷新消息（增加或删除记录时WaitOne，结束时Set）
            /// </summary>
            public static void WaitRefreshNotification()
            {
                // This returns immediately unless AlterNotification or RefreshNotificationList is
                // between its Reset and Set calls.
                syncNotification.WaitOne();
            }

            /// <summary>
            /// 等待刷新药嘱（增加或删除记录时WaitOne，结束时Set）
            /// </summary>
            public static void WaitRefreshMedicine()
            {
                // This returns immediately unless AlterMedicine or RefreshMedicineList is between
                // its Reset and Set calls.
                syncMedicine.WaitOne();
            }

            /// <summary>
            /// 初始化缓存
            /// </summary>
            public static void Init()
            {
                // The roster is loaded first, then medicine orders, then notifications. Each
                // refresh rethrows its errors, so a failure stops Init and the later lists are not
                // loaded.
                RefreshClassList();
                RefreshMedicineList();
                RefreshNotificationList();
            }

            /// <summary>
            /// 刷新缓存花名册
            /// </summary>
            private static void RefreshClassList()
            {
                try
                {
                    // Closing the gate before the lists are cleared makes WaitRefresh callers and
                    // queued swipe handlers block until the rebuild ends. The finally block
                    // reopens the gate even when loading fails.
                    syncStudentList.Reset();

                    //创建数据接收容器
                    DataTable ClassListTable;
                    DataTable StudentListTable;
                    DataTable RelativeListTable;

                    //传送获取指令
                    ClassListTable = StudentStatusSQL.GetClassList();
                    StudentListTable = StudentStatusSQL.GetStudentList();
                    RelativeListTable = StudentStatusSQL.GetRelativeList();

                    //初始化数据
                    StudentStatus.ClassList.Clear();
                    StudentStatus.TotalStudentList.Clear();
                    StudentStatus.RelativeList.Clear();

                    //解析
                    foreach (DataRow rowNode in ClassListTable.Rows)
                    {
                        //创建班级实例
                        ClassInfoAndroid _class = new ClassInfoAndroid();

                        _class.ClassSysNO = rowNode["SysNO"].ToString().Trim();
                        _class.ClassName = rowNode["ClassName"].ToString().Trim();
                        _class.StudentList = new List<StudentInfoAndroid>();

                        // Students are attached to a class by matching ClassSysNO through a
                        // DataTable filter expression. A student whose ClassSysNO matches no row
                        // in the class table never reaches TotalStudentList, so AlterStudentStatus
                        // cannot find that student when a card is swiped.
                        var temp = StudentListTable.Select("ClassSysNO = '" + _class.ClassSysNO + "'");

                        foreach (DataRow row in temp)
                        {
                            StudentInfoAndroid student = new StudentInfoAndroid();
                            student.StudentSysNO = row["StudentSysNO"].ToString().Trim();
                            student.StudentID = row["StudentID"].ToString().Trim();
                            student.StudentName = row["StudentName"].ToString().Trim();
                            student.StudentPic = row["StudentPic"].ToString().Trim();
                            student.ClassSysNO = row["ClassSysNO"].ToString().Trim();
                            student.CardStatus = row["CardStatus"].ToString().Trim();
                            student.ChildPictureURL = row["pic"].ToString().Trim();
                            student.ClassName = row["className"].ToString().Trim();
                            // Every roster entry is tagged UserType "2", the value
                            // AlterStudentStatus checks on the card holder to take the student
                            // branch.
                            student.UserType = "2";

                            _class.StudentList.Add(student);
                            StudentStatus.TotalStudentList.Add(student);
                        }

                        StudentStatus.ClassList.Add(_class);
                    }

                    // Relatives are stored in a flat list, linked to their child only through
                    // StudentSysNO. AlterStudentStatus matches them on that key together with the
                    // card holder's SysNO.
                    foreach (DataRow rowNode in RelativeListTable.Rows)
                    {
                        //创建亲属实例
                        StudentInfoAndroid relative = new StudentInfoAndroid();

                        relative.StudentSysNO = rowNode["StudentSysNO"].ToString().Trim();
                        relative.RelativeSysNO = rowNode["RelativeSysNO"].ToString().Trim();
                        relative.RelativeName = rowNode["RelativeName"].ToString().Trim();
                        relative.RelativePic = rowNode["RelativePic"].ToString().Trim();
                        relative.Relationship = rowNode["Relationship"].ToString().Trim();
                        relative.HolderPictureURL = rowNode["pic"].ToString().Trim();

                        StudentStatus.RelativeList.Add(relative);
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    syncStudentList.Set();
                }
            }

            /// <summary>
            /// 添加刷卡记录，不自动弹页面，写缓存
            /// </summary>
            /// <param name="Event">缓存数据实体</param>
            public static void AlterStudentStatus(CardEvent Event)
            {
                // The work is queued on a thread-pool thread, so this method returns before the
                // record changes, and any failure is only logged. Callers observe the result
                // through WaitRefresh or a later GetRecordListInternal call.
                ThreadPool.QueueUserWorkItem(new WaitCallback(obj =>
                {
                    // This waits for any running roster rebuild to finish before TotalStudentList
                    // is enumerated.
                    syncStudentList.WaitOne();

                    bool locked = false;
                    try
                    {
                        // Holding syncRecord serialises swipe handlers against each other and
                        // against AddRecord and GetRecordListInternal. AddRecord's own lock on the
                        // same object is re-entered by this thread, which Monitor allows.
                        Monitor.Enter(syncRecord, ref locked);
                        syncCardEvent.Reset();

                        if (Event != null)
                        {
                            List<StudentInfo> tempSingle;

                            // UserType selects the branch. "2" updates a known student, "3"
                            // records a relative-only swipe, and any other value records an
                            // unknown card keyed by its card number.
                            if (Event.CardHolder.UserType == "2")
                            {
                                if (Event.Student != null)
                                {
                                    if (Event.Student.SysNO != string.Empty)
                                    {
                                        foreach (StudentInfoAndroid student in StudentStatus.TotalStudentList)
                                        {
                                            if (student.StudentSysNO == Event.Student.SysNO)
                                            {
                                                // The in/out status is kept on a separate list in
                                                // Total. Only the first entry whose basic.child_id
                                                // matches the student is toggled.
                                                tempSingle = DALDEFEN.ClientBiz.Total.StudentList.Where(t => t.basic.child_id == student.StudentSysNO).ToList();

                                                if (tempSingle.Count > 0)
                                                {
                                                    // Each swipe flips the state. "out" becomes "in"
                                                    // with CardStatus "1", and any other value,
                                                    // including an empty one, becomes "out" with
                                                    // CardStatus "0". If Total has no matching entry,
                                                    // CardStatus keeps its previous value.
                                                    if (tempSingle[0].check_status == "out")
                                                    {
                                                        tempSingle[0].check_status = "in";
                                                        student.CardStatus = "1";
                                                    }
                                                    else
                                                    {
                                                        tempSingle[0].check_status = "out";
                                                        student.CardStatus = "0";
                                                    }
                                                }

                                                // The details of the relative whose SysNO matches
                                                // the card holder are copied onto the cached
                                                // student, so the record shows who swiped. If no
                                                // relative matches, relative fields left by an
                                                // earlier swipe stay on the cached student.
                                                foreach (StudentInfoAndroid relative in StudentStatus.RelativeList)
                                                {
                                                    if (student.StudentSysNO == relative.StudentSysNO && Event.CardHolder.SysNO == relative.RelativeSysNO)
                                                    {
                                                        student.RelativeSysNO = relative.RelativeSysNO;
                                                        student.RelativeName = relative.RelativeName;
                                                        student.Relationship = relative.Relationship;
                                                        student.HolderPictureURL = relative.HolderPictureURL;
                                                        break;
                                                    }
                                                }

                                                AddRecord(student);

                                                // The loop stops at the first roster match, so later
                                                // entries with the same StudentSysNO are never
                                                // updated.
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            else if (Event.CardHolder.UserType == "3")
                            {
                                StudentInfoAndroid relative = new StudentInfoAndroid();
                                // CardStatus is taken from Event.InGarden instead of being
                                // toggled. RecordTime is parsed from the event, but AddRecord
                                // overwrites it with the current time. If DateTime.Parse cannot
                                // read the time it throws, the catch below logs it, and this swipe
                                // is not recorded.
                                relative.CardStatus = Event.InGarden;
                                relative.ClassSysNO = string.Empty;
                                relative.RecordTime = DateTime.Parse(Event.CardRecord.RecordTime);
                                relative.RelativeSysNO = Event.CardHolder.SysNO;
                                relative.Relationship = Event.CardHolder.Relationship;
                                relative.RelativeName = Event.CardHolder.Name;
                                relative.RelativePic = Event.CardHolder.Picture;
                                relative.StudentID = string.Empty;
                                relative.StudentName = string.Empty;
                                relative.StudentSysNO = string.Empty;
                                relative.HolderPictureURL = string.Empty;
                                relative.ChildPictureURL = string.Empty;
                                relative.ClassName = string.Empty;
                                relative.UserType = "3";

                                AddRecord(relative);
                            }
                            else
                            {
                                // An unknown card gets UserType "-1" and carries its raw card
                                // number in RelativeSysNO. AddRecord uses that field to tell one
                                // unknown card from another.
                                StudentInfoAndroid student = new StudentInfoAndroid();
                                student.CardStatus = string.Empty;
                                student.ClassSysNO = string.Empty;
                                student.RecordTime = DateTime.Now;
                                student.RelativeSysNO = Event.CardRecord.CardNumber;
                                student.Relationship = string.Empty;
                                student.RelativeName = string.Empty;
                                student.RelativePic = string.Empty;
                                student.StudentID = string.Empty;
                                student.StudentName = string.Empty;
                                student.StudentSysNO = string.Empty;
                                student.HolderPictureURL = string.Empty;
                                student.ChildPictureURL = string.Empty;
                                student.ClassName = string.Empty;
                                student.UserType = "-1";

                                AddRecord(student);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogManager.WriteLog(ex);
                    }
                    finally
                    {
                        // The event is set before the lock is released, and the lock is released
                        // only if Monitor.Enter actually acquired it.
                        syncCardEvent.Set();
                        if (locked) Monitor.Exit(syncRecord);
                    }
                }));
            }

            /// <summary>
            /// 修改消息
            /// </summary>
            /// <param name="note">消息</param>
            /// <param name="OperationType">操作类型</param>
            public static void AlterNotification(NotificationAndroid note, string OperationType)
            {
                try
                {
                    // OperationType "1" inserts, "2" deletes and "3" updates. Any other value
                    // changes nothing in the database, but the cache is still reloaded.
                    syncNotification.Reset();

                    switch (OperationType)
                    {
                        case "1":
                            StudentStatusSQL.InsertNotification(note);
                            break;
                        case "2":
                            StudentStatusSQL.DeleteNotification(note);
                            break;
                        case "3":
                            StudentStatusSQL.UpdateNotification(note);
                            break;
                    }

                    // RefreshNotificationList sets syncNotification in its own finally, so waiters
                    // resume as soon as the reload ends, and the Set below then changes nothing.
                    // Errors the refresh rethrows are logged here rather than propagated.
                    RefreshNotificationList();
                }
                catch (Exception ex)
                {
                    LogManager.WriteLog(ex);
                }
                finally
                {
                    syncNotification.Set();
                }
            }

            /// <summary>
            /// 刷新消息
            /// </summary>
            public static void RefreshNotificationList()
            {
                try
                {
                    // When this method is called directly it closes the gate itself. The table is
                    // fetched before MessageList is cleared, so a failed query keeps the old
                    // notifications.
                    syncNotification.Reset();

                    DataTable notificationTable = StudentStatusSQL.GetNotificationList();

                    //初始化数据
                    StudentStatus.MessageList.Clear();

                    //解析
                    foreach (DataRow row in notificationTable.Rows)
                    {
                        NotificationAndroid note = new NotificationAndroid();
                        note.NotificationSysNO = row["SysNO"].ToString().Trim();
                        note.ClassSysNO = row["ClassSysNO"].ToString().Trim();
                        note.Title = row["Title"].ToString().Trim();
                        note.Content = row["Content"].ToString().Trim();

                        StudentStatus.MessageList.Add(note);
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    syncNotification.Set();
                }
            }

            /// <summary>
            /// 修改药嘱
            /// </summary>
            /// <param name="medicine">药嘱</param>
            /// <param name="OperationType">操作类型</param>
            public static void AlterMedicine(MedicineInfoAndroid medicine, string OperationType)
            {
                try
                {
                    // The operation codes and the reload-then-log flow are the same as in
                    // AlterNotification, using the medicine gate and the medicine table.
                    syncMedicine.Reset();

                    switch (OperationType)
                    {
                        case "1":
                            StudentStatusSQL.InsertMedicine(medicine);
                            break;
                        case "2":
                            StudentStatusSQL.DeleteMedicine(medicine);
                            break;
                        case "3":
                            StudentStatusSQL.UpdateMedicine(medicine);
                            break;
                    }

                    // The reload's own finally reopens syncMedicine, and any error it rethrows is
                    // logged here instead of reaching the caller.
                    RefreshMedicineList();
                }
                catch (Exception ex)
                {
                    LogManager.WriteLog(ex);
                }
                finally
                {
                    syncMedicine.Set();
                }
            }

            /// <summary>
            /// 刷新药嘱
            /// </summary>
            public static void RefreshMedicineList()
            {
                try
                {
                    // As with notifications, the data is fetched before MedicineList is cleared,
                    // so a failed query leaves the previous orders in the cache.
                    syncMedicine.Reset();

                    DataTable medicineTable = StudentStatusSQL.GetMedicineList();

                    //初始化数据
                    StudentStatus.MedicineList.Clear();

                    //解析
                    foreach (DataRow row in medicineTable.Rows)
                    {
                        MedicineInfoAndroid medicine = new MedicineInfoAndroid();
                        medicine.StudentSysNO = row["StudentSysNO"].ToString().Trim();
                        medicine.StudentName = row["StudentName"].ToString().Trim();
                        medicine.ClassSysNO = row["ClassSysNO"].ToString().Trim();
                        medicine.ClassName = row["ClassName"].ToString().Trim();
                        medicine.MedicineSysNO = row["MedicineSysNO"].ToString().Trim();
                        medicine.MedicineName = row["MedicineName"].ToString().Trim();
                        // CreateTime is kept as the trimmed text of the column and is not parsed
                        // as a date.
                        medicine.CreateTime = row["CreateTime"].ToString().Trim();
                        medicine.Memo = row["Memo"].ToString().Trim();

                        StudentStatus.MedicineList.Add(medicine);
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    syncMedicine.Set();
                }
            }

            /// <summary>
            /// 添加进记录
            /// </summary>
            /// <param name="student">添加记录</param>
            public static void AddRecord(StudentInfoAndroid student)
            {
                // The lock is re-entrant, so AlterStudentStatus can call this method while its
                // thread already holds syncRecord.
                lock (syncRecord)
                {
                    // Every earlier record for the same person is removed. For a student, an equal
                    // StudentSysNO is enough. When StudentSysNO is empty, as for relative-only and
                    // unknown-card records, RelativeSysNO must match as well. Example: two
                    // different unknown cards both have an empty StudentSysNO but differ in
                    // RelativeSysNO, so both records are kept, while a second swipe of the same
                    // card replaces its first record.
                    var temp = StudentStatus.RecordList.Where(r => r.StudentSysNO == student.StudentSysNO && (student.StudentSysNO != string.Empty || r.RelativeSysNO == student.RelativeSysNO)).ToList();

                    if (temp.Count > 0)
                    {
                        foreach (StudentInfoAndroid t in temp)
                        {
                            StudentStatus.RecordList.Remove(t);
                        }
                    }

                    // The timestamp is written onto the instance passed in, which for a student is
                    // the cached roster object, before the copy is made.
                    student.RecordTime = DateTime.Now;

                    // The list stores the result of student.Copy() rather than the instance passed
                    // in.
                    StudentStatus.RecordList.Add(student.Copy());
                }
            }

            /// <summary>
            /// 内部使用，将记录列表返回，修剪30秒前的记录
            /// </summary>
            /// <returns>记录列表</returns>
            public static List<StudentInfoAndroid> GetRecordListInternal()
            {
                lock (syncRecord)
                {
                    // The loop runs backwards so that RemoveAt does not shift entries it has not
                    // yet checked. The comparison is strict: a record stamped at time t survives a
                    // call at t+30s and is removed by a call at t+31s.
                    for (int i = StudentStatus.RecordList.Count - 1; i >= 0; i--)
                    {
                        if (DateTime.Now - StudentStatus.RecordList[i].RecordTime > TimeSpan.FromSeconds(30))
                        {
                            StudentStatus.RecordList.RemoveAt(i);
                        }
                    }

                    // A new list is returned, so callers can iterate it without the lock while
                    // swipe handlers keep changing RecordList. The entries inside are the same
                    // objects held by RecordList.
                    return new List<StudentInfoAndroid>(StudentStatus.RecordList);
                }
            }
        }
}

namespace DALDEFEN.ClientBiz
{
    namespace Warehousing
    {

        /// <summary>
        /// 物品产地管理 business seller
        /// </summary>
        public class GoodsOriginManager_bs
        {
            /// <summary>
            /// 取物品产地列表
            /// </summary>
            /// <returns>物品产地列表</returns>
            public static List<GoodsOrigin_bs> Get_List(string warehouseID)
            {
                // URL_GoodsOrigin is used as a format string with the warehouse ID as its
                // argument, so all calls for one warehouse share one collection URL. memo is the
                // only field that is decoded.
                string URL = string.Format(URLManager.URL_GoodsOrigin, warehouseID) + AppConst.mostClause;
                string Outputs = HTTPSManager.Get(URL);

                List<GoodsOrigin_bs> entitys = (List<GoodsOrigin_bs>)JsonConvert.DeserializeObject(Outputs, typeof(List<GoodsOrigin_bs>));

                foreach (GoodsOrigin_bs cls in entitys)
                {
                    cls.memo = CommonOperation.GetBase64_string(cls.memo);
                }

                return entitys;
            }

            /// <summary>
            /// 删除物品产地
            /// </summary>
            /// <param name="id">记录ID</param>
            public static void Delete(string warehouseID, string id)
            {
                // Delete, Insert and Update build the same warehouse-scoped base URL. Delete and
                // Update then add the record ID as a further path segment.
                string URL = string.Format(URLManager.URL_GoodsOrigin, warehouseID) + "/" + id;
                string Outputs = HTTPSManager.Delete(URL);
            }

            /// <summary>
            /// 添加物品产地
            /// </summary>
            /// <param name="entity">待添加的物品产地</param>
            public static void Insert(string warehouseID, GoodsOrigin_bs entity)
            {
                // memo is encoded in place, so the caller's entity keeps the encoded text after
                // the call.
                entity.memo = CommonOperation.SetBase64_string(entity.memo);

                string JsonString = jsonOperation.GetJson(entity);
                string URL = string.Format(URLManager.URL_GoodsOrigin, warehouseID);
                string Outputs = HTTPSManager.Upload(URL, JsonString);
            }

            /// <summary>
            /// 更新物品产地
            /// </summary>
            /// <param name="entity">待更新的物品产地</param>
            public static void Update(string warehouseID, GoodsOrigin_bs entity)
            {
                // The encoding is the same as in Insert, and entity.id must identify an existing
                // record because it becomes the last path segment.
                entity.memo = CommonOperation.SetBase64_string(entity.memo);

                string JsonString = jsonOperation.GetJson(entity);
                string URL = string.Format(URLManager.URL_GoodsOrigin, warehouseID) + "/" + entity.id;
                string Outputs = HTTPSManager.Upload(URL, JsonString);
            }
        }
    }

    namespace SMS
    {
        /// <summary>
        /// 短信 管理者
        /// </summary>
        public class SMSManager
        {
            /// <summary>
            /// 短信平台用户名
            /// </summary>
            private static string _userId = string.Empty;
            /// <summary>
            /// 短信平台用户名
            /// </summary>
            public static string UserID
            {
                get { return _userId; }
                set { _userId = value; }
            }

            /// <summary>
            /// 短信平台密码
            /// </summary>
            private static string _password = string.Empty;
            /// <summary>
            /// 短信平台密码
            /// </summary>
            public static string Password
            {
                get { return _password; }
                set { _password = value; }
            }
            /// <summary>
            /// 短信签名
            /// </summary>
            private static string _signature = string.Empty;
            /// <summary>
            /// 短信签名
            /// </summary>
            public static string Signature
            {
                get { return _signature; }
                set { _signature = value; }
            }
            /// <summary>
            /// 获得学校配置
            /// </summary>
            public static void GetSchoolConfig()
            {
                // The school configuration is reloaded from URL_Config, and the SMS credentials
                // and several AppConst flags are refilled from it. SendSingle, SendBatch and
                // GetAvailableQTY use whatever values this method stored most recently.
                string Outputs = HTTPSManager.Get(URLManager.URL_Config);
                ConfigInfo entity = (ConfigInfo)JsonConvert.DeserializeObject(Outputs, typeof(ConfigInfo));

                // The credentials are cleared first, so an entry missing from the response leaves
                // the matching property empty instead of keeping an older value.
                UserID = string.Empty;
                Password = string.Empty;
                Signature = string.Empty;

                foreach (ConfigDetail detail in entity.config)
                {
                    if (detail.name == "sms_user_id")
                    {
                        UserID = detail.value;
                    }
                    else if (detail.name == "sms_password")
                    {
                        try
                        {
                            // The stored password goes through DESDecrypt. If that throws, the
                            // exception is swallowed and Password stays empty.
                            Password = CommonOperation.DESDecrypt(detail.value);
                        }
                        catch
                        { }
                    }
                    else if (detail.name == "sms_signature")
                    {
                        Signature = detail.value;
                    }
                    else if (detail.name == "enableHealthRecordManagement")
                    {
                        // This method only ever sets the feature flags to true. A value other than
                        // the exact lowercase "true" leaves a flag unchanged, so a flag turned on
                        // by an earlier call stays on.
                        if (detail.value == "true")
                        {
                            AppConst.enable_Health = true;
                        }
                    }
                    else if (detail.name == "enableFinancialManagement")
                    {
                        if (detail.value == "true")
                        {
                            AppConst.enable_Financial = true;
                        }
                    }
                    else if (detail.name == "enableWarehouseManagement")
                    {
                        if (detail.value == "true")
                        {
                            AppConst.enable_Warehouse = true;
                        }
                    }
                    else if (detail.name == "enableDietManagement")
                    {
                        if (detail.value == "true")
                        {
                            AppConst.enable_Diet = true;
                        }
                    }
                    else if (detail.name == "CardBinding")
                    {
                        // Unlike the feature flags, CardBinding_Server is always written: "1" is
                        // kept, and any other value becomes "0".
                        if (detail.value == "1")
                        {
                            AppConst.CardBinding_Server = "1";
                        }
                        else
                        {
                            AppConst.CardBinding_Server = "0";
                        }
                    }
                }
            }

            /// <summary>
            /// 保存短信配置
            /// </summary>
            /// <param name="userID">用户名</param>
            /// <param name="password">用户密码</param>
            /// <param name="signature">签名</param>
            public static void SaveSMSConfig(string userID, string password, string signature)
            {
                // The upload carries only the three SMS entries, with the school ID taken from
                // URLManager.
                ConfigInfo entity = new ConfigInfo();
                entity.school_id = URLManager.SchoolID;
                entity.config = new List<ConfigDetail>();

                ConfigDetail detail1 = new ConfigDetail();
                ConfigDetail detail2 = new ConfigDetail();
                ConfigDetail detail3 = new ConfigDetail();

                detail1.name = "sms_user_id";
                detail1.value = userID;

                detail2.name = "sms_password";
                // The password is encrypted before upload, and Password briefly holds the
                // encrypted form. The GetSchoolConfig call at the end then replaces it with the
                // value read back and decrypted.
                Password = detail2.value = CommonOperation.DESEncrypt(password);

                detail3.name = "sms_signature";
                detail3.value = signature;

                entity.config.Add(detail1);
                entity.config.Add(detail2);
                entity.config.Add(detail3);

                string JsonString = JsonConvert.SerializeObject(entity);
                string URL = URLManager.URL_Config;
                string Outputs = HTTPSManager.Upload(URL, JsonString);

                //刷新用户名、密码、签名
                GetSchoolConfig();
            }

            /// <summary>
            /// 取得短信剩余量
            /// </summary>
            /// <returns>短信剩余量</returns>
            public static int GetAvailableQTY()
            {
                // This uses the stored credentials, so GetSchoolConfig or SaveSMSConfig must have
                // run first; before that, both are empty strings.
                return WSMessager.GetAvailableQTY(UserID, Password);
            }

            /// <summary>
            /// 发单条短信
            /// </summary>
            /// <param name="MobilePhone">手机号</param>
            /// <param name="Content">内容</param>
            /// <returns>执行成功标志</returns>
            public static bool SendSingle(string MobilePhone, string Content)
            {
                // The signature is appended to the end of the content inside 【】 brackets. An empty
                // Signature still adds the two brackets.
                return WSMessager.SendSingle(UserID, Password, MobilePhone, Content + "【" + Signature + "】");
            }

            /// <summary>
            /// 发多条短信
            /// </summary>
            /// <param name="MobilePhone">手机号</param>
            /// <param name="Content">多条相同的短信内容</param>
            /// <returns>执行成功标志</returns>
            public static bool SendBatch(string MobilePhone, string Content)
            {
                // MobilePhone is handed to WSMessager.SendBatch unchanged as one string, and the
                // signature is appended exactly as in SendSingle.
                return WSMessager.SendBatch(UserID, Password, MobilePhone, Content + "【" + Signature + "】");
            }

            /// <summary>
            /// 获得记录列表
            /// </summary>
            /// <returns>记录列表</returns>
            public static List<SMSRecord> Get_Record_List()
            {
                // Unlike the group list request, this request carries the mostClause suffix. The
                // records are returned as deserialized, with no Base64 decoding.
                string Outputs = HTTPSManager.Get(URLManager.URL_SMS + AppConst.mostClause);

                List<SMSRecord> entitys = (List<SMSRecord>)JsonConvert.DeserializeObject(Outputs, typeof(List<SMSRecord>));

                return entitys;
            }

            /// <summary>
            /// 保存记录
            /// </summary>
            /// <param name="entity">待保存的记录</param>
            public static void Insert_Record(SMSRecord entity)
            {
                // Records and groups are serialized with JsonConvert directly rather than
                // jsonOperation.GetJson, and no field is Base64-encoded.
                string JsonString = JsonConvert.SerializeObject(entity);
                string URL = URLManager.URL_SMS;
                string Outputs = HTTPSManager.Upload(URL, JsonString);
            }

            /// <summary>
            /// 获得服务器群组列表
            /// </summary>
            /// <returns>群组列表</returns>
            public static List<SMSGroup> Get_Group_List()
            {
                // The group list is requested without the mostClause suffix and returned exactly
                // as deserialized.
                string Outputs = HTTPSManager.Get(URLManager.URL_SMS_Group);

                List<SMSGroup> entitys = (List<SMSGroup>)JsonConvert.DeserializeObject(Outputs, typeof(List<SMSGroup>));

                return entitys;
            }

            /// <summary>
            /// 删除群组
            /// </summary>
            /// <param name="id">待删除的群组ID</param>
            public static void Delete_Group(string id)
            {
                // A group is deleted by appending its ID as a path segment to the group collection
                // URL.
                string URL = URLManager.URL_SMS_Group + "/" + id;
                string Outputs = HTTPSManager.Delete(URL);
            }

            /// <summary>
            /// 添加群组
            /// </summary>
            /// <param name="entity">待添加的群组</param>
            public static void Insert_Group(SMSGroup entity)
            {
                string JsonString = JsonConvert.SerializeObject(entity);
                string URL = URLManager.URL_SMS_Group;
                string Outputs = HTTPSManager.Upload(URL, JsonString);
            }
        }
    }

    namespace Files
    {
        /// <summary>
        /// 儿童档案管理 business seller
        /// </summary>
        public class HealthExamManager
        {
            /// <summary>
            /// 取儿童档案列表
            /// </summary>
            /// <returns>儿童档案列表</returns>
            public static List<HealthExam> Get_List(string student_id)
            {
                // URL_HealthExam is a format string that takes the student ID, so each child's
                // records sit under their own collection URL. memo is the only field decoded here.
                string URL = string.Format(URLManager.URL_HealthExam, student_id) + AppConst.mostClause;
                string Outputs = HTTPSManager.Get(URL);

                List<HealthExam> entitys = (List<HealthExam>)JsonConvert.DeserializeObject(Outputs, typeof(List<HealthExam>));

                foreach (HealthExam cls in entitys)
                {
                    cls.memo = CommonOperation.GetBase64_string(cls.memo);
                }

                return entitys;
            }

            /// <summary>
            /// 删除儿童档案
            /// </summary>
            /// <param name="student_id">学生ID</param>
            /// <param name="record_id">记录ID</param>
            public static void Delete(string student_id, string record_id)
            {
                // Both IDs are needed: student_id selects the child's collection and record_id the
                // entry within it.
                string URL = string.Format(URLManager.URL_HealthExam, student_id) + "/" + record_id;
                string Outputs = HTTPSManager.Delete(URL);
            }

            /// <summary>
            /// 添加儿童档案
            /// </summary>
            /// <param name="entity">待添加的儿童档案</param>
            public static void Insert(string student_id, HealthExam entity)
            {
                // memo is encoded in place before serialization, so the caller's entity holds the
                // encoded text afterwards.
                entity.memo = CommonOperation.SetBase64_string(entity.memo);

                string JsonString = jsonOperation.GetJson(entity);
                string URL = string.Format(URLManager.URL_HealthExam, student_id);
                string Outputs = HTTPSManager.Upload(URL, JsonString);
            }

            /// <summary>
            /// 更新儿童档案
            /// </summary>
            /// <param name="entity">待更新的儿童档案</param>
            public static void Update(string student_id, HealthExam entity)
            {
                entity.memo = CommonOperation.SetBase64_string(entity.memo);

                string JsonString = jsonOperation.GetJson(entity);
                // The record is addressed by entity.id under the student's collection, so the
                // entity must already carry the ID of an existing record.
                string URL = string.Format(URLManager.URL_HealthExam, student_id) + "/" + entity.id;
                string Outputs = HTTPSManager.Upload(URL, JsonString);
            }
        }
    }
}
