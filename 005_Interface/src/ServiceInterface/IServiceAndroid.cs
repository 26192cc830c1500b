/*
 * Defines HTTP GET endpoints for an Android client: class lists, student lists, notifications and
 * medicine info as JSON lists, student and relative photos as raw streams, and a route to confirm
 * a notification. Each route for a given class or person takes its system number from a path
 * segment; for example, GetStudentList/5 calls GetStudentList with ClassSysNO "5".
 */
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Collections.Generic;
using System.IO;
using Interface.Persistence;

namespace Interface.ServiceInterface
{
    [ServiceContract]
    [DataContractFormat]
    public interface IServiceAndroid
    {
        /// <summary>
        /// 获取班级列表
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "GetClassList", BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        List<ClassInfoAndroid> GetClassList();
        /// <summary>
        /// 获取班级名单
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "GetStudentList/{ClassSysNO}", BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        List<StudentInfoAndroid> GetStudentList(string ClassSysNO);
        [OperationContract]
        [WebGet(UriTemplate = "GetNotification/{ClassSysNO}", BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        List<NotificationAndroid> GetNotification(string ClassSysNO);
        /// <summary>
        /// ResponseNotification is exposed through WebGet and returns void, so a client triggers it
        /// with a plain GET on ResponseNotification/{NotificationSysNO}/{ClassSysNO} and gets an
        /// empty body back.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "ResponseNotification/{NotificationSysNO}/{ClassSysNO}", BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        void ResponseNotification(string NotificationSysNO, string ClassSysNO);
        [OperationContract]
        [WebGet(UriTemplate = "GetMedicineInfo/{ClassSysNO}", BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        List<MedicineInfoAndroid> GetMedicineInfo(string ClassSysNO);
        /// <summary>
        /// With no ResponseFormat set, these Stream results are sent as raw bytes; the route for
        /// relatives is RelativePhoto, while the method is named GeRelativePhoto.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "StudentPhoto/{StudentSysNO}")]
        Stream GetStudentPhoto(string StudentSysNO);
        [OperationContract]
        [WebGet(UriTemplate = "RelativePhoto/{RelativeSysNO}")]
        Stream GeRelativePhoto(string RelativeSysNO);
        /// <summary>
        /// TestString shares its route name with the other services' test endpoints and returns
        /// JSON.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "TestString", BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        string TestString();
    }
}
