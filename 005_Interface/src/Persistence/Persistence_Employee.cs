/*
 * Models an employee record in three parts for JSON exchange. EmployeeInfo_bs holds a long id plus
 * references to an Employee_Basic, an Employee_Ext and an EmployeeCard_bs, which stay null until a
 * caller assigns them. Employee_Basic carries identity, contact, school and login fields, with
 * several codes and times held as long; Employee_Ext carries personnel details, all as strings.
 * Every property reads and writes its own private field with no validation.
 */
namespace Interface.Persistence
{
    /// <summary>
    /// Is a container only: it creates none of its parts, so code reading basic, ext or card must
    /// allow for null.
    /// </summary>
    public class EmployeeInfo_bs : jsonBase
    {
        /// <summary>
        /// A long, whereas Employee_Basic.id is a string, so the two ids cannot be compared without
        /// a conversion.
        /// </summary>
        private long _id;
        public long id
        {
            get { return _id; }
            set { _id = value; }
        }

        private Employee_Basic _basic;
        public Employee_Basic basic
        {
            get { return _basic; }
            set { _basic = value; }
        }

        private Employee_Ext _ext;
        public Employee_Ext ext
        {
            get { return _ext; }
            set { _ext = value; }
        }
        /// <summary>
        /// Holds the card object by reference, so changes made through either holder are seen by
        /// both.
        /// </summary>
        private EmployeeCard_bs _card;
        public EmployeeCard_bs card
        {
            get { return _card; }
            set { _card = value; }
        }
    }
    /// <summary>
    /// Mixes types: gender, status, school_id, uid, timestamp and created_at are longs that read 0
    /// until set, while the string fields read null.
    /// </summary>
    public class Employee_Basic : jsonBase
    {
        /// <summary>
        /// A string, unlike EmployeeInfo_bs.id and uid, which are both longs.
        /// </summary>
        private string _id;
        /// <summary>
        /// 员工编号
        /// </summary>
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        private long _uid;
        /// <summary>
        /// 用户ID
        /// </summary>
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }

        private string _name;
        /// <summary>
        /// 姓名
        /// </summary>
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        private string _phone;
        /// <summary>
        /// 手机号
        /// </summary>
        public string phone
        {
            get { return _phone; }
            set { _phone = value; }
        }

        /// <summary>
        /// Gender is a numeric code; this class defines no mapping from value to gender.
        /// </summary>
        private long _gender;
        /// <summary>
        /// 性别
        /// </summary>
        public long gender
        {
            get { return _gender; }
            set { _gender = value; }
        }

        private string _workgroup;
        /// <summary>
        /// 所属工作组
        /// </summary>
        public string workgroup
        {
            get { return _workgroup; }
            set { _workgroup = value; }
        }

        private string _workduty;
        /// <summary>
        /// 工作岗位
        /// </summary>
        public string workduty
        {
            get { return _workduty; }
            set { _workduty = value; }
        }

        private string _portrait;
        /// <summary>
        /// 图像URL
        /// </summary>
        public string portrait
        {
            get { return _portrait; }
            set { _portrait = value; }
        }

        /// <summary>
        /// Birthday is a string, so its date format is whatever the data source supplies; nothing
        /// here parses it.
        /// </summary>
        private string _birthday;
        /// <summary>
        /// 生日
        /// </summary>
        public string birthday
        {
            get { return _birthday; }
            set { _birthday = value; }
        }

        private long _school_id;
        /// <summary>
        /// 关联学校
        /// </summary>
        public long school_id
        {
            get { return _school_id; }
            set { _school_id = value; }
        }

        private string _login_name;
        /// <summary>
        /// 管理系统登录账户名
        /// </summary>
        public string login_name
        {
            get { return _login_name; }
            set { _login_name = value; }
        }

        /// <summary>
        /// Has no doc comment; like created_at it is a long, and nothing here relates the two
        /// values.
        /// </summary>
        private long _timestamp;
        public long timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }

        private string _privilege_group;
        /// <summary>
        /// 权限组名
        /// </summary>
        public string privilege_group
        {
            get { return _privilege_group; }
            set { _privilege_group = value; }
        }

        private long _status;
        /// <summary>
        /// 状态
        /// </summary>
        public long status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// A long time value; this class defines neither unit nor epoch, so convert it where it is
        /// read.
        /// </summary>
        private long _created_at;
        /// <summary>
        /// 创建时间
        /// </summary>
        public long created_at
        {
            get { return _created_at; }
            set { _created_at = value; }
        }
    }

    /// <summary>
    /// Every property is a string, including in_date and the work contract fields, so dates and
    /// codes here arrive unparsed.
    /// </summary>
    public class Employee_Ext : jsonBase
    {
        private string _display_name;
        public string display_name
        {
            get { return _display_name; }
            set { _display_name = value; }
        }

        /// <summary>
        /// Stored as text, so leading zeros and non-digit characters survive as given.
        /// </summary>
        private string _social_id;
        public string social_id
        {
            get { return _social_id; }
            set { _social_id = value; }
        }

        private string _nationality;
        public string nationality
        {
            get { return _nationality; }
            set { _nationality = value; }
        }

        /// <summary>
        /// Starts with a capital letter, unlike every other property here and unlike
        /// Student_Ext.residence_place, so keep the exact casing when mapping it by name.
        /// </summary>
        private string _Residence_place;
        public string Residence_place
        {
            get { return _Residence_place; }
            set { _Residence_place = value; }
        }

        private string _ethnos;
        public string ethnos
        {
            get { return _ethnos; }
            set { _ethnos = value; }
        }

        private string _marriage;
        public string marriage
        {
            get { return _marriage; }
            set { _marriage = value; }
        }

        private string _education;
        public string education
        {
            get { return _education; }
            set { _education = value; }
        }

        private string _fixed_line;
        public string fixed_line
        {
            get { return _fixed_line; }
            set { _fixed_line = value; }
        }

        private string _memo;
        public string memo
        {
            get { return _memo; }
            set { _memo = value; }
        }

        private string _work_id;
        /// <summary>
        /// 劳动合同号
        /// </summary>
        public string work_id
        {
            get { return _work_id; }
            set { _work_id = value; }
        }

        /// <summary>
        /// Entry date as a string, with no format enforced here.
        /// </summary>
        private string _in_date;
        public string in_date
        {
            get { return _in_date; }
            set { _in_date = value; }
        }

        private string _work_status;
        /// <summary>
        /// 劳动合同状态
        /// </summary>
        public string work_status
        {
            get { return _work_status; }
            set { _work_status = value; }
        }

        private string _work_title;
        /// <summary>
        /// 职称
        /// </summary>
        public string work_title
        {
            get { return _work_title; }
            set { _work_title = value; }
        }

        private string _work_rank;
        /// <summary>
        /// 职级
        /// </summary>
        public string work_rank
        {
            get { return _work_rank; }
            set { _work_rank = value; }
        }

        private string _certification;
        /// <summary>
        /// 教师资格认定情况
        /// </summary>
        public string certification
        {
            get { return _certification; }
            set { _certification = value; }
        }

        private string _original_place;
        /// <summary>
        /// 籍贯
        /// </summary>
        public string original_place
        {
            get { return _original_place; }
            set { _original_place = value; }
        }

        /// <summary>
        /// Free-text address; Employee_Basic has no address field, so this is the only one on the
        /// employee.
        /// </summary>
        private string _address;
        public string address
        {
            get { return _address; }
            set { _address = value; }
        }
    }

}
