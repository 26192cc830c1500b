/*
 * Defines two data holders for the Android-facing side. StudentInfoAndroid is a DataContract whose
 * DataMember properties, sorted by their Order numbers, make up its serialized form, and whose
 * Copy method builds a fresh instance member by member. LanleDorData pairs an
 * AppEnum.LanleDorDataStatus value with a DataTable so both travel together as one object.
 */
using System;
using System.Runtime.Serialization;
using System.Data;

namespace Interface.Persistence
{
    /// <summary>
    /// With DataContract applied, DataContractSerializer writes only members marked DataMember, in
    /// ascending Order; the unused Order numbers 3, 7 and 9 leave no gaps in the output.
    /// </summary>
    [DataContract]
    public class StudentInfoAndroid
    {
        private string _studentSysNO;
        private string _studentID;
        private string _studentName;
        private string _studentPic;
        private string _classSysNO;
        private string _relativeSysNO;
        private string _relativeName;
        private string _relativePic;
        private string _Relationship;
        private string _cardStatus;
        private string _childPictureURL;
        private string _holderPictureURL;
        private string _className;
        private string _userType;
        [DataMember(Order = 0)]
        public string StudentSysNO { get { return _studentSysNO; } set { _studentSysNO = value; } }
        [DataMember(Order = 1)]
        public string StudentID { get { return _studentID; } set { _studentID = value; } }
        [DataMember(Order = 2)]
        public string StudentName { get { return _studentName; } set { _studentName = value; } }
        /// <summary>
        /// Has no DataMember attribute, so a DataContract serializer leaves it out; the same holds
        /// for RelativePic and RecordTime.
        /// </summary>
        public string StudentPic { get { return _studentPic; } set { _studentPic = value; } }
        [DataMember(Order = 4)]
        public string ClassSysNO { get { return _classSysNO; } set { _classSysNO = value; } }
        [DataMember(Order = 5)]
        public string RelativeSysNO { get { return _relativeSysNO; } set { _relativeSysNO = value; } }
        [DataMember(Order = 6)]
        public string RelativeName { get { return _relativeName; } set { _relativeName = value; } }
        public string RelativePic { get { return _relativePic; } set { _relativePic = value; } }
        [DataMember(Order = 8)]
        public string Relationship { get { return _Relationship; } set { _Relationship = value; } }
        [DataMember(Order = 10)]
        public string CardStatus { get { return _cardStatus; } set { _cardStatus = value; } }
        [DataMember(Order = 11)]
        public string ChildPictureURL { get { return _childPictureURL; } set { _childPictureURL = value; } }
        [DataMember(Order = 12)]
        public string HolderPictureURL { get { return _holderPictureURL; } set { _holderPictureURL = value; } }
        [DataMember(Order = 13)]
        public string ClassName { get { return _className; } set { _className = value; } }
        [DataMember(Order = 14)]
        public string UserType { get { return _userType; } set { _userType = value; } }
        /// <summary>
        /// RecordTime is a value-type DateTime, so an unset instance holds DateTime.MinValue rather
        /// than null.
        /// </summary>
        private DateTime _recordTime;
        public DateTime RecordTime { get { return _recordTime; } set { _recordTime = value; } }

        /// <summary>
        /// Returns a new instance with the same values; a member-by-member copy is enough because
        /// strings are immutable and DateTime is a value type. StudentPic and RelativePic are not
        /// assigned here, so they are null on the copy.
        /// </summary>
        public StudentInfoAndroid Copy()
        {
            StudentInfoAndroid s = new StudentInfoAndroid();
            s.CardStatus = this.CardStatus;
            s.ClassSysNO = this.ClassSysNO;
            s.RecordTime = this.RecordTime;
            s.RelativeSysNO = this.RelativeSysNO;
            s.Relationship = this.Relationship;
            s.RelativeName = this.RelativeName;
            s.StudentID = this.StudentID;
            s.StudentName = this.StudentName;
            s.StudentSysNO = this.StudentSysNO;
            s.HolderPictureURL = this.HolderPictureURL;
            s.ChildPictureURL = this.ChildPictureURL;
            s.ClassName = this.ClassName;
            s.UserType = this.UserType;
            return s;
        }
    }

    /// <summary>
    /// Has no DataContract attribute; dtData holds a reference, so two holders given the same
    /// DataTable share its rows.
    /// </summary>
    public class LanleDorData
    {
        private AppEnum.LanleDorDataStatus _status;
        public Interface.Persistence.AppEnum.LanleDorDataStatus Status
        {
            get { return _status; }
            set { _status = value; }
        }
        private DataTable _dtData;
        public System.Data.DataTable dtData
        {
            get { return _dtData; }
            set { _dtData = value; }
        }
    }
}
