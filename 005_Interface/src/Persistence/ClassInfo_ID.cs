/*
 * Holds a class's school id, class id, name and update time, and Json.NET serializes all four. It
 * mirrors ClassInfo_NoID field for field, but ClassInfo_NoID hides class_id and updated_at from
 * JSON, so only this type carries them.
 */
namespace Interface.Persistence
{
    public class ClassInfo_ID
    {
        long _school_id;
        long _class_id;
        string _name;
        /// <summary>
        /// updated_at is a bare long; its unit is not set by this class.
        /// </summary>
        long _updated_at;
        /// <summary>
        /// 幼儿园id
        /// </summary>
        public long school_id
        {
            get { return _school_id; }
            set { _school_id = value; }
        }
        /// <summary>
        /// 班级id
        /// </summary>
        public long class_id
        {
            get { return _class_id; }
            set { _class_id = value; }
        }
        /// <summary>
        /// 班级名
        /// </summary>
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// 更新时间
        /// </summary>
        public long updated_at
        {
            get { return _updated_at; }
            set { _updated_at = value; }
        }
    }
}
