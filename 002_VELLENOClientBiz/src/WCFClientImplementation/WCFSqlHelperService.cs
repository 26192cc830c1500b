/*
 * Client proxies for three remote services, reached over net.tcp on port 8102 at
 * AppConst.ServerIP. Each class passes a named endpoint configuration and a service-specific
 * address to ClientBase. Every interface method forwards unchanged to Channel, so results and
 * faults come straight from the service.
 */
using System.Data;
using VELLENO.Interfaces;
using System.ServiceModel;
using VELLENO.Interfaces.ServiceInterface;
using VELLENO.Common;

namespace VELLENO.ClientBiz.WCFClientImplementation
{
    class WCFSqlHelperService : ClientBase<ISqlHelperService>, ISqlHelperService
    {
        /// <summary>
        /// These static fields are set once, when the type is first used, so a later change to
        /// AppConst.ServerIP does not affect proxies of this type created afterwards.
        /// </summary>
        static string endpointConfigurationName = "WCFSqlHelperService";
        static string remoteAddress = "net.tcp://" + AppConst.ServerIP + ":8102" + "/WCFSqlHelperService";

        public WCFSqlHelperService()
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        #region ISqlHelperService 成员

        /// <summary>
        /// Overloads taking ConnectString send an explicit connection string; the others send only
        /// the command text.
        /// </summary>
        public DataSet ExecuteDataSet(string ConnectString, string sqlCommand)
        {
            return Channel.ExecuteDataSet(ConnectString, sqlCommand);
        }

        public DataSet ExecuteDataSet(string sqlCommand)
        {
            return Channel.ExecuteDataSet(sqlCommand);
        }

        public DataTable ExecuteDatatable(string ConnectString, string sqlCommand)
        {
            return Channel.ExecuteDatatable(ConnectString, sqlCommand);
        }

        public DataTable ExecuteDatatable(string sqlCommand)
        {
            return Channel.ExecuteDatatable(sqlCommand);
        }

        public void ExecuteNonQuery(string ConnectString, string sqlCommand)
        {
            Channel.ExecuteNonQuery(ConnectString, sqlCommand);
        }

        public void ExecuteNonQuery(string sqlCommand)
        {
            Channel.ExecuteNonQuery(sqlCommand);
        }

        public string TestString()
        {
            return Channel.TestString();
        }

        public void TransactionExecute(string cmd)
        {
            Channel.TransactionExecute(cmd);
        }

        #endregion
    }

    /// <summary>
    /// Same pattern as WCFSqlHelperService, here for the system service's test call and its log
    /// lookup by file name.
    /// </summary>
    class WCFSystemService : ClientBase<ISystemService>, ISystemService
    {
        static string endpointConfigurationName = "WCFSystemService";
        static string remoteAddress = "net.tcp://" + AppConst.ServerIP + ":8102" + "/WCFSystemService";

        public WCFSystemService()
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        #region ISystemService 成员

        public string TestString()
        {
            return Channel.TestString();
        }

        public string GetLogContent(string FileName)
        {
            return Channel.GetLogContent(FileName);
        }

        #endregion
    }

    /// <summary>
    /// Proxy for the mobile message service: the available quantity, single and batch sends, and
    /// reading or resetting its settings.
    /// </summary>
    class WCFMobileMessageService : ClientBase<IMobileMessageService>, IMobileMessageService
    {
        static string endpointConfigurationName = "WCFMobileMessageService";
        static string remoteAddress = "net.tcp://" + AppConst.ServerIP + ":8102" + "/WCFMobileMessageService";

        public WCFMobileMessageService()
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        #region IMobileMessageService 成员

        public int GetAvailableQTY()
        {
            return Channel.GetAvailableQTY();
        }

        public bool SendSingle(string MobilePhone, string Content)
        {
            return Channel.SendSingle(MobilePhone, Content);
        }

        public bool SendBatch(string MobilePhone, string Content)
        {
            return Channel.SendBatch(MobilePhone, Content);
        }

        public Interfaces.Persistence.MobileMessageSetting GetMessageSetting()
        {
            return Channel.GetMessageSetting();
        }

        public void ResetMessageSetting()
        {
            Channel.ResetMessageSetting();
        }

        public string TestString()
        {
            return Channel.TestString();
        }

        #endregion
    }
}
