using Interface.Persistence;
using Newtonsoft.Json;
using DALDEFEN.ClientBiz.HttpR;
using System;
using System.Linq;
using DALDEFEN.ClientBiz.Attendance;

namespace DALDEFEN.ClientBiz.FrontDesk
{
    /// <summary>
    /// 手工签卡：忘带卡时代刷一次家长卡
    /// </summary>
    public class HandRecordManager
    {
        /// <summary>
        /// Sends the record as a parent's swipe is sent (Check_Info on the parent channel, with the
        /// card of the child's first parent link) and sets the cached child's in/out state.
        /// </summary>
        public static void Insert(StudentInfo student, long InGarden, DateTime RecordTime)
        {
            // The caller makes sure the child has a parent link.
            Relationship r = Total.RelationshipList.First(x => x.child.child_id == student.basic.child_id);
            RealtimeUploadManager.Upload_Normal(r.card, RecordTime.ToString("yyyy-MM-dd HH:mm:ss"), string.Empty, InGarden, "2", r.parent.parent_id);
            student.check_status = InGarden == 1 ? "in" : "out";
        }
    }
}
