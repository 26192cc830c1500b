/*
 * Carries an operation result: a success flag, which side failed, an error code and an optional
 * exception. Both types are marked Serializable. The exception class copies the source exception's
 * message, stack trace and source into its own fields, and writes and reads exactly those three
 * through ISerializable.
 */
using System;
using System.Data;
using Interface.Persistence;

namespace Interface.Persistence{

    [Serializable()]
    public class LanleDorResult
    {
        private bool _Status;
        private AppEnum.LanleDorErrorHost _ErrorHost;
        private AppEnum.LanleDorErrorType _ErrorType;
        private LanleDorResultException _Exception;

        /// <summary>
        /// Starts as success with no host, no code and no exception. The four properties are
        /// independent, so a caller reporting failure must set Status to false and fill in Host and
        /// ErrorType itself.
        /// </summary>
        public LanleDorResult()
        {
            Status = true;
            Host = AppEnum.LanleDorErrorHost.None;
            ErrorType = AppEnum.LanleDorErrorType.None;
            Exception = null;
        }

        /// <summary>
        /// 状态-判断是否成功
        /// </summary>
        public bool Status
        {
            get { return _Status; }
            set { _Status = value; }
        }
        /// <summary>
        /// 错误来自哪边
        /// </summary>
        public AppEnum.LanleDorErrorHost Host
        {
            get { return _ErrorHost; }
            set { _ErrorHost = value; }
        }
        public AppEnum.LanleDorErrorType ErrorType
        {
            get{ return _ErrorType; }
            set{ _ErrorType = value;}
        }
        /// <summary>
        /// 异常信息
        /// </summary>
        public LanleDorResultException Exception{
            get { return _Exception; }
            set { _Exception = value; }
        }
    }
    [Serializable()]
    public class LanleDorResultException : System.Exception, System.Runtime.Serialization.ISerializable
    {
        private string _message;
        private string _stackTrace;

        /// <summary>
        /// A null argument throws NullReferenceException on the first line. The base Exception is
        /// built empty, so InnerException stays null and the overrides below supply the copied
        /// text.
        /// </summary>
        public LanleDorResultException(System.Exception SourceException)
        {
            _message = SourceException.Message;
            _stackTrace = SourceException.StackTrace;
            this.Source = SourceException.Source;
        }

        /// <summary>
        /// Reads the same three keys that GetObjectData writes; renaming a key on one side breaks
        /// deserialization.
        /// </summary>
        public LanleDorResultException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            _message = info.GetString("Message");
            _stackTrace = info.GetString("StackTrace");
            this.Source = info.GetString("Source");
        }

        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            info.AddValue("Message", _message);
            info.AddValue("StackTrace", _stackTrace);
            info.AddValue("Source", this.Source);
        }

        public override string Message
        {
            get { return _message; }
        }

        public override string StackTrace
        {
            get { return _stackTrace; }
        }

    }

}
