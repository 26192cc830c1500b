// Stand-in for the remote VELLENO SQL service that the legacy client reaches over net.tcp on port 8102
// (WCFSqlHelperService, WCFSystemService, WCFMobileMessageService; see 002 WCFClientImplementation).
// There is no database behind it: every statement it is sent is kept (Statements, and appended to the
// log file) and answered with empty tables or neutral values, so the code that builds the statements
// runs and the statements can be read back.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.ServiceModel;
using System.Threading;
using VELLENO.Interfaces.Persistence;
using VELLENO.Interfaces.ServiceInterface;

namespace SqlServer
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class SqlService : ISqlHelperService, ISystemService, IMobileMessageService
    {
        public static readonly List<string> Statements = new List<string>();
        public static readonly string LogFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SqlServer.log");
        private static ServiceHost host;

        static void Main()
        {
            Start(ConfigurationManager.AppSettings["ServerIP"] ?? "127.0.0.1");
            Console.WriteLine("SQL stand-in listening on " + host.BaseAddresses[0] + ", log: " + LogFile);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Opens net.tcp://{ip}:8102/ with the three services under the names the client uses.
        /// </summary>
        public static void Start(string ip)
        {
            host = new ServiceHost(new SqlService(), new Uri("net.tcp://" + ip + ":8102/"));
            NetTcpBinding binding = new NetTcpBinding(SecurityMode.None);
            binding.MaxReceivedMessageSize = int.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            host.AddServiceEndpoint(typeof(ISqlHelperService), binding, "WCFSqlHelperService");
            host.AddServiceEndpoint(typeof(ISystemService), binding, "WCFSystemService");
            host.AddServiceEndpoint(typeof(IMobileMessageService), binding, "WCFMobileMessageService");
            host.Open();
        }

        public static void Stop()
        {
            host.Close();
            host = null;
        }

        private static void Keep(string entry)
        {
            lock (Statements)
            {
                Statements.Add(entry);
                File.AppendAllText(LogFile, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + Environment.NewLine + entry + Environment.NewLine + Environment.NewLine);
            }
        }

        private static DataTable EmptyTable()
        {
            // Mono cannot read back a table sent without any column, so the empty table has one.
            DataTable dt = new DataTable("Table");
            dt.Columns.Add("Column1", typeof(string));
            return dt;
        }

        public DataSet ExecuteDataSet(string ConnectString, string sqlCommand)
        {
            return ExecuteDataSet(sqlCommand);
        }

        public DataSet ExecuteDataSet(string sqlCommand)
        {
            Keep(sqlCommand);
            DataSet ds = new DataSet();
            ds.Tables.Add(EmptyTable());
            return ds;
        }

        public DataTable ExecuteDatatable(string ConnectString, string sqlCommand)
        {
            return ExecuteDatatable(sqlCommand);
        }

        public DataTable ExecuteDatatable(string sqlCommand)
        {
            Keep(sqlCommand);
            return EmptyTable();
        }

        public void ExecuteNonQuery(string ConnectString, string sqlCommand)
        {
            Keep(sqlCommand);
        }

        public void ExecuteNonQuery(string sqlCommand)
        {
            Keep(sqlCommand);
        }

        public void TransactionExecute(string cmd)
        {
            Keep(cmd);
        }

        public string TestString()
        {
            return "test123";
        }

        /// <summary>
        /// Content of the named file next to the stand-in (its own log is SqlServer.log), empty when absent.
        /// </summary>
        public string GetLogContent(string FileName)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.GetFileName(FileName));
            return File.Exists(path) ? File.ReadAllText(path) : string.Empty;
        }

        // No SMS account behind the stand-in: the balance is 0 and nothing is sent.
        public int GetAvailableQTY()
        {
            return 0;
        }

        public bool SendSingle(string MobilePhone, string Content)
        {
            Keep("SendSingle " + MobilePhone + ": " + Content);
            return false;
        }

        public bool SendBatch(string MobilePhone, string Content)
        {
            Keep("SendBatch " + MobilePhone + ": " + Content);
            return false;
        }

        public MobileMessageSetting GetMessageSetting()
        {
            return new MobileMessageSetting();
        }

        public void ResetMessageSetting()
        {
            Keep("ResetMessageSetting");
        }
    }
}
