/*
 * Builds ErrorRecord objects for failures of four device kinds: strobe doors, Type_A machines, new
 * door machines and LanleDor doors. Each record has a fixed title for its device kind and a
 * multi-line Chinese message. Every builder follows the same path. It writes a header with the
 * device's name, IP and port, which is skipped or replaced when the device is null where that case
 * is handled. It then adds one coded line chosen by a switch on the error enum, and a trailing
 * newline. Type_A and new door machines share codes 2001–2005, LanleDor uses 4001–4007, the strobe
 * door uses codes from 1001 to 1010, and unmatched enum values fall to 999.
 */
using System;
using Interface.Persistence;
using System.Net.Sockets;
using VELLENO.Common;

namespace SimServer
{
    public class ErrorOperation
    {
        #region 门闸错误

        /// <summary>
        /// 获取门闸错误
        /// </summary>
        /// <param name="sd"></param>
        /// <param name="ErrorType"></param>
        /// <returns></returns>
        public static ErrorRecord GetStrobeDoorError(hardware sd, AppEnum.StrobeDoorErrorRecordType ErrorType)
        {
            // Starts empty, so when sd is null the content is just the coded line plus a newline,
            // with no device header.
            string ErrString = string.Empty;
            if (sd != null)
            {
                // Header layout shared by all builders: name, then IP and Port on their own lines,
                // then a blank line before the error code.
                ErrString += sd.name + Environment.NewLine + "IP:" + sd.ip + Environment.NewLine + "Port:" + sd.port + Environment.NewLine + Environment.NewLine;
            }
            // Codes do not follow enum order: NoRegisterData prints 1004 although it is listed
            // after 1007 and 1010. Any enum value not listed prints 999, and this builder takes no
            // Message to add detail.
            switch (ErrorType)
            {
                case AppEnum.StrobeDoorErrorRecordType.StrobeClearRegError://清理注册信息
                    ErrString += "错误代码：1001 清理注册信息时出错";
                    break;
                case AppEnum.StrobeDoorErrorRecordType.StrobeRegisterError://注册卡号错误
                    ErrString += "错误代码：1002 注册卡号时出错";
                    break;
                case AppEnum.StrobeDoorErrorRecordType.StrobeRegisterOKError://注册卡号时返回值错误
                    ErrString += "错误代码：1003 注册卡号时返回出错";
                    break;
                case AppEnum.StrobeDoorErrorRecordType.StrobeSyncTime:
                    ErrString += "错误代码：1007 同步时间出错";
                    break;
                case AppEnum.StrobeDoorErrorRecordType.NotConnected:
                    ErrString += "错误代码：1010 未找到可连接的门闸，请检查网络及设置";
                    break;
                case AppEnum.StrobeDoorErrorRecordType.NoRegisterData:
                    ErrString += "错误代码：1004 没有可用数据可以传输";
                    break;
                default:
                    ErrString += "错误代码：999  其他未知错误";
                    break;
            }
            // Every branch, including 999, ends the content with one line break.
            ErrString += Environment.NewLine;
            // Title is fixed per device kind and does not depend on ErrorType; only Content varies
            // with the error.
            return new ErrorRecord()
            {
                Title = "门闸错误",
                Content = ErrString
            };
        }

        #endregion

        #region A类机错误

