/*
 * Defines the WCF contract a host exposes to check that its server and database can be reached, to
 * receive a card swipe, and to return a test string.
 */
using System.ServiceModel;

namespace Interface.ServiceInterface
{
    /// <summary>
    /// CheckServerAndDatabaseAvailable returns void but is not one-way, so the caller still waits
    /// for a reply and any failure reaches it as a fault.
    /// </summary>
    [ServiceContract]
    public interface IAGNewHostService
    {
        /// <summary>
        /// 检查服务器和数据库是否可访问
        /// </summary>
        [OperationContract]
        void CheckServerAndDatabaseAvailable();
        /// <summary>
        /// 发送刷卡信息
        /// </summary>
        /// <param name="RecordTime">刷卡时间</param>
        /// <param name="IP">IP地址</param>
        [OperationContract]
        string SendRealTime(string CardNumber, string RecordTime, string RealPic, string IP);

        [OperationContract]
        string TestString();
    }
}
