/*
 * Holds one relative's contact record: identity, display name, relationship, two phone numbers,
 * workplace, picture and memo. Every value is text and starts as null, because the constructor
 * sets nothing. The relationship is kept both as a key and as a name, and nothing keeps the two in
 * step.
 */
namespace VELLENO.Interfaces.Persistence
{
    public class Relative
    {
        #region 变量
        private string _SysNO;
        private string _Name;
        /// <summary>
        /// Name and DisplayName are separate values; neither is derived from the other here.
        /// </summary>
        private string _DisplayName;
        private string _Gender;
        private string _Nationality;
        /// <summary>
        /// The relationship key and its name are stored side by side, so changing one does not
        /// update the other.
        /// </summary>
        private string _RelationShipSysNO;
        private string _RelationShipName;
        /// <summary>
        /// MobilePhone and TelePhone are free text with no format check in this class.
        /// </summary>
        private string _MobilePhone;
        private string _TelePhone;
        private string _Company;
        /// <summary>
        /// Picture is plain text; nothing here loads or checks what it refers to.
        /// </summary>
        private string _Picture;
        private string _Memo;
        /// <summary>
        /// Stored as text like every other field here; no parsing or default value is applied.
        /// </summary>
        private string _SMValid;
        #endregion

        #region 属性
        public string SysNO
        {
            get { return _SysNO; }
            set { _SysNO = value; }
        }
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        public string DisplayName
        {
            get { return _DisplayName; }
            set { _DisplayName = value; }
        }
        public string Gender
        {
            get { return _Gender; }
            set { _Gender = value; }
        }
        public string Nationality
        {
            get { return _Nationality; }
            set { _Nationality = value; }
        }
        public string RelationShipSysNO
        {
            get { return _RelationShipSysNO; }
            set { _RelationShipSysNO = value; }
        }
        public string RelationShipName
        {
            get { return _RelationShipName; }
            set { _RelationShipName = value; }
        }
        public string MobilePhone
        {
            get { return _MobilePhone; }
            set { _MobilePhone = value; }
        }
        public string TelePhone
        {
            get { return _TelePhone; }
            set { _TelePhone = value; }
        }
        public string Company
        {
            get { return _Company; }
            set { _Company = value; }
        }
        public string Picture
        {
            get { return _Picture; }
            set { _Picture = value; }
        }
        public string Memo
        {
            get { return _Memo; }
            set { _Memo = value; }
        }
        public string SMValid
        {
            get { return _SMValid; }
            set { _SMValid = value; }
        }
        #endregion

        /// <summary>
        /// Empty body, so a new Relative has every field null.
        /// </summary>
        public Relative()
        {}
    }
}