        /// <summary>
        /// 获取A类机错误
        /// </summary>
        /// <param name="ndm"></param>
        /// <param name="ErrorType"></param>
        /// <param name="Message"></param>
        /// <returns></returns>
        public static ErrorRecord GetType_A_MachineError(Type_A_Machine ndm, AppEnum.Type_A_ErrorType ErrorType, string Message)
        {
            string ErrString = string.Empty;

            // Same header layout as the strobe door message, built from Name, IP and Port, but
            // with no null branch before ndm is read.
            ErrString += ndm.Name + Environment.NewLine + "IP:" + ndm.IP + Environment.NewLine + "Port:" + ndm.Port + Environment.NewLine + Environment.NewLine;
            
            // Example: CantConnect gives the header, a blank line, then the 2002 line. OtherError
            // or any other unlisted value gives the 999 text followed by Message on its own line.
            switch (ErrorType)
            {
                case AppEnum.Type_A_ErrorType.IPError:
                    ErrString += "错误代码：2001 IP地址无法正常解析，请设置正确的IP地址";
                    break;
                case AppEnum.Type_A_ErrorType.CantConnect:
                    ErrString += "错误代码：2002 未找到可用的门口机，请检查网络及设置";
                    break;
                case AppEnum.Type_A_ErrorType.ServerIPIncorrect:
                    ErrString += "错误代码：2003 服务器地址错误，请检查服务器相关设置";
                    break;
                case AppEnum.Type_A_ErrorType.Type_A_ExecuteError:
                    ErrString += "错误代码：2004 门口端数据库及内部错误，请查看门口端日志文件";
                    break;
                case AppEnum.Type_A_ErrorType.ServerExecuteError:
                    ErrString += "错误代码：2005 服务端内部逻辑错误或输入输出错误，请检查防火墙和相关设置";
                    break;
                default:
                    // Message is appended only in this branch, so for a known error type whatever
                    // Message the caller passed is dropped.
                    ErrString += "错误代码：999  其他未知错误" + Environment.NewLine + Message;
                    break;
            }
            ErrString += Environment.NewLine;
            // Shares the 门口端错误 title with the new door and LanleDor builders, so Title alone does
            // not tell these three device kinds apart.
            return new ErrorRecord()
            {
                Title = "门口端错误",
                Content = ErrString
            };
        }
        /// <summary>
        /// 获取A类机错误
        /// </summary>
        /// <param name="ndm"></param>
        /// <param name="ErrorType"></param>
        /// <returns></returns>
        public static ErrorRecord GetType_A_MachineError(Type_A_Machine ndm, AppEnum.Type_A_ErrorType ErrorType)
        {
            // Forwards string.Empty as Message, so a 999 record ends with two line breaks after
            // the code text and carries no detail.
            return GetType_A_MachineError(ndm, ErrorType, string.Empty);
        }

        #endregion

        #region 新门机服务器 错误

        /// <summary>
        /// 获取新门机服务器 错误
        /// </summary>
        /// <param name="ndm"></param>
        /// <param name="ErrorType"></param>
        /// <param name="Message"></param>
        /// <returns></returns>
        public static ErrorRecord GetNewDoorMachineError(NewDoorMachine ndm, AppEnum.NewDoorErrorType ErrorType, string Message)
        {
            string ErrString = string.Empty;

            // Mirrors GetType_A_MachineError field for field. Only the enum type and the
            // NewDoorExecuteError case name differ, and both builders emit the same 2001–2005
            // texts.
            ErrString += ndm.Name + Environment.NewLine + "IP:" + ndm.IP + Environment.NewLine + "Port:" + ndm.Port + Environment.NewLine + Environment.NewLine;
            
            switch (ErrorType)
            {
                case AppEnum.NewDoorErrorType.IPError:
                    ErrString += "错误代码：2001 IP地址无法正常解析，请设置正确的IP地址";
                    break;
                case AppEnum.NewDoorErrorType.CantConnect:
                    ErrString += "错误代码：2002 未找到可用的门口机，请检查网络及设置";
                    break;
                case AppEnum.NewDoorErrorType.ServerIPIncorrect:
                    ErrString += "错误代码：2003 服务器地址错误，请检查服务器相关设置";
                    break;
                case AppEnum.NewDoorErrorType.NewDoorExecuteError:
                    ErrString += "错误代码：2004 门口端数据库及内部错误，请查看门口端日志文件";
                    break;
                case AppEnum.NewDoorErrorType.ServerExecuteError:
                    ErrString += "错误代码：2005 服务端内部逻辑错误或输入输出错误，请检查防火墙和相关设置";
                    break;
                default:
                    // As in the Type_A builder, Message only reaches the content through this
                    // default branch.
                    ErrString += "错误代码：999  其他未知错误" + Environment.NewLine + Message;
                    break;
            }
            ErrString += Environment.NewLine;
            return new ErrorRecord()
            {
                Title = "门口端错误",
                Content = ErrString
            };
        }
        /// <summary>
        /// 获取新门机服务器 错误
        /// </summary>
        /// <param name="ndm"></param>
        /// <param name="ErrorType"></param>
        /// <returns></returns>
        public static ErrorRecord GetNewDoorMachineError(NewDoorMachine ndm, AppEnum.NewDoorErrorType ErrorType)
        {
            // Forwards string.Empty, so an unlisted error type yields the bare 999 text.
            return GetNewDoorMachineError(ndm, ErrorType, string.Empty);
        }
        #endregion

