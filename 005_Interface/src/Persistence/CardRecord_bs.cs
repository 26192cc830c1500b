/*
 * Holds one card record: its own id, the id of the user who created it, a memo, and a nested
 * Check_Info with the attendance push details. The class derives from jsonBase and only stores
 * values, so every field starts at 0 or null until set.
 */
namespace Interface.Persistence
{
    public class CardRecord_bs : jsonBase
    {
        long _id;
        long _create_user;
        string _memo;

        /// <summary>
        /// 校验卡id
        /// </summary>
        public long id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// 管理员id
        /// </summary>
        public long create_user
        {
            get { return _create_user; }
            set { _create_user = value; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string memo
        {
            get { return _memo; }
            set { _memo = value; }
        }

        /// <summary>
        /// Null until assigned, so code that reads check_info.card_no from a new record must check
        /// it first.
        /// </summary>
        Check_Info _check_info;
        /// <summary>
        /// 考勤推送信息
        /// </summary>
        public Check_Info check_info
        {
            get { return _check_info; }
            set { _check_info = value; }
        }
    }
}
