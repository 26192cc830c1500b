/*
 * A simple name/value pair of strings, used for the feature settings in SchoolInfo.properties.
 * Unlike most types here it does not derive from jsonBase, and both values start null.
 */
namespace Interface.Persistence
{
    public class property
    {
        string _name;
        string _value;
        /// <summary>
        /// 名
        /// </summary>
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// 值
        /// </summary>
        public string value
        {
            get { return _value; }
            set { _value = value; }
        }
    }
}
