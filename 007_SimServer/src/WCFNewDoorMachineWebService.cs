/*
 * Exposes the door-machine SOAP contract and forwards the data, upload and real-time calls to
 * NewDoorMachineWebServiceManager. A new instance serves each call, concurrent calls are allowed,
 * and no synchronization context is used. The IP argument is passed through wherever the manager
 * takes it.
 */
using System;
using System.Data;
using System.ServiceModel;
using Interface.ServiceInterface;

namespace SimServer
{
    /// <summary>
    /// B型门口机 SOAP 服务
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall, ConcurrencyMode = ConcurrencyMode.Multiple, UseSynchronizationContext = false)]
    public class WCFNewDoorMachineWebService : INewDoorMachineWebService
    {
        public string TestString(string IP)
        {
            // Returns a fixed string whatever IP is given, so callers can check that the service
            // answers.
            return "test123";
        }

        public DataSet GetDataFromServer(string sqlstr, string IP)
        {
            return NewDoorMachineWebServiceManager.GetDataFromServer(sqlstr, IP);
        }

        public int SendDataToServer(DataSet dsData, string DataType, string IP)
        {
            return NewDoorMachineWebServiceManager.SendDataToServer(dsData, DataType, IP);
        }

        public string GetServerTime(string IP)
        {
            // Uses the server's local clock in a fixed 24-hour format; the IP argument is ignored.
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        public string SendRealTime(string CardNumber, string RecordTime, string RealPic, string IP)
        {
            return NewDoorMachineWebServiceManager.SendRealTime(CardNumber, RecordTime, RealPic, IP);
        }
    }
}
