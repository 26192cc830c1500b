/*
 * Declares a visitor record shaped like the other jsonBase types: snake_case properties over
 * private fields, with no constructor, so its inherited IgnoreList stays empty.
 */
namespace Interface.Persistence
{
    /// <summary>
    /// 访客信息
    /// </summary>
    public class VisitorInfo:jsonBase
    {
        private long _id;
        private string _name;
        private string _certification_type;
        private string _certification_number;
        private string _reason;
        private long _time;
        private long _quantity;
        private long _visitor_user_id;
        private long _visitor_user_type;
        private string _memo;
        private string _photo_record;
        private string _SGID_picture;

        /// <summary>
        /// With no constructor, id, time, quantity and the two visitor_user fields start at 0 and
        /// the strings start at null; nothing here checks them.
        /// </summary>
        public long id
        {
            get { return _id; }
            set { _id = value; }
        }
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        public string certification_type
        {
            get { return _certification_type; }
            set { _certification_type = value; }
        }
        public string certification_number
        {
            get { return _certification_number; }
            set { _certification_number = value; }
        }
        public string reason
        {
            get { return _reason; }
            set { _reason = value; }
        }
        /// <summary>
        /// time is a long, like the other timestamp fields in these types, and this class does no
        /// conversion.
        /// </summary>
        public long time
        {
            get { return _time; }
            set { _time = value; }
        }
        public long quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }
        public long visitor_user_id
        {
            get { return _visitor_user_id; }
            set { _visitor_user_id = value; }
        }
        /// <summary>
        /// visitor_user_type is a bare number; no enum in AppEnum is tied to it here.
        /// </summary>
        public long visitor_user_type
        {
            get { return _visitor_user_type; }
            set { _visitor_user_type = value; }
        }
        public string memo
        {
            get { return _memo; }
            set { _memo = value; }
        }
        public string photo_record
        {
            get { return _photo_record; }
            set { _photo_record = value; }
        }
        /// <summary>
        /// SGID_picture and photo_record are separate strings, and the class stores them without
        /// checking their content.
        /// </summary>
        public string SGID_picture
        {
            get { return _SGID_picture; }
            set { _SGID_picture = value; }
        }
    }
}
