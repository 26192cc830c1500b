/*
 * Defines a SOAP-style WCF contract that uses the XmlSerializer in document style, for testing,
 * querying and saving DataSet data, reading the server time and sending card swipes. Every
 * operation takes the caller's IP as its last argument.
 */
using System.Data;
using System.ServiceModel;

namespace Interface.ServiceInterface
{
    /// <summary>
    /// The interface-level XmlSerializerFormat already covers every operation, so the one on
    /// TestString sets the same style again. SendDataToServer returns an int, while the rest return
    /// text or a DataSet.
    /// </summary>
    [ServiceContract]
    [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
    public interface INewDoorMachineWebService
    {
        #region DataSet
        /// <summary>
        /// 测试字符串
        /// </summary>
        [OperationContract]
        [XmlSerializerFormat(Style = OperationFormatStyle.Document)]
        string TestString(string IP);
        /// <summary>
        /// 获取服务器数据
        /// </summary>
        /// <param name="sqlstr">查询语句</param>
        [OperationContract]
        DataSet GetDataFromServer(string sqlstr, string IP);
        /// <summary>
        /// 保存数据到数据库
        /// </summary>
        [OperationContract]
        int SendDataToServer(DataSet dsData, string DataType,string IP);
        /// <summary>
        /// 获取服务器时间
        /// </summary>
        [OperationContract]
        string GetServerTime(string IP);
        /// <summary>
        /// 发送实时刷卡记录
        /// </summary>
        [OperationContract]
        string SendRealTime(string CardNumber, string RecordTime,string RealPic, string IP);
        #endregion
    }
}
