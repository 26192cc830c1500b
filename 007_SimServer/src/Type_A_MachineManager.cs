/*
 * Drives a set of Type_A machines over TCP. Each public method sends one command to a list of
 * machines, collects an ErrorRecord for each failed send, and for some commands copies the online
 * status into HardwareManager_bs.hardwareList_A. Most commands go through DoBusiness, which skips
 * machines not marked connected, while Connect and Reset send to every machine. DownloadRecord
 * clears the temporary history folder, sends the download command, then reads the JSON file
 * CommonData.File_TXT_TAH and converts its times. It passes the records to Operate_Data, which
 * splits cards into student, employee and unknown groups, gives student swipes alternating
 * External/Internal notice types per child per day, and uploads each group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Interface.Persistence;
using Newtonsoft.Json;
using System.IO;
using System.Windows.Forms;
using VELLENO.Common;
using System.Threading;
using DALDEFEN.ClientBiz;
using Interface;
using DALDEFEN.ClientBiz.Attendance;
using SimServer.HIKWebCamera;
using DALDEFEN.ClientBiz.HttpR;

namespace SimServer
{
    public class Type_A_MachineManager
    {
        #region 命令字符串定义

        /// <summary>
        /// Each value is sent as the entire TCP payload for its command, with nothing added here;
        /// Connect sends a serialized ConnectEntity instead of one of these strings.
        /// </summary>
        private static readonly string TCPString_Connect = "1";
        private static readonly string TCPString_Disconnect = "2";
        private static readonly string TCPString_SyncTime = "3";
        private static readonly string TCPString_ClearPeopleInfo = "4";
        private static readonly string TCPString_DownloadAllRecord = "5";
        private static readonly string TCPString_UploadPeopleInfo = "6";
        private static readonly string TCPString_GetResource = "7";
        private static readonly string TCPString_TestString = "0";
        private static readonly string TCPString_GetAllDBInfo = "9";
        private static readonly string TCPString_Reset2 = "9";
        private static readonly string TCPString_Voice_Fix = "-1";
        private static readonly string TCPString_Voice_RealTime = "-2";
        private static readonly string TCPString_GetLog = "10";

        /// <summary>
        /// Passed as the timeout argument of every TcpSend here except Connect's, which passes 3.
        /// </summary>
        private static readonly int CommonTimeoutSeconds = 0;

        #endregion 命令字符串定义

        #region 内部操作函数

        //同一方法的重载
        private static List<ErrorRecord> DoBusiness(List<Type_A_Machine> Type_A_List, string TCPCommand)
        {
            // This overload always honours the connection flag, so machines whose ConnectStatus is
            // false are skipped and produce no error entry.
            return DoBusiness(Type_A_List, TCPCommand, false);
        }


        /// <summary>
        /// Sends TCPCommand to each machine marked connected, or to every machine when
        /// NoCheckConnect is true, and returns one ErrorRecord per failed send. An empty result
        /// means no send failed, which includes the case where nothing was sent. ConnectStatus is
        /// not changed here whatever the outcome.
        /// </summary>
        private static List<ErrorRecord> DoBusiness(List<Type_A_Machine> Type_A_List, string TCPCommand, bool NoCheckConnect)
        {
            List<ErrorRecord> erList = new List<ErrorRecord>();
            foreach (Type_A_Machine door in Type_A_List)
            {
                if (door.ConnectStatus || NoCheckConnect)
                {
                    ErrorRecord er = Type_A_MachineTCPManager.TcpSend(TCPCommand, door, CommonTimeoutSeconds);
                    if (er != null)
                    {
                        erList.Add(er);
                    }
                }
            }
            return erList;
        }

        #endregion 内部操作函数

        #region 连接 断开

        /// <summary>
        /// Sends a JSON ConnectEntity carrying the local IP and the login credentials to every
        /// machine, whatever its current status, with timeout argument 3. It sets ConnectStatus
        /// from the result, false on an error and true otherwise, and returns the errors.
        /// </summary>
        public static List<ErrorRecord> Connect(List<Type_A_Machine> Type_A_List)
        {
            List<ErrorRecord> erList = new List<ErrorRecord>();
            ConnectEntity ce = new ConnectEntity();
            ce.server_ip = AppConst.LocalIP;
            ce.user_id = AppConst.LoginUserID;
            ce.password = AppConst.LoginUserPassword;

            // Serialized once and reused for every machine, because its content does not depend on
            // the machine.
            string sendstr = JsonConvert.SerializeObject(ce);

            foreach (Type_A_Machine door in Type_A_List)
            {
                ErrorRecord er = Type_A_MachineTCPManager.TcpSend(sendstr, door, 3);
                if (er != null)
                {
                    erList.Add(er);
                    door.ConnectStatus = false;
                }
                else
                {
                    door.ConnectStatus = true;
                }

                //修改终端在线状态
                
                var hlist = HardwareManager_bs.hardwareList_A.Where(h => h.id.ToString() == door.SysNO).ToList();
                // Hardware entries are matched by comparing their id as text with SysNO. Only the
                // first match is updated, and a machine with no entry is left unmirrored.
                if (hlist.Count > 0)
                {
                    hlist[0].ConnectStatus = door.ConnectStatus;

                    //如果终端在线，查寻对应的摄像头，并自动登录摄像头
                    if (door.ConnectStatus)
                    {
                        // Camera login is tried only for an online machine, using the camera id in
                        // the hardware entry's channel_1_camera. The camera's ConnectStatus
                        // becomes whatever Login returns, and an offline result leaves any camera
                        // status unchanged.
                        var clist = CameraManager_bs.cameraList.Where(c => c.id == hlist[0].channel_1_camera).ToList();
                        if (clist.Count > 0)
                        {
                            clist[0].ConnectStatus = HIKWebCameraManager.Login(clist[0]);
                        }
                    }
                }
            }
            return erList;
        }

        /// <summary>
        /// Only machines marked connected are contacted. Each one is marked disconnected even when
        /// the disconnect send fails, and that error is still returned.
        /// </summary>
        public static List<ErrorRecord> Disconnect(List<Type_A_Machine> Type_A_List)
        {
            List<ErrorRecord> erList = new List<ErrorRecord>();
            foreach (Type_A_Machine door in Type_A_List)
            {
                if (door.ConnectStatus)
                {
                    ErrorRecord er = Type_A_MachineTCPManager.TcpSend(TCPString_Disconnect, door, CommonTimeoutSeconds);
                    if (er != null)
                    {
                        erList.Add(er);
                    }
                    door.ConnectStatus = false;

                    var hlist = HardwareManager_bs.hardwareList_A.Where(h => h.id.ToString() == door.SysNO).ToList();
                    if (hlist.Count > 0)
                    {
                        hlist[0].ConnectStatus = door.ConnectStatus;

                        // Takes the hardware entry out of the shared Reconnector.list_A, so that
                        // list no longer holds a machine disconnected here.
                        if (Reconnector.list_A.Contains(hlist[0]))
                        {
                            Reconnector.list_A.Remove(hlist[0]);
                        }
                    }
                }
            }
            return erList;
        }

        #endregion 连接 断开

        #region 下发时间

        /// <summary>
        /// Goes through DoBusiness, so machines not marked connected are skipped, as they are for
        /// the other one-line commands below.
        /// </summary>
        public static List<ErrorRecord> SyncTime(List<Type_A_Machine> Type_A_List)
        {
            return DoBusiness(Type_A_List, TCPString_SyncTime);
        }

        #endregion 下发时间

        #region 清除门禁人员信息

        public static List<ErrorRecord> DeleteAllUserInfo(List<Type_A_Machine> Type_A_List)
        {
            return DoBusiness(Type_A_List, TCPString_ClearPeopleInfo);
        }

        #endregion 清除门禁人员信息

        #region 日志

        public static List<ErrorRecord> GetLog(List<Type_A_Machine> Type_A_List)
        {
            return DoBusiness(Type_A_List, TCPString_GetLog);
        }

        #endregion 日志

        #region 上传人员信息

        /// <summary>
        /// Sends the upload command to connected machines, then closes and clears the shared
        /// PhotoStream. It then marks each listed machine's hardware entry offline whether or not
        /// its send failed, while the Type_A_Machine's own ConnectStatus is left as it was.
        /// </summary>
        public static List<ErrorRecord> UploadAllUserInfo(List<Type_A_Machine> Type_A_List)
        {
            List<ErrorRecord> erlist=DoBusiness(Type_A_List, TCPString_UploadPeopleInfo);

            // PhotoStream is static on Type_A_MachineRESTServiceManager, so setting it to null
            // after Close lets any later check see that no stream is open.
            if (Type_A_MachineRESTServiceManager.PhotoStream != null)
            {
                Type_A_MachineRESTServiceManager.PhotoStream.Close();
                Type_A_MachineRESTServiceManager.PhotoStream = null;
            }
            GC.Collect();

            foreach (Type_A_Machine door in Type_A_List)
            {
                var hlist = HardwareManager_bs.hardwareList_A.Where(h => h.id.ToString() == door.SysNO).ToList();
                if (hlist.Count > 0)
                {
                    hlist[0].ConnectStatus = false;
                }
            }

            return erlist;
        }

        #endregion 上传人员信息

        #region 下载TA历史记录

        /// <summary>
        /// Clears the temporary history folder, sends the download command to connected machines,
        /// then processes the record file synchronously in Operate_Data. The found records are
        /// therefore uploaded before this method returns.
        /// </summary>
        public static List<ErrorRecord> DownloadRecord(List<Type_A_Machine> Type_A_List)
        {
            //先清理临时历史记录文件夹
            try
            {
                // The folder is deleted recursively and re-created only when it already exists.
                // Any exception here is swallowed so the download still goes ahead.
                if (Directory.Exists(CommonData.TempTAHistory))
                {
                    Directory.Delete(CommonData.TempTAHistory, true);
                    Thread.Sleep(1000);
                    Directory.CreateDirectory(CommonData.TempTAHistory);
                }
                
            }
            catch (Exception)
            {
            }

            List<ErrorRecord> erList = DoBusiness(Type_A_List, TCPString_DownloadAllRecord);
            Operate_Data();

            return new List<ErrorRecord>();
        }

        #region 历史记录处理函数

        /// <summary>
        /// Converts a raw record time of the form prefix_Y.M.D.h.m.s (exactly one underscore and
        /// six dot-separated integers) into yyyy-MM-dd HH:mm:ss text. Any other shape, a
        /// non-number, an out-of-range part or a null input yields the current local time instead;
        /// for example "abc" returns the time of the call.
        /// </summary>
        public static string ParseTime(string RawTime)
        {
            // Default result, returned whenever parsing fails at any step.
            string result = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            try
            {
                string[] strParts = RawTime.Split('_');
                if (strParts.Length == 2)
                {
                    string[] strDateTimeArray = strParts[1].Split('.');
                    if (strDateTimeArray.Length == 6)
                    {
                        DateTime recordTime = new DateTime(
                            int.Parse(strDateTimeArray[0]),
                            int.Parse(strDateTimeArray[1]),
                            int.Parse(strDateTimeArray[2]),
                            int.Parse(strDateTimeArray[3]),
                            int.Parse(strDateTimeArray[4]),
                            int.Parse(strDateTimeArray[5]));
                        result = recordTime.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                }
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// Reads the whole record file as one JSON array of a_record, rewrites each record_time
        /// into yyyy-MM-dd HH:mm:ss and hands the list to the public overload. A missing or empty
        /// file still calls the overload with an empty list, which uploads nothing. Any exception,
        /// including a record_time with no underscore part, is logged and stops the whole batch.
        /// </summary>
        private static void Operate_Data()
        {
            try
            {
                List<a_record> recordList = new List<a_record>();
                if (File.Exists(CommonData.File_TXT_TAH))
                {
                    string msg = string.Empty;
                    using (StreamReader sr = new StreamReader(CommonData.File_TXT_TAH))
                    {
                        msg = sr.ReadToEnd();
                    }
                    if (msg.Length > 0)
                    {
                        recordList = (List<a_record>)JsonConvert.DeserializeObject(msg, typeof(List<a_record>));
                        foreach (a_record re in recordList)
                        {
                            // The picture name is built from the raw record_time before that field
                            // is rewritten, so a raw value R gives R.jpg. Swapping these two steps
                            // would name the picture after the formatted time.
                            re.real_pic = re.record_time+ ".jpg";
                            string[] strDateTimeArray = re.record_time.Split('_')[1].Split('.');
                            re.record_time = new DateTime(
                                int.Parse(strDateTimeArray[0]),
                                int.Parse(strDateTimeArray[1]),
                                int.Parse(strDateTimeArray[2]),
                                int.Parse(strDateTimeArray[3]),
                                int.Parse(strDateTimeArray[4]),
                                int.Parse(strDateTimeArray[5])).ToString("yyyy-MM-dd HH:mm:ss");
                        }
                    }
                }
                Operate_Data(recordList);
            }
            catch (Exception error)
            {
                LogManager.WriteLog(error);
            }

        }

        /// <summary>
        /// Sorts each record into one of three groups. A card found in Total.RelationshipList gives
        /// a student entry with notice_type -1. Otherwise, a card held by an employee gives a Work
        /// entry with that employee's id, and any other card becomes an unknown-card record. When a
        /// card is in both lists, the relationship match wins. record_time must be text that
        /// DateTime.Parse accepts.
        /// </summary>
        public static void Operate_Data(List<a_record> recordList)
        {
            List<Check_Info> inlist = new List<Check_Info>();
            List<Check_Info> outlist = new List<Check_Info>();
            List<a_record> errorlist = new List<a_record>();
            List<Check_Info> historylist = new List<Check_Info>();

            foreach (a_record r in recordList)
            {
                var reLogon = Total.RelationshipList.Where(re => re.card == r.card_number).ToList();
                var eLogon = Total.EmployeeList.Where(e => (e.card != null) && (e.card.card == r.card_number)).ToList();

                if (reLogon.Count > 0)
                {
                    Check_Info info = new Check_Info();
                    info.card_no = r.card_number;
                    info.card_type = (int)AppEnum.Type_A_CardType.IDCard;
                    // -1 marks the entry as undecided, and SetInGardenStatus_Student only assigns
                    // a type to entries holding -1.
                    info.notice_type = -1;
                    info.record_url = string.Empty;
                    info.school_id = URLManager.SchoolID;
                    info.timestamp = CommonOperation.GetTimeStamp(DateTime.Parse(r.record_time));
                    info.IgnoreList.Add("id");
                    info.IgnoreList.Add("employee_id");
                    inlist.Add(info);
                }
                else if (eLogon.Count > 0)
                {
                    Check_Info info = new Check_Info();
                    info.card_no = r.card_number;
                    info.card_type = (int)AppEnum.Type_A_CardType.IDCard;
                    info.notice_type = (int)AppEnum.LogonType.Work;
                    info.record_url = string.Empty;
                    info.school_id = URLManager.SchoolID;
                    info.timestamp = CommonOperation.GetTimeStamp(DateTime.Parse(r.record_time));
                    // Only the first employee holding the card is used. Unlike the student branch,
                    // employee_id is filled here and is not added to IgnoreList.
                    info.employee_id = eLogon[0].id;
                    info.IgnoreList.Add("id");
                    outlist.Add(info);
                }
                else
                {
                    a_record r_error = new a_record();
                    r_error.card_number = r.card_number;
                    r_error.record_time = r.record_time;
                    // The picture name is copied from the source record so unknown cards are
                    // reported with their picture.
                    r_error.real_pic = r.real_pic;
                    errorlist.Add(r_error);
                }
            }
            
           //inlist

            SetInGardenStatus_Student(inlist);

            // The notice types set by SetInGardenStatus_Student reach these entries because they
            // are the same objects placed in its per-day lists. Entries under two hours old are
            // uploaded one by one as Realtime_Parent, and older ones are collected into one
            // History upload. For example, a record 30 minutes old is sent at once, while one 3
            // hours old goes into historylist.
            foreach (Check_Info info in inlist)
            {
                DateTime recordTime = CommonOperation.GetDateTimeFromTimeStamp(info.timestamp);
                if ((DateTime.Now - recordTime).TotalHours < 2)
                {
                    string logonInfo = jsonOperation.GetJson(info);
                    CardRecordUploader.Upload(logonInfo, AppEnum.TallenorUploadType.Realtime_Parent);
                }
                else
                {
                    historylist.Add(info);
                }
            }

            // The history batch is a single JSON array and is sent only when it has at least one
            // entry.
            if (historylist.Count > 0)
            {
                string logonInfo = JsonConvert.SerializeObject(historylist);
                CardRecordUploader.Upload(logonInfo, AppEnum.TallenorUploadType.History);
            }

            // Employee entries are always uploaded one at a time, with no age check.
            foreach (Check_Info f in outlist)
            {
                string logInInfo = jsonOperation.GetJson(f);
                CardRecordUploader.Upload(logInInfo, AppEnum.TallenorUploadType.Realtime_Employee);
            }
            
            // Unknown cards are reported one by one with their time and picture name.
            foreach (a_record e in errorlist)
            {
                RealtimeUploadManager.Upload_Error(e.card_number, e.record_time, e.real_pic);
                
            }
            
        }

        /// <summary>
        /// Groups student entries by card and then by calendar day, and merges each day with the
        /// child's stored daily log for that day. It sorts the day by timestamp and gives every
        /// undecided (-1) entry a notice type that alternates with the entry before it. Entries are
        /// changed in place, and nothing is returned or saved here. Cards not found in
        /// Total.RelationshipList keep -1.
        /// </summary>
        public static void SetInGardenStatus_Student(List<Check_Info> infoList)
        {
            //按[学生][日期]分类
            Dictionary<string, Dictionary<DateTime, List<Check_Info>>> cardInfoList = new Dictionary<string, Dictionary<DateTime, List<Check_Info>>>();
            foreach (Check_Info info in infoList)
            {
                //卡号第一层
                if (!cardInfoList.ContainsKey(info.card_no))
                {
                    cardInfoList[info.card_no] = new Dictionary<DateTime, List<Check_Info>>();
                }

                //日期
                DateTime recordDate = CommonOperation.GetDateTimeFromTimeStamp(info.timestamp).Date;
                if (!cardInfoList[info.card_no].ContainsKey(recordDate))
                {
                    cardInfoList[info.card_no][recordDate] = new List<Check_Info>();
                }

                cardInfoList[info.card_no][recordDate].Add(info);
            }

            //对每个小朋友的每天的打卡记录进行出入判断
            foreach (var p in cardInfoList)
            {
                // Only the first relationship for the card is used to find the child.
                var value = Total.RelationshipList.Where(r => r.card == p.Key).ToList();

                //如果卡号对应了一个小朋友，就查寻该小朋友每天的打卡记录，对记录进行入离园判断
                if (value.Count > 0)
                {
                    foreach (var record in p.Value)
                    {
                        // The day window runs from that day's midnight to the next midnight, as
                        // timestamps, and is used to fetch that child's daily log.
                        long date_stamp_start = CommonOperation.GetTimeStamp(record.Key);
                        long date_stamp_end = CommonOperation.GetTimeStamp(record.Key.AddDays(1d));
                        List<dailylog_student> logList = DailyLogManager_Student.Get_List(date_stamp_start, date_stamp_end, value[0].child.child_id);

                        List<Check_Info> list = new List<Check_Info>();
                        //原有的打卡记录
                        foreach (Check_Info item in record.Value)
                        {
                            list.Add(item);
                        }

                        //添加流水账记录
                        foreach (dailylog_student v in logList)
                        {
                            // Daily-log rows become temporary entries that keep their stored
                            // notice_type. They anchor the alternation, but they are not in inlist
                            // and so are never uploaded.
                            Check_Info c = new Check_Info();
                            c.card_no = v.card;
                            c.timestamp = v.timestamp;
                            c.notice_type = v.notice_type;
                            list.Add(c);
                        }

                        //按时间排序
                        list.Sort((Check_Info a, Check_Info b) =>
                            {
                                // Orders the entries by ascending timestamp. List.Sort is not
                                // stable, so entries with equal timestamps may end up in either
                                // order.
                                if (a.timestamp > b.timestamp)//b小
                                {
                                    return 1;
                                }
                                else if (a.timestamp < b.timestamp)//a小
                                {
                                    return -1;
                                }
                                else
                                {
                                    return 0;
                                }
                            });

                        // Walks the sorted day and keeps entries that already have a type. The
                        // first entry of the day becomes External. Any later undecided entry
                        // becomes Internal when the previous one is External, and External
                        // otherwise, including after a Work entry. Example: three undecided swipes
                        // give External, Internal, External, while a stored Internal log followed
                        // by one undecided swipe gives External.
                        for (int i = 0; i < list.Count; i++)
                        {
                            if (list[i].notice_type != -1)
                            {
                                continue;
                            }

                            //如果是第一次
                            else if (i == 0)
                            {
                                list[i].notice_type = (int)AppEnum.LogonType.External;
                            }
                            else
                            {
                                if (list[i - 1].notice_type == (int)AppEnum.LogonType.External)
                                {
                                    list[i].notice_type = (int)AppEnum.LogonType.Internal;
                                }
                                else
                                {
                                    list[i].notice_type = (int)AppEnum.LogonType.External;
                                }
                            }
                        }
                    }
                    
                }
            }
            
        }
        #endregion 历史记录处理函数

        #endregion 下载TA历史记录

        #region WebServiceServer是否重启

        /// <summary>
        /// Sends TCPString_Reset2 to every machine whatever its ConnectStatus, through a TcpSend
        /// overload that takes the extra argument 3423, and returns the errors.
        /// </summary>
        public static List<ErrorRecord> Reset(List<Type_A_Machine> Type_A_List)
        {
            List<ErrorRecord> erList = new List<ErrorRecord>();
            foreach (Type_A_Machine door in Type_A_List)
            {
                ErrorRecord er = Type_A_MachineTCPManager.TcpSend(TCPString_Reset2, door, 3423, CommonTimeoutSeconds);
                if (er != null)
                {
                    erList.Add(er);
                }
            }
            return erList;
        }

        #endregion WebServiceServer是否重启

        #region 设置广播类型

        /// <summary>
        /// Fix selects TCPString_Voice_Fix, and every other VoiceType value selects
        /// TCPString_Voice_RealTime. The command goes only to connected machines.
        /// </summary>
        public static List<ErrorRecord> SetVoiceType(List<Type_A_Machine> Type_A_List, AppEnum.Type_A_VoiceType VoiceType)
        {
            string sendstr = string.Empty;
            if (VoiceType == AppEnum.Type_A_VoiceType.Fix)
            {
                sendstr = TCPString_Voice_Fix;
            }
            else
            {
                sendstr = TCPString_Voice_RealTime;
            }
            return DoBusiness(Type_A_List, sendstr);
        }

        #endregion 设置广播类型

        #region 发送终端补充资源信息

        /// <summary>
        /// Stores ClientIP in the shared Type_A_MachineRESTServiceManager.LastClientIP before any
        /// send. After sending, it marks each listed machine's hardware entry offline whether or
        /// not its send failed.
        /// </summary>
        public static List<ErrorRecord> SendResource(List<Type_A_Machine> Type_A_List, string ClientIP)
        {
            Type_A_MachineRESTServiceManager.LastClientIP = ClientIP;
            List<ErrorRecord> erList = DoBusiness(Type_A_List, TCPString_GetResource);
            foreach (Type_A_Machine door in Type_A_List)
            {
                var hlist = HardwareManager_bs.hardwareList_A.Where(h => h.id.ToString() == door.SysNO).ToList();
                if (hlist.Count > 0)
                {
                    hlist[0].ConnectStatus = false;
                }
            }

            return erList;
        }

        #endregion 发送终端补充资源信息
    }
}
