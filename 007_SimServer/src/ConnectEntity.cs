/*
 * Holds a server address, a user id and a password as plain strings.
 */
namespace SimServer
{
    /// <summary>
    /// 连接门口机时发送的服务器地址与登录信息（JSON）
    /// </summary>
    public class ConnectEntity
    {
        public string server_ip { get; set; }
        public string user_id { get; set; }
        public string password { get; set; }
    }
}
