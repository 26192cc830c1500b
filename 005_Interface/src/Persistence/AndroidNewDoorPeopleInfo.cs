/*
 * Holds one person record as plain strings, split into Holder-prefixed values and Child-prefixed
 * values. peopleInfo carries a list of these in its people property, and
 * IAndroidNewDoorRESTService.GetPeopleInfo returns that as JSON.
 */
namespace Interface.Persistence
{
    /// <summary>
    /// Unlike most types here, it does not derive from jsonBase and has no constructor, so every
    /// property is null until a caller sets it.
    /// </summary>
    public class AndroidNewDoorPeopleInfo
    {
        /// <summary>
        /// Each property below only reads and writes its matching private field, with no check on
        /// format or length, so values such as the card number and phone stay exactly as the text
        /// that was assigned.
        /// </summary>
        private string HolderTypeField;
        private string HolderSysNOField;
        private string HolderNameField;
        private string HolderEnrollNumberField;
        private string HolderCardNumberField;
        private string HolderMobilePhoneField;
        private string HolderRelationshipField;
        /// <summary>
        /// The Child fields share this object with the Holder fields; the two groups have no link
        /// or key other than being on the same instance.
        /// </summary>
        private string ChildSysNOField;
        private string ChildNameField;
        private string ChildIDField;
        private string ChildClassNameField;

        public string HolderType
        {
            get{ return HolderTypeField; }
            set{ HolderTypeField = value; }
        }
        public string HolderSysNO
        {
            get{ return HolderSysNOField; }
            set{ HolderSysNOField = value; }
        }
        public string HolderName
        {
            get{ return HolderNameField; }
            set{ HolderNameField = value; }
        }
        public string HolderEnrollNumber
        {
            get{ return HolderEnrollNumberField; }
            set{ HolderEnrollNumberField = value; }
        }
        public string HolderCardNumber
        {
            get{ return HolderCardNumberField; }
            set{ HolderCardNumberField = value; }
        }
        public string HolderMobilePhone
        {
            get{ return HolderMobilePhoneField; }
            set{ HolderMobilePhoneField = value; }
        }
        public string HolderRelationship
        {
            get{ return HolderRelationshipField; }
            set{ HolderRelationshipField = value; }
        }
        public string ChildSysNO
        {
            get{ return ChildSysNOField; }
            set{ ChildSysNOField = value; }
        }
        public string ChildName
        {
            get{ return ChildNameField; }
            set{ ChildNameField = value; }
        }
        public string ChildID
        {
            get{ return ChildIDField; }
            set{ ChildIDField = value; }
        }
        public string ChildClassName
        {
            get{ return ChildClassNameField; }
            set{ ChildClassNameField = value; }
        }
    }
}
