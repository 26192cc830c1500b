/*
 * Holds one log entry: a type, a finer type detail, a description, a timestamp and a memo.
 */
using System;

namespace VELLENO.Interfaces.Persistence
{
    #region EntityClass

    public class HistoryLog
    {
        private string _logType;
        public string LogType
        {
            get { return _logType; }
            set { _logType = value; }
        }

        private string _logTypeDetail;
        public string LogTypeDetail
        {
            get { return _logTypeDetail; }
            set { _logTypeDetail = value; }
        }

        private string _logDescription;
        public string LogDescription
        {
            get { return _logDescription; }
            set { _logDescription = value; }
        }

        /// <summary>
        /// LogTime is the only DateTime here. Left unset it stays at DateTime.MinValue, whereas the
        /// string fields stay null.
        /// </summary>
        private DateTime _logTime;
        public DateTime LogTime
        {
            get { return _logTime; }
            set { _logTime = value; }
        }

        private string _logMemo;
        public string LogMemo
        {
            get { return _logMemo; }
            set { _logMemo = value; }
        }
    }

    #endregion

}
