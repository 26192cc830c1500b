/*
 * Holds a student's extended profile as a jsonBase subclass: names, identity and origin details,
 * boarding, admission, interests, medical notes and transport. Most fields are strings;
 * student_type and bus_status are long codes. Every property is a plain pair over its own private
 * field, with no defaults set and no validation.
 */
namespace Interface.Persistence
{
    /// <summary>
    /// 学生扩充信息
    /// </summary>
    public class Student_Ext:jsonBase
    {
        private string _display_name;
        /// <summary>
        /// 显示姓名
        /// </summary>
        public string display_name
        {
            get { return _display_name; }
            set { _display_name = value; }
        }

        private string _former_name;
        /// <summary>
        /// 曾用名
        /// </summary>
        public string former_name
        {
            get { return _former_name; }
            set { _former_name = value; }
        }

        /// <summary>
        /// A string, separate from numeric student ids such as FinancialReceipt_bs.student_id,
        /// which is a long.
        /// </summary>
        private string _student_id;
        /// <summary>
        /// 学号
        /// </summary>
        public string student_id
        {
            get { return _student_id; }
            set { _student_id = value; }
        }

        /// <summary>
        /// Kept as text, so any non-digit characters are preserved as given.
        /// </summary>
        private string _social_id;
        /// <summary>
        /// 身份证号
        /// </summary>
        public string social_id
        {
            get { return _social_id; }
            set { _social_id = value; }
        }

        /// <summary>
        /// All lowercase here, while Employee_Ext spells the matching property Residence_place.
        /// </summary>
        private string _residence_place;
        /// <summary>
        /// 住宿情况
        /// </summary>
        public string residence_place
        {
            get { return _residence_place; }
            set { _residence_place = value; }
        }

        private string _residence_type;
        /// <summary>
        /// 住宿类型
        /// </summary>
        public string residence_type
        {
            get { return _residence_type; }
            set { _residence_type = value; }
        }

        private string _nationality;
        /// <summary>
        /// 国籍
        /// </summary>
        public string nationality
        {
            get { return _nationality; }
            set { _nationality = value; }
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

        private string _ethnos;
        /// <summary>
        /// 民族
        /// </summary>
        public string ethnos
        {
            get { return _ethnos; }
            set { _ethnos = value; }
        }

        /// <summary>
        /// A long code that reads 0 until set; this class does not define which values are meant.
        /// </summary>
        private long _student_type;
        /// <summary>
        /// 特殊学生类型
        /// </summary>
        public long student_type
        {
            get { return _student_type; }
            set { _student_type = value; }
        }

        /// <summary>
        /// Stored as a string, so the date format depends on the source and nothing here parses it.
        /// </summary>
        private string _in_date;
        /// <summary>
        /// 入学日期
        /// </summary>
        public string in_date
        {
            get { return _in_date; }
            set { _in_date = value; }
        }

        private string _interest;
        /// <summary>
        /// 特长
        /// </summary>
        public string interest
        {
            get { return _interest; }
            set { _interest = value; }
        }

        /// <summary>
        /// A string rather than a number, so bed labels with letters or leading zeros are kept as
        /// given.
        /// </summary>
        private string _bed_number;
        /// <summary>
        /// 床位号
        /// </summary>
        public string bed_number
        {
            get { return _bed_number; }
            set { _bed_number = value; }
        }

        private string _memo;
        /// <summary>
        /// 备注
        /// </summary>
        public string memo
        {
            get { return _memo; }
            set { _memo = value; }
        }

        /// <summary>
        /// Like student_type, a long that reads 0 when unset, so within this class 0 cannot be told
        /// apart from a missing value.
        /// </summary>
        private long _bus_status;
        /// <summary>
        /// 乘车类型
        /// </summary>
        public long bus_status
        {
            get { return _bus_status; }
            set { _bus_status = value; }
        }

        /// <summary>
        /// Free text with no length limit or format enforced in this class.
        /// </summary>
        private string _medical_history;
        /// <summary>
        /// 病历信息
        /// </summary>
        public string medical_history
        {
            get { return _medical_history; }
            set { _medical_history = value; }
        }
       
    }

}
