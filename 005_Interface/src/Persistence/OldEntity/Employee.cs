namespace Interface.Persistence.OldEntity
{
    /// <summary>
    /// 员工
    /// </summary>
    public class Employee
    {
        /// <summary>
        /// 16进制的employeeId
        /// </summary>
        public string SysNO { get; set; }
        /// <summary>
        /// 卡号
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 姓名
        /// </summary>
        public string DisplayName { get; set; }
        /// <summary>
        /// 性别
        /// </summary>
        public string Sex { get; set; }
        /// <summary>
        /// ID,16进制
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 工种
        /// </summary>
        public string GroupName { get; set; }
        /// <summary>
        /// 联系方式
        /// </summary>
        public string MobilePhone { get; set; }
        /// <summary>
        /// 固定电话
        /// </summary>
        public string TelePhone { get; set; }
        /// <summary>
        /// 地址
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// 人员图片
        /// </summary>
        public string Picture { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Memo { get; set; }
        /// <summary>
        /// 是否在职
        /// </summary>
        public string Status { get; set; }
    }
}
