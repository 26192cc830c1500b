/*
 * Keeps an older form of student record in which every value, including dates, flags and ids, is a
 * string held in a private field behind a get/set property that does no checks. Unlike StudentInfo
 * and Student_Basic, it does not derive from jsonBase and has no constructor, so every property is
 * null on a new instance.
 */
namespace Interface.Persistence.OldEntity
{
    public class Student
    {
        private string _SysNO;
        private string _Name;
        /// <summary>
        /// DisplayName is stored separately from Name, and neither is derived from the other.
        /// </summary>
        private string _DisplayName;
        private string _Sex;
        /// <summary>
        /// ID is a separate string from SysNO; nothing here relates the two or requires either one
        /// to be set.
        /// </summary>
        private string _ID;
        private string _Type;
        /// <summary>
        /// ClassSysNO holds a class reference as text, and no class object is linked to it, so an
        /// unknown or stale value is kept as given.
        /// </summary>
        private string _ClassSysNO;
        /// <summary>
        /// Birthday, InDate and OutDate are strings with no date parsing, so their format is
        /// whatever the caller writes, and an invalid date is stored without error.
        /// </summary>
        private string _Birthday;
        private string _InDate;
        private string _Address;
        /// <summary>
        /// HasRelation, IsOut and InGarden are strings, not bool, so any code that tests them has
        /// to compare exact text and handle null, which is their value on a new instance.
        /// </summary>
        private string _HasRelation;
        private string _Memo;
        /// <summary>
        /// Picture is a plain string, and the class does not load or check what it refers to.
        /// </summary>
        private string _Picture;
        private string _IsOut;
        private string _OutDate;
        private string _InGarden;
        /// <summary>
        /// Status and SyncStatus are separate strings, and setting one does not change the other,
        /// so the callers keep them consistent.
        /// </summary>
        private string _Status;
        private string _SyncStatus;

        public string SysNO
        {
            get
            {
                return this._SysNO;
            }
            set
            {
                this._SysNO = value;
            }
        }

        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this._Name = value;
            }
        }

        public string DisplayName
        {
            get
            {
                return this._DisplayName;
            }
            set
            {
                this._DisplayName = value;
            }
        }

        public string Sex
        {
            get
            {
                return this._Sex;
            }
            set
            {
                this._Sex = value;
            }
        }

        public string ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                this._ID = value;
            }
        }

        public string Type
        {
            get
            {
                return this._Type;
            }
            set
            {
                this._Type = value;
            }
        }

        public string ClassSysNO
        {
            get
            {
                return this._ClassSysNO;
            }
            set
            {
                this._ClassSysNO = value;
            }
        }

        public string Birthday
        {
            get
            {
                return this._Birthday;
            }
            set
            {
                this._Birthday = value;
            }
        }

        public string InDate
        {
            get
            {
                return this._InDate;
            }
            set
            {
                this._InDate = value;
            }
        }

        public string Address
        {
            get
            {
                return this._Address;
            }
            set
            {
                this._Address = value;
            }
        }

        public string HasRelation
        {
            get
            {
                return this._HasRelation;
            }
            set
            {
                this._HasRelation = value;
            }
        }

        public string Memo
        {
            get
            {
                return this._Memo;
            }
            set
            {
                this._Memo = value;
            }
        }

        public string Picture
        {
            get
            {
                return this._Picture;
            }
            set
            {
                this._Picture = value;
            }
        }

        public string IsOut
        {
            get
            {
                return this._IsOut;
            }
            set
            {
                this._IsOut = value;
            }
        }

        public string OutDate
        {
            get
            {
                return this._OutDate;
            }
            set
            {
                this._OutDate = value;
            }
        }

        public string InGarden
        {
            get
            {
                return this._InGarden;
            }
            set
            {
                this._InGarden = value;
            }
        }

        public string Status
        {
            get
            {
                return this._Status;
            }
            set
            {
                this._Status = value;
            }
        }

        public string SyncStatus
        {
            get
            {
                return this._SyncStatus;
            }
            set
            {
                this._SyncStatus = value;
            }
        }
    }
}
