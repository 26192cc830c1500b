/*
 * Defines three HTTP endpoints: a GET at PeoplePhoto.zip that returns a photo file as a raw
 * Stream, a GET that returns a test string as JSON, and a POST that takes a photo stream as its
 * body.
 */
using System.ServiceModel;
using System.ServiceModel.Web;
using System.IO;

namespace Interface.ServiceInterface
{
    [DataContractFormat]
    [ServiceContract]
    public interface INewDoorMachineRESTService
    {
        #region 接收门禁系统文件接口
        [OperationContract]
        [WebGet(UriTemplate = "PeoplePhoto.zip")]
        Stream GetPeoplePhotoFile();
        [OperationContract]
        [WebGet(UriTemplate = "TestString",BodyStyle = WebMessageBodyStyle.Bare,ResponseFormat = WebMessageFormat.Json)]
        string TestString();
        /// <summary>
        /// UploadPhoto returns void, so the caller gets no result text, unlike the string-returning
        /// UploadPhoto in IAndroidNewDoorRESTService.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "UploadPhoto")]
        void UploadPhoto(Stream PhotoZipFile);
        #endregion
    }
}
