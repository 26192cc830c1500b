/*
 * Holds the objects sent to windows and devices. These are an empty broadcast base with one
 * subclass, CardEvent, that describes a card swipe with its holder, student, relatives and record;
 * a data-contract notification for Android with ordered members; a relationship and card record
 * pair for real-time check-in; and a class-to-teacher link. The KnownType attribute on the base
 * lets data contract serialization accept a CardEvent where a BoradcastContent is declared.
 */
using System.Collections.Generic;
using Interface.Persistence.OldEntity;
using System.Runtime.Serialization;

namespace Interface.Persistence{
    /// <summary>
    /// 窗口显示的对象
    /// </summary>
    [KnownType(typeof(CardEvent))]
    public class BoradcastContent
    {
        
        /// <summary>
        /// Has no members of its own, so all data lives in subclasses. Any new subclass sent
        /// through a data contract needs its own KnownType attribute on this class.
        /// </summary>
        public BoradcastContent() { }
    }

    public class CardEvent : BoradcastContent
    {
        /// <summary>
        /// 发起卡动作的用户
        /// </summary>
        private User _CardHolder;
        private User _Student;
        private List<User> _RelativeList;
        private CardRecord _CardRecord;
        private string _InGarden;

        /// <summary>
        /// Only RelativeList is created here, so it can be added to at once; CardHolder, Student,
        /// CardRecord and InGarden start null.
        /// </summary>
        public CardEvent(){
            _RelativeList = new List<User>();
        }

        public User CardHolder
        {
            get { return _CardHolder; }
            set { _CardHolder = value; }
        }
        public User Student
        {
            get { return _Student; }
            set { _Student = value; }
        }
        public List<User> RelativeList
        {
            get { return _RelativeList; }
            set { _RelativeList = value; }
        }
        public CardRecord CardRecord
        {
            get { return _CardRecord; }
            set { _CardRecord = value; }
        }
        public string InGarden
        {
            get { return _InGarden; }
            set { _InGarden = value; }
        }
    }

    /// <summary>
    /// 手机推送对象
    /// </summary>
    [DataContract]
    public class NotificationAndroid
    {
        private string _NotificationSysNO;
        private string _ClassSysNO;

        /// <summary>
        /// Order fixes the element sequence in serialized output, from NotificationSysNO first
        /// through ConfirmStatus last.
        /// </summary>
        [DataMember(Order=0)]
        public string NotificationSysNO
        {
            get { return _NotificationSysNO; }
            set { _NotificationSysNO = value; }
        }
        [DataMember(Order = 1)]
        public string ClassSysNO
        {
            get { return _ClassSysNO; }
            set { _ClassSysNO = value; }
        }
        private string _Title;
        [DataMember(Order=2)]
        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }
        private string _Content;
        [DataMember(Order = 3)]
        public string Content
        {
            get { return _Content; }
            set { _Content = value; }
        }
        private string _RecordTime;
        [DataMember(Order = 4)]
        public string RecordTime
        {
            get { return _RecordTime; }
            set { _RecordTime = value; }
        }
        /// <summary>
        /// 确认状态：拉取自动更新状态：0，拉取后In-app点击确认阅读后按钮状态：1
        /// </summary>
        private string _ConfirmStatus;
        [DataMember(Order = 5)]
        public string ConfirmStatus
        {
            get { return _ConfirmStatus; }
            set { _ConfirmStatus = value; }
        }
        private List<string> _ConfirmList;
        /// <summary>
        /// ConfirmList has no DataMember attribute, so inside this DataContract type the serializer
        /// leaves it out and it exists only on the local object.
        /// </summary>
        public List<string> ConfirmList
        {
            get { return _ConfirmList; }
            set { _ConfirmList = value; }
        }
        public NotificationAndroid()
        {
            _ConfirmStatus = "0";//默认是没有确认，ConfirmList-被阅读人姓名列表
            _ConfirmList = new List<string>();
        }
    }
    #region 远程签到
    /// <summary>
    /// 这个是用来保存实时数据的
    /// </summary>
    public class Realtime
    {
        /// <summary>
        /// Realtime does not derive from jsonBase, unlike class_teacher_relationship_bs below, so
        /// it has no IgnoreList.
        /// </summary>
        private Relationship _relationship;
        private CardRecord_bs _record;

        /// <summary>
        /// 亲属自然关系-关系
        /// </summary>
        public Relationship relationship
        {
            get { return _relationship; }
            set { _relationship = value; }
        }
        /// <summary>
        /// 亲属自然关系-记录
        /// </summary>
        public CardRecord_bs record
        {
            get { return _record; }
            set { _record = value; }
        }
    }
    #endregion
    /// <summary>
    /// 班级-教师关联类
    /// </summary>
    public class class_teacher_relationship_bs:jsonBase
    {
        /// <summary>
        /// These are auto-properties with no constructor, so managers stays null until assigned and
        /// the IgnoreList inherited from jsonBase stays empty.
        /// </summary>
        public long id { get; set; }
        public long school_id { get; set; }
        public long class_id { get; set; }

        public string name { get; set; }

        public long updated_at { get; set; }

        public List<long> managers { get; set; }
    }
}
