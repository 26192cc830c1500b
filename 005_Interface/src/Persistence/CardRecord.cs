/*
 * Carries one card-reading record from a device: which machine, channel and serial number produced
 * it, the card and user numbers, the record time, a memo and a picture reference, all held as
 * strings. The constructor starts every string at empty rather than null. Setting MachineType also
 * rewrites CreateUserSysNO, so the two stay linked.
 */
using static Interface.Persistence.AppEnum;

namespace Interface.Persistence
{
    public class CardRecord
    {
        /// <summary>
        /// Assigning MachineType through its property is what gives CreateUserSysNO its first
        /// value; it is the only string member not set to string.Empty directly.
        /// </summary>
        public CardRecord()
        {
            MachineType = MachineType.None;
            MachineIP = string.Empty;
            MachineName = string.Empty;
            MachineChannel = string.Empty;
            SysNO = string.Empty;
            CardNumber = string.Empty;
            EnrollNumber = string.Empty;
            RecordTime = string.Empty;
            Memo = string.Empty;
            RealTimePicture = string.Empty;
        }

        #region  定义属性变量

        /// <summary>
        /// 设备类型
        /// </summary>
        private MachineType _MachineType;
        /// <summary>
        /// 设备类型
        /// </summary>
        public MachineType MachineType
        {
            get { return _MachineType; }
            // Copies the enum's underlying integer as text into CreateUserSysNO, so a type whose
            // value is 3 yields "3". Any value set on CreateUserSysNO earlier is overwritten each
            // time MachineType is assigned, so set CreateUserSysNO after MachineType if it must
            // differ.
            set { _MachineType = value; CreateUserSysNO = ((int)value).ToString(); }
        }

        /// <summary>
        /// 设备地址
        /// </summary>
        private string _MachineIP;
        /// <summary>
        /// 设备地址
        /// </summary>
        public string MachineIP
        {
            get { return _MachineIP; }
            set { _MachineIP = value; }
        }
        /// <summary>
        /// 设备名称
        /// </summary>
        private string _MachineName;
        /// <summary>
        /// 设备名称
        /// </summary>
        public string MachineName
        {
            get { return _MachineName; }
            set { _MachineName = value; }
        }
        /// <summary>
        /// 通道号
        /// </summary>
        private string _MachineChannel;
        /// <summary>
        /// 通道号
        /// </summary>
        public string MachineChannel
        {
            get { return _MachineChannel; }
            set { _MachineChannel = value; }
        }
        /// <summary>
        /// 系列号
        /// </summary>
        private string _SysNO;
        /// <summary>
        /// 系列号
        /// </summary>
        public string SysNO
        {
            get { return _SysNO; }
            set { _SysNO = value; }
        }
        /// <summary>
        /// 卡号
        /// </summary>
        private string _CardNumber;
        /// <summary>
        /// 卡号
        /// </summary>
        public string CardNumber
        {
            get { return _CardNumber; }
            set { _CardNumber = value; }
        }
        /// <summary>
        /// 用户号
        /// </summary>
        private string _EnrollNumber;
        /// <summary>
        /// 用户号
        /// </summary>
        public string EnrollNumber
        {
            get { return _EnrollNumber; }
            set { _EnrollNumber = value; }
        }
        /// <summary>
        /// 记录时间
        /// </summary>
        private string _RecordTime;
        /// <summary>
        /// 记录时间
        /// </summary>
        public string RecordTime
        {
            // The record time is kept as text rather than a DateTime; nothing here parses or
            // checks it, so any format the caller supplies is stored as is.
            get { return _RecordTime; }
            set { _RecordTime = value; }
        }

        private string _CreateUserSysNO;

        /// <summary>
        /// Has a public setter of its own, but the MachineType setter writes it too, so its value
        /// depends on which of the two was assigned last.
        /// </summary>
        public string CreateUserSysNO
        {
            get { return _CreateUserSysNO; }
            set { _CreateUserSysNO = value; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        private string _Memo;
        /// <summary>
        /// 备注
        /// </summary>
        public string Memo
        {
            get { return _Memo; }
            set { _Memo = value; }
        }
        /// <summary>
        /// 实时抓拍图像
        /// </summary>
        private string _RealTimePicture;
        /// <summary>
        /// 实时抓拍图像
        /// </summary>
        public string RealTimePicture
        {
            // Starts empty and holds only the text given to it; the class does not read or check
            // it.
            get { return _RealTimePicture; }
            set { _RealTimePicture = value; }
        }

        #endregion
    }
}
