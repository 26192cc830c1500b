/*
 * Declares, in the nested OldEntity namespace, a record of one relative of a student: names, sex,
 * identity number, relationship label, phones, company, photos, memo and several status flags.
 * Every field is a string, including the numeric flags, and each property only reads or writes its
 * backing field.
 */
namespace Interface.Persistence
{
namespace OldEntity
{
    //关系，包括亲属对任意学生的关系+自然关系（父母没有离异）
    
    public class Relative
    {
        //@SysNO - 流水号，数据库生产的唯一代号，本字段不需要传入接口
        private string _SysNO;
        //@Name - 完整姓名
        private string _Name;
        //@Displayname - 昵称
        private string _DisplayName;
        //@Sex - 亲属性别
        private string _Sex;
        //@ID - 亲属身份证号
        private string _ID;
        //@RelationShip - 亲属与上传学生之间的关系（与学生关联关系表中的关系递进）
        private string _RelationShip;
        //@MobilePhone - 手机号码
        private string _MobilePhone;         
        //@TelePhone - 家庭电话
        private string _TelePhone;
        //@Company - 所属单位
        private string _Company;                
        //@Picture - 亲属的照片
        private string _Picture;
        //@Memo - 备注
        private string _Memo;
        //@Status -亲属状态，默认为0
        private string _Status;
        //@SMValid - 是否可以发短信（0-无效 1-有效）
        private string _SMValid;                
        //@HasRelation - 是否与学生有亲属关系（0-无 1-有），本字段应与实际相符，应填写1
        private string _HasRelation;
        //@SGIDPicture -亲属身份证的照片
        private string _SGIDPicture;
        //@CocobabyStatus		家长端账号状态		0：未开通，1：已开通，2：已关闭
        private string _CocobabyStatus;

        /// <summary>
        /// No constructor sets any field, so every property of a new Relative is null until
        /// assigned. That includes Status, SMValid and HasRelation, whose documented values are
        /// digits, and no property validates or trims what it stores.
        /// </summary>
        public string SysNO
        {
            get { return _SysNO; }
            set { _SysNO = value; }
        }
        public string Name{
            get { return _Name; }
            set { _Name = value; }
        }
        public string DisplayName{
            get { return _DisplayName; }
            set { _DisplayName = value; }
        }
        public string Sex{
            get { return _Sex; }
            set { _Sex = value; }
        }
        /// <summary>
        /// ID holds the identity number as text and is separate from SysNO, the database serial
        /// number.
        /// </summary>
        public string ID{
            get { return _ID; }
            set { _ID = value; }
        }
        public string RelationShip{
            get { return _RelationShip; }
            set { _RelationShip = value; }
        }
        public string MobilePhone{
            get { return _MobilePhone; }
            set { _MobilePhone = value; }
        }
        public string TelePhone{
            get { return _TelePhone; }
            set { _TelePhone = value; }
        }
        public string Company{
            get { return _Company; }
            set { _Company = value; }
        }
        public string Picture{
            get { return _Picture; }
            set { _Picture = value; }
        }
        public string Memo{
            get { return _Memo; }
            set { _Memo = value; }
        }
        public string Status{
            get { return _Status; }
            set { _Status = value; }
        }
        public string SMValid{
            get { return _SMValid; }
            set { _SMValid = value; }
        }
        public string HasRelation{
            get { return _HasRelation; }
            set { _HasRelation = value; }
        }
        public string SGIDPicture{
            get { return _SGIDPicture; }
            set { _SGIDPicture = value; }
        }
        /// <summary>
        /// CocobabyStatus is the only three-state flag. Like the two-state ones it is text, so
        /// compare it against "0", "1" and "2", not against numbers.
        /// </summary>
        public string CocobabyStatus{
            get { return _CocobabyStatus; }
            set { _CocobabyStatus = value; }
        }
    }
}
}
