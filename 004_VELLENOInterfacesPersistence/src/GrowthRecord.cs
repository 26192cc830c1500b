/*
 * Holds one growth record for a student: type key and name, a title, creation time, a media path,
 * and a list of GrowthDetail entries that the constructor starts empty.
 */
using System.Collections.Generic;

namespace VELLENO.Interfaces.Persistence
{
    #region EntityClass

    public class GrowthRecord
    {
        /// <summary>
        /// Initialising DetailList here lets a new record take details through DetailList.Add
        /// without a null check. A caller that assigns null through the setter loses that
        /// guarantee.
        /// </summary>
        public GrowthRecord()
        {
            this.DetailList = new List<GrowthDetail>();
        }

        private string _sysNO;
        public string SysNO
        {
            get { return _sysNO; }
            set { _sysNO = value; }
        }

        private string _studentSysNO;
        public string StudentSysNO
        {
            get { return _studentSysNO; }
            set { _studentSysNO = value; }
        }

        private string _recordTypeSysNO;
        public string RecordTypeSysNO
        {
            get { return _recordTypeSysNO; }
            set { _recordTypeSysNO = value; }
        }

        private string _recordTypeName;
        public string RecordTypeName
        {
            get { return _recordTypeName; }
            set { _recordTypeName = value; }
        }

        private string _title;
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        /// <summary>
        /// CreateTime is kept as text, so consumers get back whatever format the producer wrote,
        /// with no parsing or validation.
        /// </summary>
        private string _createTime;
        public string CreateTime
        {
            get { return _createTime; }
            set { _createTime = value; }
        }

        /// <summary>
        /// MediaPath is stored as given; nothing here checks that the path exists or how it is
        /// resolved.
        /// </summary>
        private string _mediaPath;
        public string MediaPath
        {
            get { return _mediaPath; }
            set { _mediaPath = value; }
        }

        private List<GrowthDetail> _detailList;
        public List<GrowthDetail> DetailList
        {
            get { return _detailList; }
            set { _detailList = value; }
        }
    }

    #endregion

}
