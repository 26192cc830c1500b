/*
 * One entry of an SMS group: the person's id, name and phone number, stored as given.
 */
namespace Interface.Persistence
{
    public class SMSGroupMember : jsonBase
    {
        long _id;
        string _name;
        /// <summary>
        /// The phone number is a string, so leading zeros and separators stay intact and nothing
        /// checks the format.
        /// </summary>
        string _phone;
        /// <summary>
        /// 人员id
        /// </summary>
        public long id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// 人员名
        /// </summary>
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// 手机号
        /// </summary>
        public string phone
        {
            get { return _phone; }
            set { _phone = value; }
        }
    }
}
