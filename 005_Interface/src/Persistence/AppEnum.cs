/*
 * Groups the application's enumerations as nested types of one class: machine kinds, the kinship
 * detail display mode, broadcast and door-window kinds, medicine menu levels, voice modes, error
 * codes for several door devices, data transfer states, upload categories, entry/exit direction
 * and card type. Most members carry a System.ComponentModel.Description attribute with a Chinese
 * label that reflection can read, so one value serves as both the stored number and the display
 * text. Several enums start at 1, so a field left at its default of 0 holds no named member.
 */
namespace Interface.Persistence{
    /// <summary>
    /// Acts only as a scope: it declares no fields or methods, so an instance carries no data, and
    /// the enums are reached as AppEnum.MachineType and so on.
    /// </summary>
    public class AppEnum
    {
        public AppEnum() { }

        /**
         * 机器类型
         * **/
        public enum MachineType
        {
            /// <summary>
            /// None is the only MachineType member without a Description. As 0, it is also the
            /// value an unassigned MachineType field holds, so a label lookup for it finds no
            /// attribute.
            /// </summary>
            None=0,
            [System.ComponentModel.Description("L型打卡机")]
            CardMachine = 1,
            [System.ComponentModel.Description("G型门口机")]
            DoorMachine = 2,
            [System.ComponentModel.Description("门闸系统")]
            StrobeDoor = 3, //公交的门
            [System.ComponentModel.Description("B型门口机")]
            NewDoorMachine = 4,
            [System.ComponentModel.Description("AGN型门口机")]
            AGNDoorMachine=5,
            [System.ComponentModel.Description("T型门口机")]
            TDoorMachine=6,
            [System.ComponentModel.Description("AG型门口机")]
            Type_A_Machine=7,
            [System.ComponentModel.Description("人脸识别机")]
            FaceMachine = 8,
            [System.ComponentModel.Description("XG门口机")]
            XG=9,
            /// <summary>
            /// Values 10 and 11 are not device models: they are labeled manual sign-in and school
            /// bus card swipe. Because they share this numbering, one MachineType field can also
            /// mark a manual or bus record.
            /// </summary>
            [System.ComponentModel.Description("手工签卡")]
            HandCheck=10,
            [System.ComponentModel.Description("校车刷卡")]
            StudentBusCard=11
        }
        /**
         * 亲属查询-细节数据显示
         * **/
        public enum DetailDisplayMode{
            [System.ComponentModel.Description("Only打卡者")]
            OnlyCardUser=1,
            [System.ComponentModel.Description("打卡者和学生")]
            CardUserWithChild=2,
            [System.ComponentModel.Description("所有亲属和学生")]
            AllRelatives=3
        }
        /**
         * 刷卡下发信息的类型
         * */
        public enum BroadcastType
        {
            [System.ComponentModel.Description("刷卡信息")]
            CardEvent = 1,
            [System.ComponentModel.Description("其他信息")]
            OtherInfo = 2
        }

        /// <summary>
        /// Values 1 to 8 label the door machine's windows: normal, wrong card, medicine detail,
        /// notify teacher, data link error, fingerprint reader connection error, administrator, and
        /// visitor registration.
        /// </summary>
        public enum DoorMachineShowFormType
        {
            [System.ComponentModel.Description("普通窗口")]
            Normal = 1,
            [System.ComponentModel.Description("错卡窗口")]
            Warn = 2,
            [System.ComponentModel.Description("吃药明细")]
            MedicineDetail = 3,
            [System.ComponentModel.Description("通知教师")]
            InformTeacher = 4,
            [System.ComponentModel.Description("数据链路错误")]
            ServerError = 5,
            [System.ComponentModel.Description("指纹仪连接错误")]
            FingerMachineError = 6,
            [System.ComponentModel.Description("管理员界面")]
            AdminEvent = 7,
            [System.ComponentModel.Description("访客登记")]
            VisotorReg = 8
        }

        public enum MedicineMode
        {
            [System.ComponentModel.Description("吃药一级菜单")]
            MenuRank_1 = 1,
            [System.ComponentModel.Description("吃药二级菜单")]
            MenuRank_2 = 2
        }

        public enum Type_A_VoiceType
        {
            /// <summary>
            /// None is 0 and so is the default; Fix is labeled fixed voice and RealTime live voice.
            /// </summary>
            [System.ComponentModel.Description("无")]
            None = 0,
            [System.ComponentModel.Description("固定语音")]
            Fix = 1,
            [System.ComponentModel.Description("实时语音")]
            RealTime = 2
        }

        /// <summary>
        /// Numbers 1 to 6 mean the same here as in NewDoorErrorType, so a numeric cast between the
        /// two keeps its meaning. LanleDorErrorType agrees with both only up to 5.
        /// </summary>
        public enum Type_A_ErrorType
        {
            [System.ComponentModel.Description("IP地址错误")]
            IPError = 1,
            [System.ComponentModel.Description("无法连接门口机")]
            CantConnect = 2,
            [System.ComponentModel.Description("门口机的服务器地址错误")]
            ServerIPIncorrect = 3,
            [System.ComponentModel.Description("门口机端业务错误")]
            Type_A_ExecuteError = 4,
            [System.ComponentModel.Description("服务器端业务错误")]
            ServerExecuteError = 5,
            [System.ComponentModel.Description("其他错误")]
            OtherError = 6,
        }
        
