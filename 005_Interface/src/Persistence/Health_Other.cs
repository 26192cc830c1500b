/*
 * Holds a set of health-check answers, one string per item, on a jsonBase subtype. Nine items
 * share the other_rickets_ prefix, the rest stand alone, and the list ends with a catch-all,
 * other_others. Each public property wraps one private field whose name ends in _field, with no
 * checks or conversion in between.
 */
namespace Interface.Persistence
{
    /// <summary>
    /// There is no constructor, so unlike ImmuneDose nothing is added to the inherited IgnoreList
    /// and no property gets a default; every value is null until set.
    /// </summary>
    public class Health_Other : jsonBase
    {
        /// <summary>
        /// These nine fields form the rickets group. The grouping exists only in the name prefix,
        /// with no nested object, so a caller reading the group must read each property on its own.
        /// </summary>
        private string other_rickets_chongmen_field;
        private string other_rickets_fangtou_field;
        private string other_rickets_pingpongtou_field;
        private string other_rickets_zhentu_field;
        private string other_rickets_jixiong_field;
        private string other_rickets_lechuanzhu_field;
        private string other_rickets_haoshigou_field;
        private string other_rickets_yijingduohan_field;
        private string other_rickets_xo_field;
        /// <summary>
        /// From here on, the items have no subgroup prefix beyond other_.
        /// </summary>
        private string other_infantileparalysis_field;
        private string other_ascarid_field;
        private string other_skins_field;
        private string other_deformity_field;
        private string other_psychosis_field;
        private string other_hernia_field;
        /// <summary>
        /// other_others is the last item and, like the rest, is just text, so any free-form note
        /// placed here is stored as given.
        /// </summary>
        private string other_others_field;
        /// <summary>
        /// Because every value is a string, the meaning of an item's answer, including an empty
        /// one, is decided by the text the caller writes, not by a type here.
        /// </summary>
        public string other_rickets_chongmen
        {
            get{ return other_rickets_chongmen_field; }
            set{ other_rickets_chongmen_field = value; }
        }
        public string other_rickets_fangtou
        {
            get{ return other_rickets_fangtou_field; }
            set{ other_rickets_fangtou_field = value; }
        }
        public string other_rickets_pingpongtou
        {
            get{ return other_rickets_pingpongtou_field; }
            set{ other_rickets_pingpongtou_field = value; }
        }
        public string other_rickets_zhentu
        {
            get{ return other_rickets_zhentu_field; }
            set{ other_rickets_zhentu_field = value; }
        }
        public string other_rickets_jixiong
        {
            get{ return other_rickets_jixiong_field; }
            set{ other_rickets_jixiong_field = value; }
        }
        public string other_rickets_lechuanzhu
        {
            get{ return other_rickets_lechuanzhu_field; }
            set{ other_rickets_lechuanzhu_field = value; }
        }
        public string other_rickets_haoshigou
        {
            get{ return other_rickets_haoshigou_field; }
            set{ other_rickets_haoshigou_field = value; }
        }
        public string other_rickets_yijingduohan
        {
            get{ return other_rickets_yijingduohan_field; }
            set{ other_rickets_yijingduohan_field = value; }
        }
        public string other_rickets_xo
        {
            get{ return other_rickets_xo_field; }
            set{ other_rickets_xo_field = value; }
        }
        public string other_infantileparalysis
        {
            get{ return other_infantileparalysis_field; }
            set{ other_infantileparalysis_field = value; }
        }
        public string other_ascarid
        {
            get{ return other_ascarid_field; }
            set{ other_ascarid_field = value; }
        }
        public string other_skins
        {
            get{ return other_skins_field; }
            set{ other_skins_field = value; }
        }
        public string other_deformity
        {
            get{ return other_deformity_field; }
            set{ other_deformity_field = value; }
        }
        public string other_psychosis
        {
            get{ return other_psychosis_field; }
            set{ other_psychosis_field = value; }
        }
        public string other_hernia
        {
            get{ return other_hernia_field; }
            set{ other_hernia_field = value; }
        }
        public string other_others
        {
            get{ return other_others_field; }
            set{ other_others_field = value; }
        }
    }
}
