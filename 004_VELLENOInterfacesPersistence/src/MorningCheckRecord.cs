/*
 * Models one morning check record: when it was recorded, a memo, and two people tied to it, a
 * recorder and a writer. Each person is stored as a work-group key, a person key and a display
 * name. The record owns a list of MorningCheckDetail entries, which the constructor starts out
 * empty.
 */
using System.Collections.Generic;

namespace VELLENO.Interfaces.Persistence
{
    public class MorningCheckRecord
    {
        private string _SysNO;
        private string _RecordTime;
        private string _Memo;
        /// <summary>
        /// The recorder and writer each use three separate text values; no code here keeps a name
        /// in step with its key.
        /// </summary>
        private string _RecorderWorkGroupSysNO;
        private string _RecorderSysNO;
        private string _RecorderName;
        private string _WriterWorkGroupSysNO;
        private string _WriterSysNO;
        private string _WriterName;
        /// <summary>
        /// Detail entries for this record; the class does not check that each entry belongs to it.
        /// </summary>
        private List<MorningCheckDetail> _DetailList;

        public string SysNO
        {
            get { return _SysNO; }
            set { _SysNO = value; }
        }
        public string RecordTime
        {
            get { return _RecordTime; }
            set { _RecordTime = value; }
        }
        public string Memo
        {
            get { return _Memo; }
            set { _Memo = value; }
        }
        public string RecorderWorkGroupSysNO
        {
            get { return _RecorderWorkGroupSysNO; }
            set { _RecorderWorkGroupSysNO = value; }
        }
        public string RecorderSysNO
        {
            get { return _RecorderSysNO; }
            set { _RecorderSysNO = value; }
        }
        public string RecorderName
        {
            get { return _RecorderName; }
            set { _RecorderName = value; }
        }
        public string WriterWorkGroupSysNO
        {
            get { return _WriterWorkGroupSysNO; }
            set { _WriterWorkGroupSysNO = value; }
        }
        public string WriterSysNO
        {
            get { return _WriterSysNO; }
            set { _WriterSysNO = value; }
        }
        public string WriterName
        {
            get { return _WriterName; }
            set { _WriterName = value; }
        }
        /// <summary>
        /// The setter replaces the list outright, so assigning null undoes the empty list made by
        /// the constructor.
        /// </summary>
        public List<MorningCheckDetail> DetailList
        {
            get { return _DetailList; }
            set { _DetailList = value; }
        }

        /// <summary>
        /// Starts with an empty list so callers can add details straight away; all other fields are
        /// null.
        /// </summary>
        public MorningCheckRecord()
        {
            DetailList = new List<MorningCheckDetail>();
        }

    }
}
