/*
 * Plain data classes for the persistence layer: a title/content error record, plus JSON-shaped
 * types with lower-case snake_case property names on a shared base. That base, jsonBase, gives
 * every instance its own IgnoreList of property names. The morning-check constructors add "id" to
 * it, and the per-student entry also adds "student", while the other types leave the list empty.
 * The morning-check record owns a list of per-student entries, and Relationship ties a relative, a
 * student, a card string and a relationship label together.
 */
using System.Collections.Generic;
using System.Collections;

namespace Interface.Persistence
{
    #region 基类
    /// <summary>
    /// Does not derive from jsonBase, so it has no IgnoreList. The two-argument constructor assigns
    /// through the properties, and the parameterless one leaves both strings null.
    /// </summary>
    public class ErrorRecord
    {
        private string _Title;
        private string _Content;

        public ErrorRecord() { }
        public ErrorRecord(string Title, string Content)
        {
            this.Title = Title;
            this.Content = Content;
        }

        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }
        public string Content
        {
            get { return _Content; }
            set { _Content = value; }
        }
    }
    public class jsonBase
    {
        /// <summary>
        /// A field initializer, so each object gets a fresh list before any derived constructor
        /// body runs, which is what lets those bodies Add to it. Entries are plain strings that
        /// must match property names exactly, so renaming a property means changing the matching
        /// string too.
        /// </summary>
        public ArrayList IgnoreList = new ArrayList();
    }
    #endregion


    #region 错误信息
    public class ErrorResult_bs:jsonBase{
        private string _error_msg;
        /// <summary>
        /// error_code is a long kept beside the message text; no mapping to the AppEnum error types
        /// is made here.
        /// </summary>
        private long _error_code;
        public string error_msg
        {
            get { return _error_msg; }
            set { _error_msg = value; }
        }
        public long error_code
        {
            get { return _error_code; }
            set { _error_code = value; }
        }
    }
    #endregion

    #region 存储下载链接
    public class log_store_bs : jsonBase
    {
        private long _id;
        private string _url;
        /// <summary>
        /// logged_day is stored as a long, like the time fields in the other types here, and
        /// nothing converts it.
        /// </summary>
        private long _logged_day;
        public long id
        {
            get { return _id; }
            set { _id = value; }
        }
        public string url
        {
            get { return _url; }
            set { _url = value; }
        }
        public long logged_day
        {
            get { return _logged_day; }
            set { _logged_day = value; }
        }
    }
    #endregion

    #region 晨检相关
    public class MorningCheck_bs : jsonBase
    {
        private long _id;
        private long _recorder_id;
        private long _writer_id;
        private long _checked_at;
        private string _memo;
        private List<MorningCheck_Student_bs> _students;
        public MorningCheck_bs()
        {
            // students starts as an empty list so entries can be added at once, though the public
            // setter can still replace it with null.
            students = new List<MorningCheck_Student_bs>();
            // Only "id" goes into this object's list; the nested student entries keep their own
            // lists.
            IgnoreList.Add("id");
        }
        public long id
        {
            get { return _id; }
            set { _id = value; }
        }
        public long recorder_id
        {
            get { return _recorder_id; }
            set { _recorder_id = value; }
        }
        public long writer_id
        {
            get { return _writer_id; }
            set { _writer_id = value; }
        }
        public long checked_at
        {
            get { return _checked_at; }
            set { _checked_at = value; }
        }
        public string memo
        {
            get { return _memo; }
            set { _memo = value; }
        }
        public List<MorningCheck_Student_bs> students
        {
            get { return _students; }
            set { _students = value; }
        }
    }
    
    public class MorningCheck_Student_bs : jsonBase
    {
        private long _id;
        private long _record_id;
        private long _student_id;
        private string _temperature;
        private long _check_status_id;
        private string _check_status_name;
        private string _relative_words;
        private string _memo;
        private StudentInfo _student;
        public MorningCheck_Student_bs()    
        {
            IgnoreList.Add("id");
            // Both "id" and the nested student object are listed, so this entry's list holds two
            // names while the parent record's holds one.
            IgnoreList.Add("student");
        }
        public long id
        {
            get { return _id; }
            set { _id = value; }
        }
        public long record_id 
        {
            get { return _record_id; }
            set { _record_id = value; }
        }
        public long student_id
        {
            get { return _student_id; }
            set { _student_id = value; }
        }
        /// <summary>
        /// temperature is text, not a number, so this class does no parsing or range check on it.
        /// </summary>
        public string temperature
        {
            get { return _temperature; }
            set { _temperature = value; }
        }
        public long check_status_id
        {
            get { return _check_status_id; }
            set { _check_status_id = value; }
        }
        public string check_status_name
        {
            get { return _check_status_name; }
            set { _check_status_name = value; }
        }
        public string relative_words
        {
            get { return _relative_words; }
            set { _relative_words = value; }
        }
        public string memo
        {
            get { return _memo; }
            set { _memo = value; }
        }
        public StudentInfo student
        {
            get { return _student; }
            set { _student = value; }
        }
    }
    #endregion

    #region 亲属关系

    /// <summary>
    /// 亲属关系
    /// </summary>
    public class Relationship : jsonBase
    {
        /// <summary>
        /// Relationship defines no constructor, so its IgnoreList stays empty, parent, child, card
        /// and relationship start null, and id starts at 0.
        /// </summary>
        private Relative_Basic _parent;
        private Student_Basic _child;
        private string _card;
        private string _relationship;
        private long _id;

        /// <summary>
        /// 亲属
        /// </summary>
        public Relative_Basic parent
        {
            get { return _parent; }
            set { _parent = value; }
        }

        /// <summary>
        /// 学生
        /// </summary>
        public Student_Basic child
        {
            get { return _child; }
            set { _child = value; }
        }

        /// <summary>
        /// 卡
        /// </summary>
        public string card
        {
            get { return _card; }
            set { _card = value; }
        }

        /// <summary>
        /// 关系
        /// </summary>
        public string relationship
        {
            get { return _relationship; }
            set { _relationship = value; }
        }

        /// <summary>
        /// ID
        /// </summary>
        public long id
        {
            get { return _id; }
            set { _id = value; }
        }
    }

    #endregion
}
