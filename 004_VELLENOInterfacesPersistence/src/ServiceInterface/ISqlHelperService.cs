using System.Data;
using System.ServiceModel;

namespace VELLENO.Interfaces.ServiceInterface
{
    /// <summary>
    /// SQL service of the legacy server (net.tcp .../WCFSqlHelperService). The overloads that take a
    /// connection string carry their own operation names, since WCF names must be unique.
    /// </summary>
    [ServiceContract]
    public interface ISqlHelperService
    {
        [OperationContract(Name = "ExecuteDataSetWithConnectString")]
        DataSet ExecuteDataSet(string ConnectString, string sqlCommand);

        [OperationContract]
        DataSet ExecuteDataSet(string sqlCommand);

        [OperationContract(Name = "ExecuteDatatableWithConnectString")]
        DataTable ExecuteDatatable(string ConnectString, string sqlCommand);

        [OperationContract]
        DataTable ExecuteDatatable(string sqlCommand);

        [OperationContract(Name = "ExecuteNonQueryWithConnectString")]
        void ExecuteNonQuery(string ConnectString, string sqlCommand);

        [OperationContract]
        void ExecuteNonQuery(string sqlCommand);

        [OperationContract]
        string TestString();

        [OperationContract]
        void TransactionExecute(string cmd);
    }
}