        public enum NewDoorErrorType
        {
            [System.ComponentModel.Description("IP地址错误")]
            IPError = 1,
            [System.ComponentModel.Description("无法连接门口机")]
            CantConnect = 2,
            [System.ComponentModel.Description("门口机的服务器地址错误")]
            ServerIPIncorrect=3,
            [System.ComponentModel.Description("门口机端业务错误")]
            NewDoorExecuteError=4,
            [System.ComponentModel.Description("服务器端业务错误")]
            ServerExecuteError=5,
            [System.ComponentModel.Description("其他错误")]
            OtherError=6
        }

        public enum StrobeDoorErrorRecordType {
            /// <summary>
            /// Numbering skips 6: NoRegisterData is 7, so casting 6 to this type gives an unnamed
            /// value that Enum.IsDefined rejects.
            /// </summary>
            [System.ComponentModel.Description("门闸清空卡号错误")]
            StrobeClearRegError = 1, //门闸清空卡号失败
            [System.ComponentModel.Description("门闸上传卡号错误")]
            StrobeRegisterError = 2, //门闸上传卡号失败
            [System.ComponentModel.Description("门闸下发完成标志错误")]
            StrobeRegisterOKError = 3, //门闸下发完成标志失败
            [System.ComponentModel.Description("门闸同步时间错误")]
            StrobeSyncTime = 4, //门闸同步时间失败
            [System.ComponentModel.Description("门闸未连接")]
            NotConnected = 5, //门闸还没有连接上
            [System.ComponentModel.Description("卡注册无数据")]
            NoRegisterData = 7 //卡注册无数据

        }

        /// <summary>
        /// None is the value LanleDorResult starts with, meaning neither side has reported an error.
        /// </summary>
        public enum LanleDorErrorHost
        {
            [System.ComponentModel.Description("无")]
            None=0,
            [System.ComponentModel.Description("服务端错误")]
            ServerError = 1,
            [System.ComponentModel.Description("门口端错误")]
            DoorError = 2
        }

        //错误类型-服务端
        public enum LanleDorErrorType{
            /// <summary>
            /// None is what the LanleDorResult constructor sets, so it reads as no error. From 6
            /// upward the labels are sync in use, not yet connected, other error, then a connection
            /// error.
            /// </summary>
            [System.ComponentModel.Description("无")]
            None=0,
            [System.ComponentModel.Description("IP地址错误")]
            IPError=1,
            [System.ComponentModel.Description("无法连接门口机")]
            CantConnect=2,
            [System.ComponentModel.Description("门口机的服务器地址错误")]
            ServerIPIncorrect=3,
            [System.ComponentModel.Description("门口机端业务错误")]
            LanleDorDoorExecuteError=4,
            [System.ComponentModel.Description("服务器端业务错误")]
            ServerExecuteError=5,
            [System.ComponentModel.Description("同步占用")]
            DownloadingIsOn = 6,
            [System.ComponentModel.Description("尚未连接")]
            NotConnect = 7,
            [System.ComponentModel.Description("其他错误")]
            OtherError=8,
            [System.ComponentModel.Description("M200连接错误")]
            LTypeError = 9,
        }

        //数据下发状态
        public enum LanleDorDataStatus
        {
            /// <summary>
            /// ToBeContinued is 0 and so is the default: a status that is never set reads as still
            /// transferring, not as finished or failed.
            /// </summary>
            [System.ComponentModel.Description("传输中")]
            ToBeContinued=0,
            [System.ComponentModel.Description("已完成")]
            Finished=1,
            [System.ComponentModel.Description("服务端错误")]
            ServerError=2
        }

        /**
         * 微可可推送类目
         * **/
        public enum TallenorUploadType
        {
            /// <summary>
            /// None is 0; the other four label real-time upload for parents, real-time upload for
            /// teachers, history upload and wrong-card upload.
            /// </summary>
            [System.ComponentModel.Description("无")]
            None = 0,
            [System.ComponentModel.Description("家长实时上传")]
            Realtime_Parent = 1,
            [System.ComponentModel.Description("教师实时上传")]
            Realtime_Employee = 2,
            [System.ComponentModel.Description("历史上传")]
            History = 3,
            [System.ComponentModel.Description("错卡上传")]
            ErrorCard = 4
        }

        /// <summary>
        /// 刷卡出入类型（notice_type）：1 入园，0 离园
        /// </summary>
        public enum LogonType
        {
            /// <summary>
            /// Work and External share 1, so they are the same value: comparisons cannot tell them
            /// apart, a switch cannot list both as cases, and Enum.ToString on 1 returns only one
            /// of the two names. Internal (0) is labeled leaving the kindergarten and External
            /// entering.
            /// </summary>
            [System.ComponentModel.Description("离园")]
            Internal = 0,
            [System.ComponentModel.Description("入园")]
            External = 1,
            [System.ComponentModel.Description("上班")]
            Work = 1
        }

        public enum Type_A_CardType
        {
            /// <summary>
            /// The only member is 1, so the default 0 names no card type.
            /// </summary>
            [System.ComponentModel.Description("ID卡")]
            IDCard = 1
        }
    }
}
