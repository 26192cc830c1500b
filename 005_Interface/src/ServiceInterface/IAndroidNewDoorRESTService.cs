/*
 * Defines the WCF web endpoints a door device calls over HTTP. GET routes return a test string,
 * the people list as JSON, and files as raw streams; POST routes take uploaded photo, info, log or
 * swipe data as the request body.
 */
using Interface.Persistence;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace Interface.ServiceInterface
{
    [ServiceContract]
    [DataContractFormat]
    public interface IAndroidNewDoorRESTService
    {
        #region 信息下载服务接口
        /// <summary>
        /// 测试字符串
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "TestString", BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        string TestString();
        /// <summary>
        /// Returning a Stream sends the bytes unchanged under the literal path PeoplePhoto.zip.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "PeoplePhoto.zip")]
        Stream GetPeoplePhotoFile();
        [OperationContract]
        [WebGet(UriTemplate = "PeopleInfo", BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        peopleInfo GetPeopleInfo();
        #endregion

        #region 信息上传服务接口
        /// <summary>
        /// WebInvoke defaults to POST, and because no ResponseFormat is set, this string reply uses
        /// the default format rather than JSON.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "UploadPhoto")]
        string UploadPhoto(Stream PhotoZipFile);
        [OperationContract]
        [WebInvoke(UriTemplate = "UploadInfo", BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        string UploadInfo(Stream Info);
        /// <summary>
        /// CardNumber, RecordTime and IP are bound from path segments, so the picture Stream must
        /// be the whole request body. For example, a POST to SendRealTime/A/B/C sets CardNumber to
        /// A, RecordTime to B and IP to C.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "SendRealTime/{CardNumber}/{RecordTime}/{IP}", BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        string SendRealTime(Stream RealPic,string CardNumber, string RecordTime, string IP);
        /// <summary>
        /// GetResource returns its Stream as raw bytes, like GetPeoplePhotoFile.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "GetResource")]
        Stream GetResource();
        [OperationContract]
        [WebInvoke(UriTemplate = "UploadLog")]
        string UploadLog(Stream LogFile);
        #endregion
    }
}
