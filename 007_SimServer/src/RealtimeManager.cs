/*
 * Turns raw card swipes into enriched CardEvents and processes them on a background loop.
 * RealTimeProcess_CardRecord resolves each record asynchronously through GetCardEvent. That method
 * can attach a camera snapshot for the swiping device, then looks the card up among parent
 * relationships first and employees second, marking unknown cards with EnrollNumber "-1". The
 * event is queued under syncObj, and the loop started by StartRealtime dequeues one event per
 * pass. Each event is filtered for repeats, optionally uploaded, applied to student status, and
 * pushed to the UI delegate and the broadcaster. StartRealtime must have been called for queued
 * events to be consumed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Interface.Persistence;
using Interface.ServiceInterface;
using System.Runtime.Serialization.Json;
using SimServer.Biz;
using Newtonsoft.Json;
using System.Data;
using VELLENO.Common;
using System.ServiceModel.Activation;
using System.Net.Sockets;
using DALDEFEN.ClientBiz.Attendance;
using DALDEFEN.ClientBiz;

namespace SimServer
{
    public class RealtimeManager
    {
        private delegate void AsyncReceiveCardRecordHandler(CardRecord record);
        private delegate void AsyncReceiveCardEventHandler(CardEvent Event);
        public delegate void SendRealtimeToUIDelegate(CardEvent Event);
        /// <summary>
        /// Optional UI hook. The loop invokes it only when it is set and swallows any exception it
        /// throws, so the broadcast that follows still happens.
        /// </summary>
        public static SendRealtimeToUIDelegate SendRealtimeToUI;
        /// <summary>
        /// Runs on a thread-pool thread. A lookup exception is logged and the record is dropped;
        /// otherwise the event is passed on to be queued.
        /// </summary>
        private static void RealTimeProcess_CardRecordMethod(CardRecord record)
        {
            CardEvent Event = null;
            try
            {
                Event = GetCardEvent(record);
            }
            catch (Exception e)
            {
                LogManager.WriteLog(e.Message);
                return;
            }
            if (Event != null)
                RealTimeProcess_CardEvent(Event);
        }
        private static void RealTimeProcess_CardEventMethod(CardEvent Event)
        {
            // Producers enqueue from pool threads while the consumer loop dequeues on its own
            // thread, so both sides lock the same syncObj.
            lock (syncObj)
            {
                eventQueue.Enqueue(Event);
            }
        }
        private static Queue<CardEvent> eventQueue = new Queue<CardEvent>();
        private static Object syncObj = new Object();
        public static void StartRealtime()
        {
            // The loop never exits. Each pass handles at most one event and then sleeps 100 ms, so
            // a burst of 50 swipes takes at least about 5 seconds to drain.
            System.Threading.ThreadPool.QueueUserWorkItem((a) =>
                {
                    while (true)
                    {
                        RealTimeProcess_Background();
                        System.Threading.Thread.Sleep(100);
                    }
                });
        }
        private static void RealTimeProcess_Background()
        {
            try
            {
                CardEvent Event = null;
                // The lock is held only for the dequeue; the slow work runs outside it so
                // producers are not blocked.
                lock (syncObj)
                {
                    if (eventQueue.Count > 0)
                        Event = eventQueue.Dequeue();
                }
                // The repeat check runs before any upload or broadcast, so a swipe rejected by
                // CheckCard30Sec produces no side effects at all.
                if (Event != null)
                {
                    //30秒针对卡过滤
                    if (!RepeatCardEventManager.CheckCard30Sec(Event.CardRecord.CardNumber))
                        return;

                    // Student bus card events are uploaded even when AppConst.UploadRealtime is
                    // off.
                    if (AppConst.UploadRealtime || Event.CardRecord.MachineType == AppEnum.MachineType.StudentBusCard)
                	{
                		if (Event.CardRecord.EnrollNumber != "-1")
                		{
                			// The result is 1 for employees (UserType "3") or when the student's
                			// InGarden is 0, otherwise 0; for example, a parent swipe with
                			// Student.InGarden "1" yields 0. For employees Student is never set,
                			// but the || short-circuits so it is not read. For parents, InGarden
                			// must parse as a long, or the outer catch ends processing of this
                			// event.
                			long inGarden = (Event.CardHolder.UserType == "3" || long.Parse(Event.Student.InGarden) == 0) ? 1 : 0;
                			Event.InGarden = inGarden.ToString();
                			RealtimeUploadManager.Upload_Normal(Event.CardRecord.CardNumber, Event.CardRecord.RecordTime, Event.CardRecord.RealTimePicture, inGarden, Event.CardHolder.UserType, Event.CardHolder.SysNO); //实时上传健康通数据
                		}
                		else
                		{
                			RealtimeUploadManager.Upload_Error(Event.CardRecord.CardNumber, Event.CardRecord.RecordTime, Event.CardRecord.RealTimePicture); //实时上传健康通数据
                		}
                	}
                    // Unknown cards get a placeholder holder with UserType "-1" only after the
                    // upload step, so status handling, the UI and the broadcast never see a null
                    // CardHolder.
                    if (Event.CardRecord.EnrollNumber == "-1")
                    {
                        Event.CardHolder = new Interface.Persistence.OldEntity.User();
                        Event.CardHolder.UserType = "-1";
                    }
                        
                    //State Transfer
                    StudentStatusManager.AlterStudentStatus(Event);
                    //Broadcast Message
                    if (SendRealtimeToUI != null)
                    {
                        try
                        {
                            SendRealtimeToUI(Event);
                        }
                        catch (Exception e) { }
                    }
                    //发出广播
                    Broadcaster broadcaster = new Broadcaster(AppEnum.BroadcastType.CardEvent);
                    broadcaster.Content = Event;
                    BroadcasterManager.Broadcast(broadcaster);
                }
            }
            catch (Exception e)
            {
                LogManager.WriteLog(e.Message);
            }
        }
        /// <summary>
        /// Synchronous and public. The record passed in is mutated (picture and EnrollNumber) and
        /// becomes the event's CardRecord.
        /// </summary>
        public static CardEvent GetCardEvent(CardRecord record)
        {
            CardEvent Event;
            // Face machines and XG devices are matched by IP and use the channel 1 camera. Strobe
            // doors match MachineIP against the hardware sn and choose the camera by
            // MachineChannel: "1" selects channel 1 and any other value selects channel 2.
            if (record.MachineType == AppEnum.MachineType.FaceMachine)
            {
                List<hardware> hLs = HardwareManager_bs.hardwareList_A.Where(h => h.ip == record.MachineIP).ToList();
                if (hLs.Count > 0)
                {
                    // A camera id of 0 or less means no camera is linked, so no snapshot is
                    // attempted.
                    if (hLs[0].channel_1_camera > 0)
                    {
                        List<camera> cameras = CameraManager_bs.cameraList.Where(c => c.id == hLs[0].channel_1_camera).ToList();
                        if (cameras.Count > 0)
                        {
                            if (cameras[0].ConnectStatus)
                            {
                                string temp = HIKWebCamera.HIKWebCameraManager.GetPicture(cameras[0].hardware.ip);
                                // The snapshot replaces the record's picture only when it is
                                // non-empty; otherwise the picture sent by the device is kept.
                                if (temp.Length > 0)
                                    record.RealTimePicture = temp;
                            }
                        }
                    }
                }
            }
            else if (record.MachineType == AppEnum.MachineType.StrobeDoor)
            {
                List<hardware> hLs = HardwareManager_bs.hardwareList_Strobe.Where(h => h.sn == record.MachineIP).ToList();
                if (hLs.Count > 0)
                {
                    long channel;
                    if (record.MachineChannel == "1")
                        channel = hLs[0].channel_1_camera;
                    else
                        channel = hLs[0].channel_2_camera;
                    if (channel > 0)
                    {
                        List<camera> cameras = CameraManager_bs.cameraList.Where(c => c.id == channel).ToList();
                        if (cameras.Count > 0)
                        {
                            if (cameras[0].ConnectStatus)
                            {
                                string temp = HIKWebCamera.HIKWebCameraManager.GetPicture(cameras[0].hardware.ip);
                                if (temp.Length > 0)
                                    record.RealTimePicture = temp;
                            }
                        }
                    }
                }
            }
            else if(record.MachineType == AppEnum.MachineType.XG)
            {
                List<hardware> hLs = HardwareManager_bs.hardwareList_G.Where(h => h.ip == record.MachineIP).ToList();
                if (hLs.Count > 0)
                {
                    if (hLs[0].channel_1_camera > 0)
                    {
                        List<camera> cameras = CameraManager_bs.cameraList.Where(c => c.id == hLs[0].channel_1_camera).ToList();
                        if (cameras.Count > 0)
                        {
                            if (cameras[0].ConnectStatus)
                            {
                                // In this branch the snapshot is assigned without a length check,
                                // so an empty result replaces the device's picture.
                                record.RealTimePicture = HIKWebCamera.HIKWebCameraManager.GetPicture(cameras[0].hardware.ip);
                            }
                        }
                    }
                }
            }
            // Parent relationships take precedence: a card found in RelationshipList is treated as
            // a parent's even if an employee holds the same card, and only the first match is
            // used.
            List<Relationship> relationships = DALDEFEN.ClientBiz.Total.RelationshipList.Where(r => r.card == record.CardNumber).ToList();
            if (relationships.Count == 0)
            {
                // The null check skips employees with no card before their card number is
                // compared.
                List<Interface.Persistence.EmployeeInfo_bs> employees = DALDEFEN.ClientBiz.Total.EmployeeList.Where(e => e.card != null && e.card.card == record.CardNumber).ToList();
                if (employees.Count == 0)
                {
                    // For an unknown card, CardHolder and Student stay unset and EnrollNumber "-1"
                    // routes the event to Upload_Error in the loop.
                    Event = new CardEvent();
                    Event.CardRecord = record;
                    Event.CardRecord.EnrollNumber = "-1";
                }
                else
                {
                    Event = GetCardEvent_Employee(record, employees[0]);
                }
            }
            else
            {
                Event = GetCardEvent_Parent(record, relationships[0]);
            }
            return Event;
        }

        /// <summary>
        /// Employee events carry UserType "3" and no Student. Gender 1 maps to one label and any
        /// other value to the other.
        /// </summary>
        private static CardEvent GetCardEvent_Employee(CardRecord record, Interface.Persistence.EmployeeInfo_bs employee)
        {
            CardEvent Event = new CardEvent();
            Event.CardRecord = record;
            Event.CardRecord.EnrollNumber = employee.basic.id;
            Event.CardHolder = new Interface.Persistence.OldEntity.User();
            Event.CardHolder.Address = employee.ext == null ? string.Empty : employee.ext.address;
            Event.CardHolder.Birthday = employee.basic.birthday;
            Event.CardHolder.ClassName = string.Empty;
            Event.CardHolder.DisplayName = employee.basic.name;
            Event.CardHolder.MobilePhone = employee.basic.phone;
            Event.CardHolder.Name = employee.basic.name;
            // The portrait download runs synchronously inside the lookup, so a slow download
            // delays queuing of the event.
            Event.CardHolder.Picture = CommonOperation.DownloadPicture_Base64(employee.basic.portrait);
            Event.CardHolder.Relationship = "职工";
            Event.CardHolder.Sex = employee.basic.gender == 1 ? "男" : "女";
            Event.CardHolder.UserType = "3";
            Event.CardHolder.SysNO = (employee.id).ToString();
            return Event;
        }
        /// <summary>
        /// Fills the swiping parent as holder (UserType "2"), the child as Student (UserType "1"),
        /// and the child's other relatives.
        /// </summary>
        private static CardEvent GetCardEvent_Parent(CardRecord record, Relationship relationship)
        {
            CardEvent Event = new CardEvent();
            Event.CardRecord = record;
            Event.CardRecord.EnrollNumber = relationship.parent.parent_id;
            Event.CardHolder = new Interface.Persistence.OldEntity.User();
            Event.CardHolder.Address = String.Empty;
            Event.CardHolder.Birthday = relationship.parent.birthday;
            Event.CardHolder.ClassName = relationship.child.class_name;
            Event.CardHolder.DisplayName = relationship.parent.name;
            Event.CardHolder.MobilePhone = relationship.parent.phone;
            Event.CardHolder.Name = relationship.parent.name;
            Event.CardHolder.Picture = CommonOperation.DownloadPicture_Base64(relationship.parent.portrait); ;
            Event.CardHolder.Relationship = relationship.relationship;
            Event.CardHolder.Sex = relationship.parent.gender == 1 ? "男" : "女";
            Event.CardHolder.UserType = "2";
            Event.CardHolder.SysNO = relationship.parent.parent_id;
            Event.Student = new Interface.Persistence.OldEntity.User();
            Event.Student.Address = relationship.child.address;
            // The child's current in-garden state, which the loop later parses as a long.
            Event.Student.InGarden = DailyLogManager_Student.GetInGardenStatus(relationship.child.child_id);
            Event.Student.Birthday = relationship.child.birthday;
            Event.Student.ClassName = relationship.child.class_name;
            Event.Student.DisplayName = relationship.child.name;
            Event.Student.Name = relationship.child.name;
            Event.Student.Picture = CommonOperation.DownloadPicture_Base64(relationship.child.portrait); ;
            Event.Student.Sex = relationship.child.gender == 1 ? "男" : "女";
            Event.Student.UserType = "1";
            Event.Student.SysNO = relationship.child.child_id;
            Event.RelativeList = new List<Interface.Persistence.OldEntity.User>();
            // Collects every relationship of the same child and skips the swiping parent by
            // parent_id. For example, a child with three relationships yields two entries in
            // RelativeList.
            List<Relationship> childRelationship = DALDEFEN.ClientBiz.Total.RelationshipList.Where(r => r.child.child_id == relationship.child.child_id).ToList();
            foreach (Relationship r in childRelationship)
            {
                if (r.parent.parent_id == relationship.parent.parent_id) { continue; }
                Interface.Persistence.OldEntity.User user = new Interface.Persistence.OldEntity.User();
                user.Address = String.Empty;
                user.Birthday = r.parent.birthday;
                user.ClassName = r.child.class_name;
                user.DisplayName = r.parent.name;
                user.MobilePhone = r.parent.phone;
                user.Name = r.parent.name;
                user.Picture = CommonOperation.DownloadPicture_Base64(r.parent.portrait); ;
                user.Relationship = r.relationship;
                // Here Sex holds the raw gender number as text, not the mapped label used for the
                // holder and the student.
                user.Sex = r.parent.gender.ToString();
                user.UserType = "2";
                Event.RelativeList.Add(user);
            }
            return Event;
        }
        /// <summary>
        /// Fire-and-forget entry point that returns before the lookup runs. Delegate BeginInvoke
        /// executes RealTimeProcess_CardRecordMethod on a thread-pool thread; this is a .NET
        /// Framework feature and throws PlatformNotSupportedException on .NET Core.
        /// </summary>
        public static void RealTimeProcess_CardRecord(CardRecord record)
        {
            AsyncReceiveCardRecordHandler asyncReceiveCardRecord = RealTimeProcess_CardRecordMethod;
            IAsyncResult result = asyncReceiveCardRecord.BeginInvoke(record, new AsyncCallback(
                delegate(IAsyncResult o)
                {
                    var r = (AsyncReceiveCardRecordHandler)((System.Runtime.Remoting.Messaging.AsyncResult)o).AsyncDelegate;
                }), "Broadcasted");
        }
        /// <summary>
        /// Same asynchronous pattern as above, used only to enqueue an event that has already been
        /// resolved.
        /// </summary>
        public static void RealTimeProcess_CardEvent(CardEvent Event)
        {
            AsyncReceiveCardEventHandler asyncReceiveCardEvent = RealTimeProcess_CardEventMethod;
            IAsyncResult result = asyncReceiveCardEvent.BeginInvoke(Event, new AsyncCallback(
                delegate(IAsyncResult o)
                {
                    var r = (AsyncReceiveCardEventHandler)((System.Runtime.Remoting.Messaging.AsyncResult)o).AsyncDelegate;
                }), "Broadcasted");
        }

    }
}
