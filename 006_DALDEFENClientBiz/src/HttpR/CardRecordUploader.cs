/*
 * Uploads card records and retries failures in the background. Upload tries once at once and, on
 * failure, queues a TallenorUploadInfo. The static constructor starts a thread-pool loop that,
 * every 60 seconds, retries each queued item once. Items that reach 10 attempts are logged with
 * their exceptions and dropped. FailureQueue is shared by callers and the loop and is guarded by
 * locking on itself.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Threading;
using VELLENO.Common;
using Interface.Persistence;
namespace DALDEFEN.ClientBiz.HttpR
{
    public class CardRecordUploader
    {
        static Queue FailureQueue = new Queue();
        /// <summary>
        /// The retry loop starts the first time the class is used and never ends.
        /// </summary>
        static CardRecordUploader()
        {
            ThreadPool.QueueUserWorkItem(o =>
                {
                    while (true)
                    {
                        Thread.Sleep(60000);
                        ReUploadFromFailure();
                    }
                });
        }

        public static void Upload(string Content, AppEnum.TallenorUploadType UploadType)
        {
            TallenorUploadInfo Upload_info = new TallenorUploadInfo(Content, UploadType);
            if (!Upload_info.Upload())
            {
                lock (FailureQueue)
                {
                    FailureQueue.Enqueue(Upload_info);
                }
            }
        }
  
        private static void ReUploadFromFailure()
        {
            lock (FailureQueue)
            {
                if (FailureQueue.Count > 0)
                {
                    // Takes the count before the pass, so items re-queued during the pass are not
                    // retried again in the same pass. The lock is held through every network call,
                    // so a caller whose upload fails waits until the pass ends.
                    int count = FailureQueue.Count;
                    while (count > 0)
                    {
                        TallenorUploadInfo Upload_info = (TallenorUploadInfo)FailureQueue.Dequeue();
                        if (!Upload_info.Upload())
                        {
                            // UploadCount includes the first attempt. One immediate try plus nine
                            // retries reaches 10, and the item is then logged and dropped.
                            if (Upload_info.UploadCount >= 10)
                            {
                                LogManager.WriteLogTallenor("幼乐宝实时/历史上传失败", Upload_info.ExceptionList);
                            }
                            else
                            {
                                FailureQueue.Enqueue(Upload_info);
                            }
                        }
                        count--;
                    }
                }
            }
        }

    }
    class TallenorUploadInfo
    {
        public string Content;
        public List<Exception> ExceptionList;
        public int UploadCount;
        public AppEnum.TallenorUploadType UploadType;

        public TallenorUploadInfo(string Content, AppEnum.TallenorUploadType UploadType)
        {
            this.Content = Content;
            this.ExceptionList = new List<Exception>();
            this.UploadCount = 0;
            this.UploadType = UploadType;
        }
        /// <summary>
        /// Picks the URL by upload type; any type not named goes to the history URL. Success only
        /// means no exception was thrown, because the response body is not examined. UploadCount
        /// rises on success and failure alike.
        /// </summary>
        public bool Upload()
        {
            bool retVal;
            try
            {
                string URL;
                if (UploadType == AppEnum.TallenorUploadType.Realtime_Parent)
                {
                    URL = URLManager.URL_CardRecord_Parent;
                }
                else if (UploadType == AppEnum.TallenorUploadType.Realtime_Employee)
                {
                    URL = URLManager.URL_CardRecord_Employee;
                }
                else if (UploadType ==  AppEnum.TallenorUploadType.ErrorCard)
                {
                    URL = URLManager.URL_ErrorCardCheck;
                }
                else
                {
                    URL = URLManager.URL_CardRecord_History;
                }
                string result= HTTPSManager.Upload(URL, Content);
                retVal = true;
            }
            catch (Exception ex)
            {
                ExceptionList.Add(ex);
                retVal = false;
            }
            UploadCount++;
            return retVal;
        }

    }
}
