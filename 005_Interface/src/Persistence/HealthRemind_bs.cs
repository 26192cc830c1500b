using System.Collections.Generic;










using System.Security.Cryptography.X509Certificates;


using Newtonsoft.Json;

using System.Security.Cryptography;



namespace Interface.Persistence

{
    /**
     * 就诊提醒
     */
    public class HealthRemind_bs : jsonBase

    {
        /// <summary>
        /// 提醒id
        /// </summary>
        public long id { get; set; }

        /// <summary>
        /// 学生id
        /// </summary>
        public long student_id { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        public string title { get; set; }

        /// <summary>
        /// 内容
        /// </summary>
        public string content { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        public long updated_at { get; set; }

        /// <summary>
        /// 校园卡列表
        /// </summary>
        public List<ClockIno> clocks { get; set; }
    }

    /// <summary>
    /// 校园卡列表
    /// </summary>
    public class ClockIno : jsonBase
    {
        /// <summary>
        /// 校园卡号
        /// </summary>
        public long clock { get; set; }
    }
}
