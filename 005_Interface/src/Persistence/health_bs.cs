using System.Security.Cryptography.X509Certificates;


using Newtonsoft.Json;

using System.Security.Cryptography;



namespace Interface.Persistence

{
    /// <summary>
    /// 体检表(cloud_health_reports)
    /// </summary>
    public class HealthExam : jsonBase

    {
        /// <summary>
        /// 体检ID
        /// </summary>
        public long id { get; set; }

        /// <summary>
        /// 体检名称
        /// </summary>
        public string record_name { get; set; }

        /// <summary>
        /// 体检日期
        /// </summary>
        public long recorded_at { get; set; }

        /// <summary>
        /// 学生ID
        /// </summary>
        public long student_id { get; set; }

        /// <summary>
        /// 身高(cm)
        /// </summary>
        public string basic_height { get; set; }

        /// <summary>
        /// 体重(kg)
        /// </summary>
        public string basic_weight { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string memo { get; set; }

        /// <summary>
        /// 五官检查
        /// </summary>
        public Health_Head head { get; set; }

        /// <summary>
        /// 外科检查
        /// </summary>
        public Health_Surgery surgery { get; set; }

        /// <summary>
        /// 内科检查
        /// </summary>
        public Health_Medicine medicine { get; set; }

        /// <summary>
        /// 其他检查
        /// </summary>
        public Health_Other other { get; set; }
    }

    /// <summary>
    /// 五官检查
    /// </summary>
    public class Health_Head : jsonBase

    {
        /// <summary>
        /// 视力(左眼)
        /// </summary>
        public string head_eye_left { get; set; }

        /// <summary>
        /// 视力(右眼)
        /// </summary>
        public string head_eye_right { get; set; }

        /// <summary>
        /// 沙眼
        /// </summary>
        public string head_eye_trachoma { get; set; }

        /// <summary>
        /// 结膜炎
        /// </summary>
        public string head_eye_conjunctivitis { get; set; }

        /// <summary>
        /// 听力(左耳)
        /// </summary>
        public string head_ear_leftear { get; set; }

        /// <summary>
        /// 听力(右耳)
        /// </summary>
        public string head_ear_rightear { get; set; }

        /// <summary>
        /// 龋齿
        /// </summary>
        public string head_tooth_qty { get; set; }

        /// <summary>
        /// 龋齿数
        /// </summary>
        public string head_tooth_caries { get; set; }

        /// <summary>
        /// 牙周炎
        /// </summary>
        public string head_tooth_periodontal { get; set; }
    }

    /// <summary>
    /// 外科检查
    /// </summary>
    public class Health_Surgery : jsonBase

    {
        /// <summary>
        /// 头围(cm)
        /// </summary>
        public string surgery_headcircumference { get; set; }

        /// <summary>
        /// 胸围(cm)
        /// </summary>
        public string surgery_chestcircumference { get; set; }

        /// <summary>
        /// 四肢
        /// </summary>
        public string surgery_limbs { get; set; }

        /// <summary>
        /// 脊柱
        /// </summary>
        public string surgery_spine { get; set; }

        /// <summary>
        /// 皮肤
        /// </summary>
        public string surgery_skin { get; set; }

        /// <summary>
        /// 淋巴结
        /// </summary>
        public string surgery_lymphaden { get; set; }
    }

    /// <summary>
    /// 内科检查
    /// </summary>
    public class Health_Medicine : jsonBase

    {
        /// <summary>
        /// 扁桃体(左)
        /// </summary>
        public string medicine_lefttonsil { get; set; }

        /// <summary>
        /// 扁桃体(右)
        /// </summary>
        public string medicine_righttonsil { get; set; }

        /// <summary>
        /// 血压(mmHg)
        /// </summary>
        public string medicine_bloodpressure { get; set; }

        /// <summary>
        /// 血型ID
        /// </summary>
        public string medicine_bloodtypesysno { get; set; }

        /// <summary>
        /// 血型名称
        /// </summary>
        public string medicine_bloodtypename { get; set; }

        /// <summary>
        /// 血红蛋白(g/L)
        /// </summary>
        public string medicine_hemoglobin { get; set; }

        /// <summary>
        /// 心脏
        /// </summary>
        public string medicine_heart { get; set; }

        /// <summary>
        /// 肝脏
        /// </summary>
        public string medicine_liver { get; set; }

        /// <summary>
        /// 脾脏
        /// </summary>
        public string medicine_spleen { get; set; }

        /// <summary>
        /// 肺
        /// </summary>
        public string medicine_lung { get; set; }
    }
}
