/*
 * Defines the WCF contract for driving a door unit: connecting and disconnecting by IP, setting
 * its clock, clearing card data or loading it from a DataTable, reading card records back as a
 * DataTable, and pushing a resource Stream. Most operations report through a LanleDorResult, while
 * TestString and SetTallenorA return plain strings.
 */
using Interface.Persistence;
using System;
using System.Data;
using System.IO;
using System.ServiceModel;

namespace Interface.ServiceInterface
{
    /// <summary>
    /// Every member is a request-reply OperationContract, so callers wait for each reply.
    /// SendResource takes the Stream as its only parameter, which is the form WCF needs to carry a
    /// raw Stream as the message body.
    /// </summary>
    [ServiceContract]
    public interface IAGNewDoorService
    {
        /// <summary>
        /// 连接门禁
        /// </summary>
        /// <param name="IP">门禁IP</param>
        [OperationContract]
        LanleDorResult Connect(string IP);
        /// <summary>
        /// 断开门禁
        /// </summary>
        [OperationContract]
        LanleDorResult Disconnect();
        /// <summary>
        /// 同步门禁时间
        /// </summary>
        /// <param name="Time">标准时间</param>
        [OperationContract]
        LanleDorResult SyncTime(DateTime Time);
        /// <summary>
        /// 删除门禁所有卡号
        /// </summary>
        [OperationContract]
        LanleDorResult DeleteUserInfo();
        /// <summary>
        /// 下载卡号资料到门禁
        /// </summary>
        [OperationContract]
        LanleDorResult DownloadUserInfo(DataTable dtData);
        /// <summary>
        /// 从门禁上传刷卡记录
        /// </summary>
        [OperationContract]
        DataTable UploadRecordInfo();
        /// <summary>
        /// 从服务器发送资源
        /// </summary>
        /// <param name="data">压缩文件</param>
        [OperationContract]
        LanleDorResult SendResource(Stream data);
        /// <summary>
        /// 测试字符串
        /// </summary>
        [OperationContract]
        string TestString();
        /// <summary>
        /// 设置二次开发参数
        /// </summary>
        [OperationContract]
        string SetTallenorA(string tallenorA, string tallenorP, string schoolID);
    }
}
