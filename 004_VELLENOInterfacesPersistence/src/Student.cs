/*
 * Represents one student as a flat set of string properties: identity and names, personal and
 * residence details, the current class as key and name, dates, age, status, picture, interests,
 * bed number and a memo. Every value is stored as given, with no parsing, validation or derived
 * fields. There is no constructor, so every property starts null.
 */
namespace VELLENO.Interfaces.Persistence
{
    #region EntityClass

    public class Student
    {
        private string _sysNO;
        public string SysNO
        {
            get { return _sysNO; }
            set { _sysNO = value; }
        }

        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private string _displayName;
        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }

        private string _formerName;
        public string FormerName
        {
            get { return _formerName; }
            set { _formerName = value; }
        }

        private string _gender;
        public string Gender
        {
            get { return _gender; }
            set { _gender = value; }
        }

        /// <summary>
        /// StudentID and SocialID are plain strings; neither uniqueness nor format is checked here.
        /// </summary>
        private string _studentID;
        public string StudentID
        {
            get { return _studentID; }
            set { _studentID = value; }
        }

        private string _socialID;
        public string SocialID
        {
            get { return _socialID; }
            set { _socialID = value; }
        }

        private string _residencePlace;
        public string ResidencePlace
        {
            get { return _residencePlace; }
            set { _residencePlace = value; }
        }

        private string _residenceType;
        public string ResidenceType
        {
            get { return _residenceType; }
            set { _residenceType = value; }
        }

        private string _nationality;
        public string Nationality
        {
            get { return _nationality; }
            set { _nationality = value; }
        }

        private string _originPlace;
        public string OriginPlace
        {
            get { return _originPlace; }
            set { _originPlace = value; }
        }

        private string _ethnic;
        public string Ethnic
        {
            get { return _ethnic; }
            set { _ethnic = value; }
        }

        /// <summary>
        /// ClassSysNO and ClassName are stored side by side and never synced here, so moving a
        /// student to another class means setting both.
        /// </summary>
        private string _classSysNO;
        public string ClassSysNO
        {
            get { return _classSysNO; }
            set { _classSysNO = value; }
        }

        private string _className;
        public string ClassName
        {
            get { return _className; }
            set { _className = value; }
        }

        /// <summary>
        /// Birthday and Age are separate strings and Age is not computed from Birthday. The two can
        /// therefore disagree, and a stale Age stays as it was last set.
        /// </summary>
        private string _birthday;
        public string Birthday
        {
            get { return _birthday; }
            set { _birthday = value; }
        }

        private string _age;
        public string Age
        {
            get { return _age; }
            set { _age = value; }
        }

        private string _studentType;
        public string StudentType
        {
            get { return _studentType; }
            set { _studentType = value; }
        }

        private string _address;
        public string Address
        {
            get { return _address; }
            set { _address = value; }
        }

        /// <summary>
        /// InDate, OutDate and IsOut are independent, so setting OutDate does not change IsOut.
        /// IsOut is a string, so it can hold any text, not just two states.
        /// </summary>
        private string _inDate;
        public string InDate
        {
            get { return _inDate; }
            set { _inDate = value; }
        }

        private string _outDate;
        public string OutDate
        {
            get { return _outDate; }
            set { _outDate = value; }
        }

        private string _isOut;
        public string IsOut
        {
            get { return _isOut; }
            set { _isOut = value; }
        }

        /// <summary>
        /// Picture holds a string as given; this class does not fix whether it is a path, a name or
        /// encoded data.
        /// </summary>
        private string _picture;
        public string Picture
        {
            get { return _picture; }
            set { _picture = value; }
        }

        private string _interest;
        public string Interest
        {
            get { return _interest; }
            set { _interest = value; }
        }

        /// <summary>
        /// BedNumber is text, so leading zeros or letters survive unchanged, and ordering beds
        /// numerically needs parsing first.
        /// </summary>
        private string _bedNumber;
        public string BedNumber
        {
            get { return _bedNumber; }
            set { _bedNumber = value; }
        }

        private string _memo;
        public string Memo
        {
            get { return _memo; }
            set { _memo = value; }
        }

    }

    #endregion

}
