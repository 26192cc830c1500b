namespace SimServer
{
    /// <summary>
    /// 服务端启动：按配置文件 system.serviceModel 承载全部 WCF 服务
    /// </summary>
    public class Server
    {
        public static void StartServer()
        {
            ServiceManager.StartHosting();
        }
    }
}
