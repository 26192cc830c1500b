/*
 * Web-service entry points for a second kind of door terminal. GetDataFromServer loads all card
 * info, has Type_A_MachineRESTServiceManager save the photos, copies its PhotoStream over and
 * returns the table inside a DataSet. SendDataToServer stores the caller's IP and, for data type
 * "2", turns punch rows into a_record items for Type_A_MachineManager.Operate_Data, then
 * re-initialises StudentStatusManager. SendRealTime sends one swipe to RealtimeManager. Records
 * are tagged NewDoorMachine.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Timers;
using System.Windows.Forms;
using Interface.Persistence;

namespace SimServer
{
    class NewDoorMachineWebServiceManager
    {
        public static DataSet GetDataFromServer(String sqlstr, String IP)
        {
            try
            {
                DataTable a = NewDoorSQL.GetAllCardInfoNOSeparate();

                Type_A_MachineRESTServiceManager.SavePhotoToFile(a);
                // This runs after SavePhotoToFile, so it picks up the stream that call left in
                // PhotoStream.
                NewDoorMachineRESTServiceManager.PhotoStream = Type_A_MachineRESTServiceManager.PhotoStream;

                GC.Collect();

                DataSet DsTemp = new DataSet();
                // Adding a copy keeps `a` out of DsTemp, so a table that already belongs to
                // another DataSet cannot make Add throw.
                DsTemp.Tables.Add(a.Copy());

                return DsTemp;
            }
            catch (Exception e)
            {
                VELLENO.Common.LogManager.WriteLog( e);
                // Any failure gives the caller null rather than an empty DataSet.
                return null;
            }
        }

        public static int SendDataToServer(DataSet dsData, string DataType, string IP)
        {
            // ret stays 0 on every path; failures in WriteCardRecord surface as exceptions
            // instead.
            int ret = 0;

            // The IP is stored for every DataType, including the ones that are ignored.
            NewDoorMachineRESTServiceManager.CurrentNewDoorMachineIP = IP;

            switch (DataType)
            {
                case "2"://打卡记录
                    WriteCardRecord(dsData, IP);
                    // Init runs only for punch records, after Operate_Data has received them.
                    SimServer.Biz.StudentStatusManager.Init();
                    break;

                case "0":
                case "9":
                default:
                    break;
            }

            return ret;
        }

        public static String SendRealTime(String CardNumber, String RecordTime, String RealPic, String IP)
        {
            CardRecord Record = NewDoorMachineWebServiceManager.GetRawCardRecord(CardNumber, String.Empty, RecordTime, RealPic, IP);
            RealtimeManager.RealTimeProcess_CardRecord(Record);

            return "ok";
        }

        private static void WriteCardRecord(DataSet ds, string IP)
        {
            // A null DataSet, any count of tables but one, or a null table returns silently with
            // no records written.
            if (ds == null || ds.Tables.Count != 1 || ds.Tables[0] == null)
            {
                return;
            }

            List<a_record> recordsAll = new List<a_record>();
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                a_record device = new a_record();
                device.card_number = row["CardNumber"].ToString().Trim();
                device.real_pic = row["RealPic"].ToString().Trim();
                device.record_time = row["RecordTime"].ToString().Trim();
                recordsAll.Add(device);
            }

            // Unlike the upload in LanleDorHostManager, this runs on the calling thread.
            SimServer.Type_A_MachineManager.Operate_Data(recordsAll);
        }
 
        public static CardRecord GetRawCardRecord(String CardNumber, String EnrollNumber, String RecordTime, String RealTimePicture, String IP)
        {
            CardRecord MyRecord = new CardRecord()
            {
                MachineType = AppEnum.MachineType.NewDoorMachine,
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
