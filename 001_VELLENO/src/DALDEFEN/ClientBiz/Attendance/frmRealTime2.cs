/*
 * Shows card swipes live while the form is open. Load builds an all-string DataTable, binds it to
 * the grid and registers OnCardEvent as RealtimeManager.SendRealtimeToUI, and FormClosed clears
 * that hook. Each event is handed to the window thread with BeginInvoke, then inserted at the top
 * of both dtEvent and eventList, and its photos are shown. The two collections are kept
 * index-aligned, so a clicked row index finds its own event.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Interface.Persistence;
using SimServer;
using VELLENO.Common;
using VELLENO.Common.CommonForm;

namespace DALDEFEN.ClientBiz.Attendance
{
    /// <summary>
    /// 实时刷卡：窗口打开期间接收 RealtimeManager 的每次刷卡，最新的在最上面，并播报、切换视频频道
    /// </summary>
    public partial class frmRealTime2 : BaseForm
    {
        /// <summary>
        /// Row cap. When a 201st row is inserted at the top, the row at index 200 is dropped from
        /// both the table and eventList.
        /// </summary>
        private const int MaxRows = 200;
        private DataTable dtEvent = new DataTable();
        /// <summary>
        /// 与表格行顺序一致的刷卡事件（照片从这里取）
        /// </summary>
        private List<CardEvent> eventList = new List<CardEvent>();

        public frmRealTime2()
        {
            InitializeComponent();
        }

        private void frmRealTime2_Load(object sender, EventArgs e)
        {
            CommonOperation.SetDataGridStyle(dgvRealTime);
            foreach (string c in new[] { "RecordTime", "CardNumber", "HolderName", "Relationship", "StudentName", "ClassName", "InOut" })
            {
                dtEvent.Columns.Add(c);
            }
            dgvRealTime.DataSource = dtEvent;
            // This is a plain assignment, so a second open copy of this form replaces the first
            // one's handler, and closing either copy clears it.
            RealtimeManager.SendRealtimeToUI = OnCardEvent;
        }

        private void frmRealTime2_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Unhooks the handler so swipe events stop calling into the closed form.
            RealtimeManager.SendRealtimeToUI = null;
        }

        /// <summary>
        /// 在实时处理线程上调用：界面显示交给窗口线程，然后切换频道、播报
        /// </summary>
        private void OnCardEvent(CardEvent Event)
        {
            // BeginInvoke queues ShowEvent without waiting, so the channel change and speech below
            // can run before the row appears.
            BeginInvoke(new Action(() => ShowEvent(Event)));
            if (Event.Student != null)
            {
                MultiChannelManager.ChangeChannel_RealTime(Event.Student.ClassName);
            }
            TTSSetting.Speak(Event);
        }

        private void ShowEvent(CardEvent Event)
        {
            DataRow row = dtEvent.NewRow();
            row["RecordTime"] = Event.CardRecord.RecordTime;
            row["CardNumber"] = Event.CardRecord.CardNumber;
            // A UserType of "-1" gets the fixed unregistered-card label, and its Relationship cell
            // stays empty.
            if (Event.CardHolder.UserType == "-1")
            {
                row["HolderName"] = "未登记卡";
            }
            else
            {
                row["HolderName"] = Event.CardHolder.Name;
                row["Relationship"] = Event.CardHolder.Relationship;
            }
            if (Event.Student != null)
            {
                row["StudentName"] = Event.Student.Name;
                row["ClassName"] = Event.Student.ClassName;
                // InGarden 是刷卡前的状态："0" 不在园，这次即入园
                row["InOut"] = Event.Student.InGarden == "0" ? "入园" : "离园";
            }
            // The row and the event are inserted at the same index in the same step, which keeps
            // grid row i matched to eventList[i].
            dtEvent.Rows.InsertAt(row, 0);
            eventList.Insert(0, Event);
            if (dtEvent.Rows.Count > MaxRows)
            {
                dtEvent.Rows.RemoveAt(MaxRows);
                eventList.RemoveAt(MaxRows);
            }
            ShowPhoto(Event);
        }

        private void ShowPhoto(CardEvent Event)
        {
            picSnapshot.Image = USBCameraManager.GetImageFromStream(Event.CardRecord.RealTimePicture);
            // The reference photo is the student's picture, or the card holder's when the event
            // has no student.
            picPhoto.Image = USBCameraManager.GetImageFromStream(Event.Student != null ? Event.Student.Picture : Event.CardHolder.Picture);
        }

        private void dgvRealTime_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header click reports RowIndex -1, and the upper bound rejects any row that has no
            // event behind it.
            if (e.RowIndex >= 0 && e.RowIndex < eventList.Count)
            {
                ShowPhoto(eventList[e.RowIndex]);
            }
        }
    }
}
