/*
 * Holds the same four values as ClassInfo_ID, but Json.NET skips class_id and updated_at when
 * writing and when reading. Serialized output therefore carries only school_id and name.
 */
using Newtonsoft.Json;

namespace Interface.Persistence
{
    public class ClassInfo_NoID
    {
        long _school_id;
        /// <summary>
        /// Still settable in code, but because the property is JsonIgnore, deserializing JSON that
        /// contains class_id leaves it at 0; updated_at behaves the same way.
        /// </summary>
        long _class_id;
        string _name;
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
        [JsonIgnore]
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
        [JsonIgnore]
        public long updated_at
        {
            get { return _updated_at; }
            set { _updated_at = value; }
        }
    }
}
