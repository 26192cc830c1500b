/*
 * Carries one attendance push: the school, the card and its type, how attendance was recorded, a
 * photo link, a timestamp and the employee. Every member is a plain get/set over a private field
 * with no checks, so unset numbers read 0 and unset strings read null.
 */
namespace Interface.Persistence
{
    public class Check_Info : jsonBase
    {
        long _id;
        long _school_id;
        /// <summary>
        /// Kept as text, so a card number with leading zeros or letters passes through unchanged;
        /// no format is checked.
        /// </summary>
        string _card_no;
        /// <summary>
        /// card_type and notice_type are bare longs; the codes they may hold are not listed or
        /// limited anywhere in this class.
        /// </summary>
        long _card_type;
        long _notice_type;
        string _record_url;
        /// <summary>
        /// The unit of timestamp is not fixed here; the code that fills it decides.
        /// </summary>
        long _timestamp;
        long _employee_id;
        /// <summary>
        /// 考勤推送id
        /// </summary>
        public long id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// 幼儿园id
        /// </summary>
        public long school_id
        {
            get { return _school_id; }
            set { _school_id = value; }
        }
        /// <summary>
        /// 人员卡
        /// </summary>
        public string card_no
        {
            get { return _card_no; }
            set { _card_no = value; }
        }
        /// <summary>
        /// 人员卡类型
        /// </summary>
        public long card_type
        {
            get { return _card_type; }
            set { _card_type = value; }
        }
        /// <summary>
        /// 考勤方式
        /// </summary>
        public long notice_type
        {
            get { return _notice_type; }
            set { _notice_type = value; }
        }
        /// <summary>
        /// 人脸抓拍照片
        /// </summary>
        public string record_url
        {
            get { return _record_url; }
            set { _record_url = value; }
        }
        /// <summary>
        /// 时间戳
        /// </summary>
        public long timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }
        /// <summary>
        /// 员工id
        /// </summary>
        public long employee_id
        {
            get { return _employee_id; }
            set { _employee_id = value; }
        }
    }
}
