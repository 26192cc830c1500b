/*
 * Describes one device: its id, name, SN, IP address, port, device type, update time and two
 * camera channel values. Besides these stored properties, it has a public ConnectStatus field that
 * starts false. Every constructed instance adds that field's name to the IgnoreList it inherits
 * from jsonBase.
 */
using Newtonsoft.Json;

namespace Interface.Persistence
{
    public class hardware : jsonBase
    {
        /// <summary>
        /// A public field rather than a property; nothing in this class sets it to true.
        /// </summary>
        public bool ConnectStatus = false;

        public hardware()
        {
            // Runs for every new instance, so each hardware object's IgnoreList holds
            // "ConnectStatus". The string must match the field name exactly, so renaming the field
            // means changing this text too.
            IgnoreList.Add("ConnectStatus");
        }

        long _id;
        string _name;
        string _sn;
        /// <summary>
        /// ip is free text and port is a long with no range check, so a value outside 0-65535 is
        /// stored as given.
        /// </summary>
        string _ip;
        long _port;
        /// <summary>
        /// machine_type and the two channel camera values are plain longs; the numbers they accept
        /// are not set here.
        /// </summary>
        long _machine_type;
        long _updated_at;
        long _channel_1_camera;
        long _channel_2_camera;
        /// <summary>
        /// 设备id
        /// </summary>
        public long id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// 设备名
        /// </summary>
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// 设备SN号
        /// </summary>
        public string sn
        {
            get { return _sn; }
            set { _sn = value; }
        }
        /// <summary>
        /// 设备IP
        /// </summary>
        public string ip
        {
            get { return _ip; }
            set { _ip = value; }
        }
        /// <summary>
        /// 设备端口
        /// </summary>
        public long port
        {
            get { return _port; }
            set { _port = value; }
        }
        /// <summary>
        /// 设备类型
        /// </summary>
        public long machine_type
        {
            get { return _machine_type; }
            set { _machine_type = value; }
        }
        /// <summary>
        /// 设备更新时间
        /// </summary>
        public long updated_at
        {
            get { return _updated_at; }
            set { _updated_at = value; }
        }
        /// <summary>
        /// 通道1摄像头
        /// </summary>
        public long channel_1_camera
        {
            get { return _channel_1_camera; }
            set { _channel_1_camera = value; }
        }
        /// <summary>
        /// 通道2摄像头
        /// </summary>
        public long channel_2_camera
        {
            get { return _channel_2_camera; }
            set { _channel_2_camera = value; }
        }
    }
}
