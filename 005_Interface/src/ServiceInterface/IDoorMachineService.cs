/*
 * Defines a WCF contract for reading class, student, notification and medicine data as DataTable
 * or DataSet results, keyed by system numbers passed as strings, and for recording that a class
 * confirmed a notification.
 */
using System.Data;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace Interface.ServiceInterface
{
    [ServiceContract]
    public interface IDoorMachineService
    {
        /// <summary>
        /// 检查服务器和数据库是否可访问
        /// </summary>
        [OperationContract]
        string CheckServerAndDatabaseAvailable();
        /// <summary>
        /// 测试字符串
        /// </summary>
        [OperationContract]
        string TestString();
        /// <summary>
        /// 获取班级列表
        /// </summary>
        [OperationContract]
        DataTable GetClassInfo();
        /// <summary>
        /// 获取班级名单
        /// </summary>
        [OperationContract]
        DataTable GetStudentListByClass(string ClassSysNO);
        /// <summary>
        /// GetStudentDetailInfo returns a DataSet rather than a DataTable, so one student's details
        /// can come back as several tables. InsertNotificationConfirmation returns nothing but is
        /// still request-reply.
        /// </summary>
        [OperationContract]
        DataSet GetStudentDetailInfo(string StudentSysNO);
        [OperationContract]
        DataTable GetNotificationByClass(string ClassSysNO);
        [OperationContract]
        void InsertNotificationConfirmation(string NotificationSysNO, string ClassSysNO);
        [OperationContract]
        DataTable GetMedicineList(string ClassSysNO);
    }
}
