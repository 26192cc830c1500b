namespace DALDEFEN.ClientBiz.Attendance
{
    public class TypeAConfig
    {
        /// <summary>
        /// 默认构造函数.
        /// </summary>
        public TypeAConfig()
        {
            // Every default is numeric text, and nothing here checks values set later, so a
            // non-numeric one only shows up where it is parsed.
            notice_stay_time = "20";
            swip_stay_time = "10";
            cook_stay_time = "30";
            image_change_time = "3";
            page_change_time = "30";
            font_size = "30";
            // Held as the text "true" rather than a bool, so readers must parse or compare the
            // string.
            upload_to_cloud = "true";
        }
        /// <summary>
        /// 通知公告停留时间.
        /// </summary>
        public string notice_stay_time { get; set; }

        /// <summary>
        /// 刷卡停留时间.
        /// </summary>
        public string swip_stay_time { get; set; }

        /// <summary>
        /// 食谱停留时间.
        /// </summary>
        public string cook_stay_time { get; set; }

        /// <summary>
        /// 图片切换时间.
        /// </summary>
        public string image_change_time { get; set; }

        /// <summary>
        /// 页面切换时间.
        /// </summary>
        public string page_change_time { get; set; }

        /// <summary>
        /// 页面文字大小.
        /// </summary>
        public string font_size { get; set; }

        /// <summary>
        /// 是否上传到云平台.
        /// </summary>
        public string upload_to_cloud { get; set; }
    }
}
