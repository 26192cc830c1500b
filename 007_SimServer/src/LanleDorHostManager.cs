/*
 * Serves door terminals identified by IP. DownloadData hands a terminal the table from
 * LanleDorUserData, with a status saying whether more data remains. UploadData takes a terminal's
 * batch of card rows and, unless the batch is marked Finished, converts them on a thread-pool
 * thread and passes them to Type_A_MachineManager.Operate_Data. SendRealTime turns a single swipe
 * into a record for RealtimeManager. GetRawCardRecord builds every record, tagged with machine
 * type XG and the caller's IP.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Interface.Persistence;
using VELLENO.Common;
using System.Threading;

namespace SimServer
{
    class LanleDorHostManager
    {

       static  List<LanleDorData> ll = new List<LanleDorData>();

        public static LanleDorData DownloadData(string IP)
        {
            LanleDorData MyData = new LanleDorData();
            try
            {
                MyData.dtData = LanleDorUserData.GetData();

                // HasData is read after GetData, so the status describes what is left after this
                // fetch: ToBeContinued while HasData is still true, otherwise Finished.
                if (LanleDorUserData.HasData)
                {
                    MyData.Status = AppEnum.LanleDorDataStatus.ToBeContinued;
                }
                else
                {
                    MyData.Status = AppEnum.LanleDorDataStatus.Finished;
                }
            }
            catch (Exception e)
            {
                // dtData may not have been set when this runs; the terminal gets ServerError and
                // the error is logged with its IP.
                MyData.Status = AppEnum.LanleDorDataStatus.ServerError;

                LogManager.WriteLog(LanleDorDoorService.ErrorTitleServer + "同步数据错误，被操作门口端:" + IP, e);
            }
            return MyData;
        }

        public static LanleDorResult UploadData(LanleDorData Data, string IP)
        {
            LanleDorResult MyResult = new LanleDorResult();
            try
            {
                // The method returns as soon as the work is queued, so MyResult only reflects
                // failures while queuing, such as a null Data throwing here; failures inside the
                // worker are only logged.
                if (Data.Status != AppEnum.LanleDorDataStatus.Finished)
                    ThreadPool.QueueUserWorkItem((o) =>
                    {
                        try
                        {
                            List<CardRecord> Records = new List<CardRecord>();

                            foreach (DataRow dr in Data.dtData.Rows)
                            {
                                // Each row needs CardNumber, RecordTime and RealPic columns; a
                                // DBNull value becomes an empty string, but a missing column
                                // throws and the whole batch is dropped by the catch below.
                                string CardNumber = dr["CardNumber"].ToString().Trim();
                                string RecordTime = dr["RecordTime"].ToString().Trim();
                                string RealPic = dr["RealPic"].ToString().Trim();

                                CardRecord MyCardRecord = GetRawCardRecord(CardNumber, string.Empty, RecordTime, RealPic, IP);

                                Records.Add(MyCardRecord);
                            }
                            // The batch goes the way of the other doors' uploaded records.
                            Type_A_MachineManager.Operate_Data(Records.ConvertAll(r => new a_record { card_number = r.CardNumber, record_time = r.RecordTime, real_pic = r.RealTimePicture }));
                        }
                        catch (Exception e)
                        {
                            LogManager.WriteLog(LanleDorDoorService.ErrorTitleServer + "下载历史数据（服务端数据库操作）错误，被操作门口端：" + IP, e);
                        }
                    });
            }
            catch (Exception e)
            {
                MyResult.Status = false;

                MyResult.Host = AppEnum.LanleDorErrorHost.ServerError;
                MyResult.ErrorType = AppEnum.LanleDorErrorType.ServerExecuteError;
                LogManager.WriteLog(LanleDorDoorService.ErrorTitleServer + "下载历史数据错误，被操作门口端：" + IP, e);
            }

            return MyResult;
        }

        public static String SendRealTime(String CardNumber, String RecordTime, String RealPic, String IP)
        {
            // Exceptions from RealTimeProcess_CardRecord are not caught, so "ok" comes back only
            // after the record has been processed.
            CardRecord Record = GetRawCardRecord(CardNumber, String.Empty, RecordTime, RealPic, IP);
            RealtimeManager.RealTimeProcess_CardRecord(Record);

            return "ok";
        }


        /// <summary>
        /// EnrollNumber is passed in empty by both callers here.
        /// </summary>
        private static CardRecord GetRawCardRecord(String CardNumber, String EnrollNumber, String RecordTime, String RealTimePicture, String IP)
        {
            CardRecord MyRecord = new CardRecord()
            {
                MachineType = AppEnum.MachineType.XG,
                MachineIP = IP,
                MachineName = String.Empty,
                CardNumber = CardNumber,
                EnrollNumber = EnrollNumber,
                RecordTime = RecordTime,
                RealTimePicture=RealTimePicture,
                Memo = String.Empty
            };

            return MyRecord;
        }

    }
}
