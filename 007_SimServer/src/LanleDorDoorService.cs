/*
 * Wraps each remote operation on a door terminal in a one-shot WCF call and turns the outcome into
 * an ErrorRecord, where null means success. Each public method builds a fresh channel with
 * GetService, makes a single call, and closes the channel with CloseService. It then maps the
 * returned LanleDorResult through GetErrorRecord. Any exception along the way is logged under
 * ErrorTitleServer and converted into an error record: CantConnect for Connect and OtherError for
 * every other method, so callers never receive exceptions. No state is shared between calls apart
 * from the read-only title strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Interface.Persistence;
using System.Net.Sockets;
using VELLENO.Common;
using System.ServiceModel;
using Interface.ServiceInterface;

namespace SimServer
{
    class LanleDorDoorService
    {
        /// <summary>
        /// Prefix for log entries about failures on the server side; every catch block below
        /// prepends it to its own operation-specific suffix.
        /// </summary>
        public static readonly string ErrorTitleServer=string.Concat("XG型门口端 服务端异常 ",Environment.NewLine);
        public static readonly string ErrorTitleDoor=string.Concat("XG型门口端 门口端异常 ",Environment.NewLine);
        /// <summary>
        /// Registers this server with the door by sending AppConst.LocalIP. An exception here means
        /// the door could not be reached, so it is reported as CantConnect rather than OtherError.
        /// </summary>
        public static ErrorRecord Connect(LanleDorDoor door) 
        {
            ErrorRecord error = null;
            try
            {
                IAGNewDoorService service = GetService(door);
                LanleDorResult result = service.Connect(AppConst.LocalIP);
                // The channel is closed before the result is inspected, so it is released even
                // when the door reports a failure.
                CloseService(service);
                error = GetErrorRecord(result,door);
            }
            catch (Exception e)
            {
                LogManager.WriteLog(LanleDorDoorService.ErrorTitleServer + "连接错误", e);
                error = ErrorOperation.GetLanleDorError(door,AppEnum.LanleDorErrorType.CantConnect);
            }
            return error;
        }
        public static ErrorRecord Disconnect(LanleDorDoor door) 
        {
            ErrorRecord error = null;                       
            try
            {
                IAGNewDoorService service = GetService(door);
                LanleDorResult result = service.Disconnect();
                CloseService(service);
                error = GetErrorRecord(result, door);
            }
            catch (Exception e)
            {
                LogManager.WriteLog(LanleDorDoorService.ErrorTitleServer + "断开连接错误", e);
                error=ErrorOperation.GetLanleDorError(door,AppEnum.LanleDorErrorType.OtherError);
            }
            return error;
        }
        /// <summary>
        /// Sends the server's local clock, DateTime.Now in local time rather than UTC, for the door
        /// to adopt.
        /// </summary>
        public static ErrorRecord SyncTime(LanleDorDoor door)
        {
            ErrorRecord error = null;                       
            try
            {
                IAGNewDoorService service = GetService(door);
                LanleDorResult result = service.SyncTime(DateTime.Now);
                CloseService(service);
                error = GetErrorRecord(result, door);
            }
            catch (Exception e)
            {
                LogManager.WriteLog(LanleDorDoorService.ErrorTitleServer + "同步时间错误", e);
                error = ErrorOperation.GetLanleDorError(door,AppEnum.LanleDorErrorType.OtherError);
            }
            return error;
        }
        /// <summary>
        /// Takes no filter argument; the request applies to the door's stored user data as a whole.
        /// </summary>
        public static ErrorRecord DeleteUserInfo(LanleDorDoor door)
        {
            ErrorRecord error = null;                       
            try
            {
                IAGNewDoorService service = GetService(door);
                LanleDorResult result = service.DeleteUserInfo();
                CloseService(service);
                error = GetErrorRecord(result, door);
            }
            catch (Exception e)
            {
                LogManager.WriteLog(LanleDorDoorService.ErrorTitleServer + "删除人员数据错误", e);
                error = ErrorOperation.GetLanleDorError(door, AppEnum.LanleDorErrorType.OtherError);
            }
            return error;
        }
        /// <summary>
        /// dtData is passed through as-is; its column layout is not checked here, and a mismatch
        /// only shows up as a door-side error or an exception.
        /// </summary>
        public static ErrorRecord DownloadUserInfo(LanleDorDoor door, System.Data.DataTable dtData)
        {
            ErrorRecord error = null;
            try
            {
                IAGNewDoorService service = GetService(door);
                LanleDorResult result = service.DownloadUserInfo(dtData);
                CloseService(service);
                error = GetErrorRecord(result, door);
            }
            catch (Exception e)
            {
                LogManager.WriteLog(LanleDorDoorService.ErrorTitleServer + "同步人员数据错误", e);
                error = ErrorOperation.GetLanleDorError(door, AppEnum.LanleDorErrorType.OtherError);
            }
            return error;
        }
        public static ErrorRecord SendResource(LanleDorDoor door, System.IO.Stream s)
        {
            ErrorRecord error = null;
            try
            {
                // A null stream skips the call entirely and error stays null, so the caller gets
                // the same result as a successful send.
                if (s != null)
                {
                    // Rewinds the stream so that a stream a caller has just written to, with its
                    // position at the end, is still sent in full. Setting Position requires a
                    // seekable stream; otherwise it throws and the error is reported as
                    // OtherError.
                    s.Position = 0;
                    IAGNewDoorService service = GetService(door);

                    LanleDorResult result = service.SendResource(s);
                    CloseService(service);
                    error = GetErrorRecord(result, door);
                }
            }
            catch (Exception e)
            {
                LogManager.WriteLog(LanleDorDoorService.ErrorTitleServer + "同步资源错误", e);
                error = ErrorOperation.GetLanleDorError(door,AppEnum.LanleDorErrorType.OtherError);
            }
            return error;
        }
        /// <summary>
        /// Pulls records from the door and hands them to Type_A_MachineManager.Operate_Data. There
        /// is no LanleDorResult here, so success is signalled only by the absence of an exception.
        /// </summary>
        public static ErrorRecord UploadRecordInfo(LanleDorDoor door)
        {
            ErrorRecord error = null;
            try
            {
                IAGNewDoorService service = GetService(door);
                System.Data.DataTable dtRecord = service.UploadRecordInfo();                        
                // The DataTable has already been received in full, so the channel can be closed
                // before the rows are converted.
                CloseService(service);
                List<a_record> recordList = new List<a_record>();
                foreach (System.Data.DataRow row in dtRecord.Rows)
                {
                    a_record r = new a_record();
                    // Each cell is converted with ToString and trimmed, so DBNull becomes an empty
                    // string. A missing column throws ArgumentException, which is caught below and
                    // reported as OtherError.
                    r.card_number = row["CardNumber"].ToString().Trim();
                    r.real_pic = row["RealPic"].ToString().Trim();
                    r.record_time = row["RecordTime"].ToString().Trim();
                    recordList.Add(r);
                }
                // Also called when the table has no rows, with an empty list.
                Type_A_MachineManager.Operate_Data(recordList);
            }
            catch (Exception e)
            {
                LogManager.WriteLog(LanleDorDoorService.ErrorTitleServer + "下载历史记录错误", e);
                error = ErrorOperation.GetLanleDorError(door, AppEnum.LanleDorErrorType.OtherError);
            }
            return error;
        }
        private static IAGNewDoorService GetService(LanleDorDoor door) 
        {
            // The address is built from door.IP on fixed port 8101 with no validation. A malformed
            // IP fails while the endpoint is constructed, and the calling method's catch reports
            // it as an error.
            EndpointAddress remoteAddress = new EndpointAddress(@"net.tcp://"+door.IP+":8101/WCFAGNewDoorService/");
            NetTcpBinding binding = new NetTcpBinding();
            // The door's endpoint must also use SecurityMode.None, or the channel handshake fails.
            binding.Security.Mode = SecurityMode.None;
            // A new factory is created for every call and kept nowhere else; the Closed handler
            // below releases it.
            var factory = new ChannelFactory<IAGNewDoorService>(binding, remoteAddress);
            // After this, a faulted channel aborts itself and closing the channel aborts its
            // factory, so one CloseService call releases both.
            IAGNewDoorService channel = factory.CreateChannel();
            ((ICommunicationObject)channel).Faulted += (sender, e) => ((ICommunicationObject)sender).Abort();
            ((ICommunicationObject)channel).Closed += (sender, e) => factory.Abort();
            return channel;
        }
        private static void CloseService(IAGNewDoorService service)
        {
            // Close can throw, for example on a faulted channel or a timeout. Abort in the catch
            // tears the channel down without passing the exception on, so the caller still goes on
            // to map the result.
            ICommunicationObject channel = (ICommunicationObject)service;
            try
            {
                channel.Close();
            }
            catch (Exception)
            {
                channel.Abort();
            }
        }
        private static ErrorRecord GetErrorRecord(LanleDorResult result,LanleDorDoor door) 
        {
            ErrorRecord error;
            // Status true yields null. Otherwise the error type comes from the door's own result,
            // not from a fixed value.
            if (result.Status)
            {
                error = null;
            }
            else 
            {
                error = ErrorOperation.GetLanleDorError(door, result.ErrorType);
                // Only door-side failures that carry an exception are logged. Server-side failures
                // reported in the result are returned without logging.
                if (result.Host == AppEnum.LanleDorErrorHost.DoorError) 
                {
                    // result.Exception is cast to Exception. A non-null value of another type
                    // throws InvalidCastException, which the calling method's catch reports as an
                    // error.
                    if (result.Exception != null)
                        LogManager.WriteLog("新AG型门口端 门口端异常", (Exception)result.Exception);
                }
            }
            return error;
        }
        /// <summary>
        /// Set column TallenorA and column TallenorB.
        /// </summary>
        /// <param name="door"></param>
        /// <param name="tallenorA"></param>
        /// <param name="tallenorP"></param>
        /// <param name="schoolID"></param>
        /// <returns></returns>
        public static ErrorRecord SetTallenorA(LanleDorDoor door, string tallenorA, string tallenorP, string schoolID)
        {
            // There is no result status to map here, so success means only that the remote call
            // and the close did not throw.
            ErrorRecord error=null;
            try
            {
                IAGNewDoorService service = GetService(door);
                String s = service.SetTallenorA(tallenorA, tallenorP, schoolID);
                CloseService(service);
            }
            catch (Exception e)
            {
                LogManager.WriteLog(LanleDorDoorService.ErrorTitleServer + "账号传输", e);
                error = ErrorOperation.GetLanleDorError(door, AppEnum.LanleDorErrorType.OtherError);
            }
            return error;
        }
    }
}
