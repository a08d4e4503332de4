using Hmi.BaseTool.Except;
using Hmi.BaseTool.Log;
using Hmi.Download.Implement.FileHandleImpl;
using Hmi.Download.Interface;
using Hmi.Download.Protocol;
using Hmi.Download.Unit;
using System;
using System.Runtime.CompilerServices;

namespace Hmi.Download.Manage
{
    /// <summary>
    /// Class UpDownLoadVersionManage.
    /// </summary>
    public class UpDownLoadVersionManage
    {
        /// <summary>
        /// Holds the one shared instance; it is created on the first read of Ins and then reused
        /// for every later call.
        /// </summary>
        private static UpDownLoadVersionManage _ins;

        /// <summary>
        /// The locker
        /// </summary>
        public static readonly object locker = new object();

        /// <summary>
        /// Gets the ins.
        /// </summary>
        /// <value>The ins.</value>
        public static UpDownLoadVersionManage Ins
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Both checks test the same field with no lock taken between them, so two threads
                // reading Ins at the same moment can each build an instance and the later write
                // wins.
                if(_ins == null)
                {
                    {
                        if(_ins == null)
                        {
                            // The constructor takes no arguments and the class has no instance
                            // fields, so any instance built here behaves the same as any other.
                            _ins = new UpDownLoadVersionManage();
                        }
                    }
                }
                return _ins;
            }
        }

        #region 接口,API

        /// <summary>
        /// Emulates the download.
        /// </summary>
        /// <param name="conMode">The con mode.</param>
        /// <param name="cmdEnum">The command enum.</param>
        /// <param name="info">The information.</param>
        /// <param name="pwd">The password.</param>
        /// <param name="flag">The flag.</param>
        /// <returns>RecUpDownLoad.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RecUpDownLoad CmdDownload(IConnect conMode, CmdEnum cmdEnum, string info, string pwd, ProtocolVersionsFlag flag = ProtocolVersionsFlag.LocalV2)
        {
            // Every failure, including a missing protocol, is logged, reported and turned into a
            // null result; callers get null and never see the exception.
            try
            {
                // GetProtocol returns null for an unknown flag, which makes this line throw a
                // NullReferenceException and sends control to the catch block.
                RecUpDownLoad result = this.GetProtocol(flag).CmdDownload(conMode, cmdEnum, info, pwd);
                // A result that came back but reports failure is treated like a thrown error, so
                // callers see null rather than a failed result object.
                if(result.evReault == false)
                {
                    throw new Exception("Call 'GetProtocol()' failed");
                }
                return result;
            }
            catch(Exception ex)
            {
                // The log records the full exception text, stack included, before the shared
                // exception handler is told about it.
                HmiLog.Ins.EngineerInfo("UpDownLoadVersionManage 【CmdDownload】 :" + ex.ToString());
                ExceptMessage.Ins.ExceptInfo(ex);
                // 创建自己的返回实体
                return DefFlaseResult();
            }
        }

        /// <summary>
        /// Receives the file down load.
        /// </summary>
        /// <param name="conMode">The con mode.</param>
        /// <param name="sourcePath">The source path.</param>
        /// <param name="targetPath">The target path.</param>
        /// <param name="mode">The mode.</param>
        /// <param name="pwd">The password.</param>
        /// <param name="flag">The flag.</param>
        /// <returns>RecUpDownLoad.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RecUpDownLoad RecFileDownLoad(IConnect conMode, string sourcePath, string targetPath, string mode, string pwd, ProtocolVersionsFlag flag = ProtocolVersionsFlag.LocalV2)
        {
            // Unlike CmdDownload this call is not wrapped, so an unknown flag or a failing handler
            // throws straight to the caller.
            return this.GetProtocol(flag).RecFileDownLoad(conMode, sourcePath, targetPath, mode, pwd);
        }

        /// <summary>
        /// Receives the file upload.
        /// </summary>
        /// <param name="conMode">The con mode.</param>
        /// <param name="targetPath">The target path.</param>
        /// <param name="pwd">The password.</param>
        /// <param name="encryptPwd">The encrypt password.</param>
        /// <param name="flag">The flag.</param>
        /// <returns>RecUpDownLoad.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RecUpDownLoad RecFileUpLoad(IConnect conMode, string targetPath, string pwd, string encryptPwd, ProtocolVersionsFlag flag = ProtocolVersionsFlag.LocalV2)
        {
            // No try block here, so handler errors reach the caller, and an unknown flag raises a
            // NullReferenceException.
            return this.GetProtocol(flag).RecFileUpLoad(conMode, targetPath, pwd, encryptPwd);
        }

        /// <summary>
        /// Receives the dir upload.
        /// </summary>
        /// <param name="conMode">The con mode.</param>
        /// <param name="targetPath">The target path.</param>
        /// <param name="sourcePath">The source path.</param>
        /// <param name="pwd">The password.</param>
        /// <param name="flag">The flag.</param>
        /// <returns>RecUpDownLoad.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RecUpDownLoad RecDirUpLoad(IConnect conMode, string targetPath, string sourcePath, string pwd, ProtocolVersionsFlag flag = ProtocolVersionsFlag.LocalV2)
        {
            // Same as the other transfer calls: no catch block, so an unknown flag raises a
            // NullReferenceException in the caller.
            return this.GetProtocol(flag).RecDirUpLoad(conMode, targetPath, sourcePath, pwd);
        }

        /// <summary>
        /// Encrypts the download.
        /// </summary>
        /// <param name="conMode">The con mode.</param>
        /// <returns>RecUpDownLoad.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RecUpDownLoad EncryptDownload(IConnect conMode)
        {
            // This call always builds a CommonProUnifyV1, whatever protocol the caller uses
            // elsewhere, and that class's EncryptDownload returns null.
            return new CommonProUnifyV1().EncryptDownload(conMode);
        }

        /// <summary>
        /// 【本地V2】内部接口，外部尽量不要调用 encryptProject
        /// </summary>
        /// <param name="streamBuffer">The stream buffer.</param>
        /// <param name="parameter">The parameter.</param>
        /// <returns>System.Int32.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EncryptProject(byte[] streamBuffer, UpDownParameter parameter)
        {
            // This call always uses the V1 encrypt handler (TransPortEncryptHandle), even though CommonProUnifyV2 has a
            // separate V2 handler for the same job.
            return new TransPortEncryptHandle().Encrypt(streamBuffer, parameter.Cipher);
        }

        #endregion 接口,API

        #region 业务方法

        /// <summary>
        /// Defs the flase result.
        /// </summary>
        /// <returns>RecUpDownLoad.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static RecUpDownLoad DefFlaseResult()
        {
            // Callers of CmdDownload must treat null as the failure value; no result object is
            // built for errors.
            return null;
        }

        /// <summary>
        /// Gets the protocol.
        /// </summary>
        /// <param name="flag">The flag.</param>
        /// <returns>IProtocol.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IProtocol GetProtocol(ProtocolVersionsFlag flag)
        {
            // A new protocol object is built on every call, so no state is kept between calls
            // through this manager.
            switch(flag)
            {
                case ProtocolVersionsFlag.LocalV1:
                    return new LocalV1();

                case ProtocolVersionsFlag.LocalV2:
                    return new LocalV2();

                case ProtocolVersionsFlag.EncryptV1:
                    return new CommonProUnifyV1();

                case ProtocolVersionsFlag.EncryptV2:
                    return new CommonProUnifyV2();

                case ProtocolVersionsFlag.RemoteV1:
                    return new RemoteV1();

                default:
                    break;
            }
            // Any flag not listed above yields null, and every caller then dereferences it without
            // a check.
            return null;
        }

        /// <summary>
        /// Cmds the enum to down load cmd context enum.
        /// </summary>
        /// <param name="cmd">The command.</param>
        /// <returns>DownLoadCmdContextEnum.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static LocalV1Unit.DownLoadCmdContextEnum CmdEnumToDownLoadCmdContextEnum(CmdEnum cmd)
        {
            // RuntimeMode and HmiStart both map to WD_START_HMI, so the panel cannot tell the two
            // apart.
            switch(cmd)
            {
                case CmdEnum.HmiStart:
                    return LocalV1Unit.DownLoadCmdContextEnum.WD_START_HMI;

                case CmdEnum.HmiStop:
                    return LocalV1Unit.DownLoadCmdContextEnum.WD_STOP_HMI;

                case CmdEnum.HmiRestart:
                    return LocalV1Unit.DownLoadCmdContextEnum.WD_RESTART_HMI;

                case CmdEnum.RuntimeMode:
                    return LocalV1Unit.DownLoadCmdContextEnum.WD_START_HMI;

                case CmdEnum.SimulatorMode:
                    return LocalV1Unit.DownLoadCmdContextEnum.WD_START_SIM;

                case CmdEnum.VirtualMode:
                    return LocalV1Unit.DownLoadCmdContextEnum.WD_START_ANALOGUE;

                case CmdEnum.WorkStandBy:
                    return LocalV1Unit.DownLoadCmdContextEnum.WD_STOP_SYSTEM;

                case CmdEnum.DiagnoseMode:
                    return LocalV1Unit.DownLoadCmdContextEnum.WD_DIAGNOSE_HMI;

                default:
                    // Any CmdEnum value not listed above throws, so a newly added command needs a
                    // case here too.
                    throw new ArgumentOutOfRangeException("cmd");
            }
        }

        /// <summary>
        /// Cmds the enum to download function codes.
        /// </summary>
        /// <param name="cmd">The command.</param>
        /// <returns>System.Byte.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte CmdEnumToDownloadFunctionCodes(CmdEnum cmd)
        {
            // The mapping must stay the same as CmdEnumToDownLoadCmdContextEnum, and RuntimeMode
            // again shares the code for HmiStart.
            switch(cmd)
            {
                case CmdEnum.HmiRestart:
                    // CmdDefine values are int constants; each must fit in 0 to 255 to be returned
                    // as a byte, or this does not compile.
                    return CmdDefine.WD_RESTART_HMI;

                case CmdEnum.HmiStart:
                    return CmdDefine.WD_START_HMI;

                case CmdEnum.HmiStop:
                    return CmdDefine.WD_STOP_HMI;

                case CmdEnum.SimulatorMode:
                    return CmdDefine.WD_START_SIM;

                case CmdEnum.VirtualMode:
                    return CmdDefine.WD_START_ANALOGUE;

                case CmdEnum.WorkStandBy:
                    return CmdDefine.WD_STOP_SYSTEM;

                case CmdEnum.RuntimeMode:
                    return CmdDefine.WD_START_HMI;

                case CmdEnum.DiagnoseMode:
                    return CmdDefine.WD_DIAGNOSE_HMI;

                default:
                    // error
                    throw new ArgumentOutOfRangeException("cmd");
            }
        }
        #endregion 业务方法
    }
}
