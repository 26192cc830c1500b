/*
 * Static facade that forwards each SQL call unchanged to one shared ISqlHelperService, a
 * WCFSqlHelperService created when the type is first used, and returns its result. Each overload
 * pair differs only in whether a connection string is passed on.
 */
using System.Data;
using VELLENO.ClientBiz;
using VELLENO.ClientBiz.WCFClientImplementation;
using VELLENO.Interfaces.ServiceInterface;

namespace VELLENO.ClientBiz
{
    public class SQLHelper
    {
        /// <summary>
        /// The field is created once by the static initializer and is shared by every method and
        /// every caller.
        /// </summary>
        static ISqlHelperService SQLHelperService = new WCFSqlHelperService();

        /// <summary>
        /// 得到查询语句结果（DataSet）
        /// </summary>
        /// <param name="sqlCommand">SQL语句</param>
        public static DataSet ExecuteDataSet(string ConnectString, string sqlCommand)
        {
            DataSet ds = SQLHelperService.ExecuteDataSet(ConnectString, sqlCommand);
            return ds;
        }
        public static DataSet ExecuteDataSet(string sqlCommand)
        {
            DataSet ds = SQLHelperService.ExecuteDataSet(sqlCommand);
            return ds;
        }
        /// <summary>
        /// 得到查询语句结果（DataTable）
        /// </summary>
        /// <param name="sqlCommand">SQL语句</param>
        public static DataTable ExecuteDatatable(string ConnectString,string sqlCommand)
        {
            DataTable dt = SQLHelperService.ExecuteDatatable(ConnectString,sqlCommand);
            return dt;
        }
        public static DataTable ExecuteDatatable(string sqlCommand)
        {
            DataTable dt = SQLHelperService.ExecuteDatatable(sqlCommand);
            return dt;
        }
        public static void ExecuteNonQuery(string ConnectString,string sqlCommand)
        {
            SQLHelperService.ExecuteNonQuery(ConnectString,sqlCommand);
        }

        public static void ExecuteNonQuery(string sqlCommand)
        {
            SQLHelperService.ExecuteNonQuery(sqlCommand);
        }
        /// <summary>
        /// 事务中执行SQL语句
        /// </summary>
        /// <param name="sqlCommand">SQL语句</param>
        public static void TransactionExecute(string sqlCommand)
        {
            // The whole text, which can hold several statements, is passed as one batch;
            // MediaManager.SaveMedia relies on this for its delete-then-insert.
            SQLHelperService.TransactionExecute(sqlCommand);
        }
    }
}
