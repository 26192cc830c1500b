/*
 * Builds attendance card records as JSON and hands them to CardRecordUploader with an upload type
 * that separates normal swipes by parents or employees from error swipes. Each method first
 * uploads the captured picture through PictureUpload and stores what it returns as record_url. It
 * then converts RecordTime to a timestamp and serializes the record with "id" excluded.
 */
using Interface.Persistence;
using DALDEFEN.ClientBiz.HttpR;
using System;
using System.Windows.Forms;

namespace DALDEFEN.ClientBiz.Attendance
{
    public class RealtimeUploadManager
    {
        /// <summary>
        /// UserType "3" builds a record that also carries employee_id parsed from HolderID, so
        /// HolderID must then be numeric text or long.Parse throws; other values leave employee_id
        /// out. RecordTime must be accepted by DateTime.Parse, or the call throws before anything
        /// is uploaded.
        /// </summary>
        public static void Upload_Normal(string CardNumber, string RecordTime, string RealPic, long InGarden, string UserType, string HolderID)
        {
            string json;
            if (UserType == "3")  //判断是教师还是家长
            {
                Check_Info emp = new Check_Info();
                emp.card_no = CardNumber;
                emp.card_type = 1;
                emp.notice_type = InGarden;
                emp.record_url = PictureUpload.UploadPicture(RealPic);
                emp.school_id = URLManager.SchoolID;
                emp.timestamp = VELLENO.Common.CommonOperation.GetTimeStamp(DateTime.Parse(RecordTime));
                emp.employee_id = long.Parse(HolderID);
                emp.IgnoreList.Add("id");
                json = jsonOperation.GetJson(emp);
            }
            else
            {
                Check_Info std = new Check_Info();
                std.card_no = CardNumber;
                std.card_type = 1;
                std.notice_type = InGarden;
                std.record_url = PictureUpload.UploadPicture(RealPic);
                std.school_id = URLManager.SchoolID;
                std.timestamp = VELLENO.Common.CommonOperation.GetTimeStamp(DateTime.Parse(RecordTime));
                std.IgnoreList.Add("id");
                json = jsonOperation.GetJson(std);
            }
            // The upload type is chosen apart from the JSON shape: only "2" goes out as
            // Realtime_Parent, and every other value, "3" included, goes out as Realtime_Employee.
            AppEnum.TallenorUploadType UploadType;
            if (UserType == "2")
            {
                UploadType = AppEnum.TallenorUploadType.Realtime_Parent;
            }
            else
            {
                UploadType = AppEnum.TallenorUploadType.Realtime_Employee;
            }
            CardRecordUploader.Upload(json, UploadType);
        }

        /// <summary>
        /// An error swipe is wrapped in a CardRecord_bs with notice_type fixed at 1, the logged-in
        /// user as create_user and an empty memo. LoginUserSysNO must be numeric text, or
        /// Int64.Parse throws.
        /// </summary>
        public static void Upload_Error(string CardNumber, string RecordTime, string RealPic)
        {
            CardRecord_bs Cardrecord = new CardRecord_bs();
            Check_Info CheckInfo = new Check_Info();

            CheckInfo = new Check_Info();
            CheckInfo.card_no = CardNumber;
            CheckInfo.card_type = 1;
            CheckInfo.notice_type = 1;
            CheckInfo.record_url = PictureUpload.UploadPicture(RealPic);
            CheckInfo.school_id = URLManager.SchoolID;
            CheckInfo.timestamp = VELLENO.Common.CommonOperation.GetTimeStamp(DateTime.Parse(RecordTime));
            CheckInfo.IgnoreList.Add("id");
           
            Cardrecord.check_info = CheckInfo;
            Cardrecord.create_user = Int64.Parse(VELLENO.Common.AppConst.LoginUserSysNO);
            Cardrecord.memo = string.Empty;

            Cardrecord.IgnoreList.Add("id");
            string json = jsonOperation.GetJson(Cardrecord);
           
            CardRecordUploader.Upload(json, AppEnum.TallenorUploadType.ErrorCard);
        }
    }
}
