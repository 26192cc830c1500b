/*
 * Carries one examination record as plain string properties grouped by prefix. Basic holds height
 * and weight; Head covers ears, eyes and teeth; Medicine covers blood, heart, tonsils and organs.
 * Surgery covers circumferences, limbs, lymph nodes, skin and spine, and Other holds the
 * Other_Rickets_* items and further findings. Every value is text, numbers and times included, so
 * whoever fills or reads a record does the parsing. No member checks or converts anything.
 */
namespace VELLENO.Interfaces.Persistence
{
    /// <summary>
    /// One physical examination of a child (PhysicalExaminationManager); the cloud keeps it as HealthExam.
    /// </summary>
    public class PhysicalExamination
    {
        public string Basic_Height { get; set; }
        public string Basic_Weight { get; set; }
        public string Head_Ear_LeftEar { get; set; }
        public string Head_Ear_RightEar { get; set; }
        public string Head_Eye_Conjunctivitis { get; set; }
        public string Head_Eye_LeftEyeSight { get; set; }
        public string Head_Eye_RightEyeSight { get; set; }
        public string Head_Eye_Trachoma { get; set; }
        public string Head_Tooth_Caries { get; set; }
        public string Head_Tooth_Periodontal { get; set; }
        public string Head_Tooth_QTY { get; set; }
        public string Medicine_BloodPressure { get; set; }
        /// <summary>
        /// Blood type comes as both a code (BloodTypeSysNO) and a name, and nothing here keeps the
        /// two in step.
        /// </summary>
        public string Medicine_BloodTypeName { get; set; }
        public string Medicine_BloodTypeSysNO { get; set; }
        public string Medicine_Heart { get; set; }
        public string Medicine_Hemoglobin { get; set; }
        public string Medicine_LeftTonsil { get; set; }
        public string Medicine_Liver { get; set; }
        public string Medicine_Lung { get; set; }
        public string Medicine_RightTonsil { get; set; }
        public string Medicine_Spleen { get; set; }
        public string Memo { get; set; }
        public string Other_Ascarid { get; set; }
        public string Other_Deformity { get; set; }
        public string Other_Hernia { get; set; }
        public string Other_InfantileParalysis { get; set; }
        public string Other_Others { get; set; }
        public string Other_Psychosis { get; set; }
        public string Other_Rickets_ChongMen { get; set; }
        public string Other_Rickets_FangTou { get; set; }
        public string Other_Rickets_HaoShiGou { get; set; }
        public string Other_Rickets_JiXiong { get; set; }
        public string Other_Rickets_LeChuanZhu { get; set; }
        public string Other_Rickets_PingPongTou { get; set; }
        public string Other_Rickets_XO { get; set; }
        public string Other_Rickets_YiJingDuoHan { get; set; }
        public string Other_Rickets_ZhenTu { get; set; }
        public string Other_Skins { get; set; }
        public string RecordName { get; set; }
        /// <summary>
        /// RecordTime is a string, not a DateTime, so its format is whatever the writer used.
        /// </summary>
        public string RecordTime { get; set; }
        /// <summary>
        /// StudentSysNO links the record to its child, while SysNO identifies the record itself.
        /// </summary>
        public string StudentSysNO { get; set; }
        public string Surgery_ChestCircumference { get; set; }
        public string Surgery_HeadCircumference { get; set; }
        public string Surgery_Limbs { get; set; }
        public string Surgery_Lymphaden { get; set; }
        public string Surgery_Skin { get; set; }
        public string Surgery_Spine { get; set; }
        public string SysNO { get; set; }
    }
}