        #region AG新型门错误

        /// <summary>
        /// 获取错误文本
        /// </summary>
        /// <param name="door"></param>
        /// <returns></returns>
        public static ErrorRecord GetLanleDorError(LanleDorDoor door, AppEnum.LanleDorErrorType ErrorType, string Message)
        {
            string ErrString = string.Empty;

            // A null door is accepted and produces a 服务器错误 header in place of name, IP and port.
            if (door != null)
                ErrString += door.Name + Environment.NewLine + "IP:" + door.IP + Environment.NewLine + "Port:" + door.Port + Environment.NewLine + Environment.NewLine;
            else
                ErrString += "服务器错误" + Environment.NewLine + Environment.NewLine;

            switch (ErrorType)
            {
                // None is the one case in this file that returns null instead of a record,
                // discarding the header built above, so callers must null-check the result.
                case AppEnum.LanleDorErrorType.None:
                    return null;
                case AppEnum.LanleDorErrorType.IPError:
                    ErrString += "错误代码：4001 IP地址无法正常解析，请设置正确的IP地址";
                    break;
                case AppEnum.LanleDorErrorType.CantConnect:
                    ErrString += "错误代码：4002 未找到可用的门口机，请检查网络及设置";
                    break;
                case AppEnum.LanleDorErrorType.ServerIPIncorrect:
                    ErrString += "错误代码：4003 服务器地址错误，请检查服务器相关设置";
                    break;
                case AppEnum.LanleDorErrorType.LanleDorDoorExecuteError:
                    ErrString += "错误代码：4004 门口端数据库及内部错误，请查看服务端或门口端日志文件";
                    break;
                case AppEnum.LanleDorErrorType.ServerExecuteError:
                    ErrString += "错误代码：4005 服务端内部逻辑错误或输入输出错误，请检查防火墙和相关设置，请查看服务端日志文件";
                    break;
                // Codes 4006 and 4007 exist only for LanleDor doors and have no counterpart in the
                // Type_A or new door enums.
                case AppEnum.LanleDorErrorType.DownloadingIsOn:
                    ErrString += "错误代码：4006 门口端上传正被其他机器占用中";
                    break;
                case AppEnum.LanleDorErrorType.LTypeError:
                    ErrString += "错误代码：4007 M200连接失败";
                    break;
                default:
                    // Only this builder's 999 text also points to the server log file; Message
                    // follows on its own line.
                    ErrString += "错误代码：999  其他未知错误，请查看服务端日志文件" + Environment.NewLine + Message;
                    break;
            }
            ErrString += Environment.NewLine;
            return new ErrorRecord()
            {
                Title = "门口端错误",
                Content = ErrString
            };
        }
        /// <summary>
        /// 获取错误文本
        /// </summary>
        /// <param name="door"></param>
        /// <returns></returns>
        public static ErrorRecord GetLanleDorError(LanleDorDoor door, AppEnum.LanleDorErrorType ErrorType)
        {
            // Forwards string.Empty, so a 999 record here carries no extra detail line.
            return GetLanleDorError(door, ErrorType, string.Empty);
        }
        #endregion
    }
}
