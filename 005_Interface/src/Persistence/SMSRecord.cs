/*
 * Records one sent text message: its id, the recipients, the message text and when it was created.
 */
namespace Interface.Persistence
{
    public class SMSRecord : jsonBase
    {
        long _id;
        /// <summary>
        /// The recipients are kept as one string rather than a list, so callers split and join on
        /// commas themselves; nothing here checks the numbers or removes duplicates.
        /// </summary>
        string _phone_list;
        string _content;
        /// <summary>
        /// The unit of created_at is not fixed by this class.
        /// </summary>
        long _created_at;

        /// <summary>
        /// 短信id
        /// </summary>
        public long id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// 接收短信的电话号码列表,由逗号分隔开
        /// </summary>
        public string phone_list
        {
            get { return _phone_list; }
            set { _phone_list = value; }
        }
        /// <summary>
        /// 短信内容
        /// </summary>
        public string content
        {
            get { return _content; }
            set { _content = value; }
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public long created_at
        {
            get { return _created_at; }
            set { _created_at = value; }
        }
    }
}
