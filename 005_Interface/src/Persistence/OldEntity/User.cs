/*
 * Describes a person in the older data model as a set of string properties, each backed by a
 * private field. The constructors make sure no property is null on a new object. The parameterless
 * one delegates to the string constructor with "0" as the user type, and that constructor sets
 * every other property to an empty string. Numbers, dates and statuses are all kept as text, so no
 * parsing or checking happens here.
 */
namespace Interface.Persistence.OldEntity
{
    public class User
    {
        /// <summary>
        /// new User() therefore gives UserType "0"; any other type must be passed to the second
        /// constructor.
        /// </summary>
        public User() : this("0")
        {
        }

        /// <summary>
        /// UserType is stored exactly as passed, so a null argument leaves it null even though
        /// every other property becomes empty.
        /// </summary>
        public User(string UserType)
        {
            this.UserType = UserType;
            // Each property is set here through its setter. A property added later without a line
            // in this list would start as null instead of empty, unlike the rest.
            UserTypeName = string.Empty;
            SysNO = string.Empty;
            Name = string.Empty;
            DisplayName = string.Empty;
            Sex = string.Empty;
            ID = string.Empty;
            // Birthday is a string, so any format is accepted and no date is checked.
            Birthday = string.Empty;
            MobilePhone = string.Empty;
            TelePhone = string.Empty;
            Relationship = string.Empty;
            Address = string.Empty;
            Picture = string.Empty;
            Memo = string.Empty;
            Status = string.Empty;
            SMSendStatus = string.Empty;
            ClassName = string.Empty;
            InGarden = string.Empty;
            SGIDPicture = string.Empty;
        }

        /// <summary>
        /// The backing fields carry no attributes, and all access goes through the matching
        /// property.
        /// </summary>
        string UserType_A1;
        public string UserType
        {
            get { return UserType_A1; }
            set { UserType_A1 = value; }
        }
        string UserTypeName_A2;
        public string UserTypeName
        {
            get { return UserTypeName_A2; }
            set { UserTypeName_A2 = value; }
        }
        string SysNO_A3;
        public string SysNO
        {
            get { return SysNO_A3; }
            set { SysNO_A3 = value; }
        }
        string Name_A4;
        public string Name
        {
            get { return Name_A4; }
            set { Name_A4 = value; }
        }
        string DisplayName_A5;
        public string DisplayName
        {
            get { return DisplayName_A5; }
            set { DisplayName_A5 = value; }
        }
        string Sex_A6;
        public string Sex
        {
            get { return Sex_A6; }
            set { Sex_A6 = value; }
        }
        /// <summary>
        /// ID is a string property separate from SysNO; the class sets both to empty and does not
        /// relate them.
        /// </summary>
        string ID_A7;
        public string ID
        {
            get { return ID_A7; }
            set { ID_A7 = value; }
        }
        string MobilePhone_A9;
        public string MobilePhone
        {
            get { return MobilePhone_A9; }
            set { MobilePhone_A9 = value; }
        }
        string TelePhone_A10;
        public string TelePhone
        {
            get { return TelePhone_A10; }
            set { TelePhone_A10 = value; }
        }
        string Relationship_A11;
        public string Relationship
        {
            get { return Relationship_A11; }
            set { Relationship_A11 = value; }
        }
        string Address_A12;
        public string Address
        {
            get { return Address_A12; }
            set { Address_A12 = value; }
        }
        string Picture_A13;
        public string Picture
        {
            get { return Picture_A13; }
            set { Picture_A13 = value; }
        }

        string SGIDPicture_A17;
        public string SGIDPicture
        {
            get { return SGIDPicture_A17; }
            set { SGIDPicture_A17 = value; }
        }
        string Memo_A20;
        public string Memo
        {
            get { return Memo_A20; }
            set { Memo_A20 = value; }
        }
        /// <summary>
        /// Status, SMSendStatus and InGarden are also strings, so this class does not limit which
        /// values they may take.
        /// </summary>
        string Status_A23;
        public string Status
        {
            get { return Status_A23; }
            set { Status_A23 = value; }
        }
        string SMSendStatus_A30;
        public string SMSendStatus
        {
            get { return SMSendStatus_A30; }
            set { SMSendStatus_A30 = value; }
        }
        string ClassName_A32;
        public string ClassName
        {
            get { return ClassName_A32; }
            set { ClassName_A32 = value; }
        }
        string InGarden_A33;
        public string InGarden
        {
            get { return InGarden_A33; }
            set { InGarden_A33 = value; }
        }
        string Birthday_A35;
        public string Birthday
        {
            get { return Birthday_A35; }
            set { Birthday_A35 = value; }
        }
    }
}
