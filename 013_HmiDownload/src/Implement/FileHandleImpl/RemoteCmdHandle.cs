/*
 * Sends one command to the panel over a remote download link and reads back its text answer.
 * DoHandler reports success only when SentCmd returns the ConnectSuccess code. SentCmd picks a
 * function code from paramater.Cmd and sends paramater.Info as the ASCII payload of a frame built
 * with the link's own client. It then overwrites paramater.Info with the reply payload, so the
 * same field is input before the call and output after it.
 */
using Hmi.Download.Interface;
using Hmi.Download.Unit;
using System.Runtime.CompilerServices;
using static Hmi.Download.Unit.RemoteV1Unit;
using Hmi.Link.Units;
using Hmi.Link.RemoteDownload.Messages;
using Hmi.Link.RemoteDownload;
using Hmi.Link.Units.Extensions;
using Hmi.Link.Units.Exceptions;
using Hmi.Download.Implement.ConnectImpl;
using Hmi.Download.Manage;

namespace Hmi.Download.Implement.FileHandleImpl
{
	public class RemoteCmdHandle : IFileHandle
	{
		private HmiLinkMBAP sendHead;

		private HmiLinkMBAP receiveHead;

        [MethodImpl(MethodImplOptions.NoInlining)]
		public bool DoHandler(IConnect conMode, object obj, int version = 2)
		{
			return SentCmd(conMode, (UpDownParameter)obj, version) == (int)LocalV1Unit.Success.ConnectSuccess;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public int SentCmd(IConnect conMode, UpDownParameter paramater, int version = 2)
		{
			// The command goes as its function code with the info text; the panel's answer text comes
			// back in paramater.Info, and an exception reply fails the command.
			byte code = paramater.Cmd == CmdEnum.Reboot ? DownloadFunctionCodes.RebootCode
				: paramater.Cmd == CmdEnum.GetVersion ? DownloadFunctionCodes.GetVersionCode
				: UpDownLoadVersionManage.CmdEnumToDownloadFunctionCodes(paramater.Cmd);
			// The cast ties this handler to a RemoteV1Impl link; any other IConnect throws
			// InvalidCastException here.
			RemoteDownloadClient client = ((RemoteV1Impl)conMode)._downloadClient;
			// A null Info goes out as an empty payload. ASCII encoding replaces each non-ASCII
			// character with '?', so such text does not reach the panel intact.
			byte[] payload = System.Text.Encoding.ASCII.GetBytes(paramater.Info ?? "");
			HmiLinkMessage request = new HmiLinkMessage { FunctionCode = code };
			// The header is made with the payload's length and then joined with the same code and
			// payload, so header, code and bytes must come from these same values.
			request.Initialize(client.Creatmbap(payload.Length).ToFrame(code, payload));
			try
			{
				// Only SlaveException becomes COMM_CMD_FAIL; any other exception from the request
				// reaches the caller. When the request throws, Info keeps the text that was sent.
				paramater.Info = System.Text.Encoding.ASCII.GetString(client.DownloadRequest(request).Payload());
			}
			catch (SlaveException)
			{
				return (int)LocalV1Unit.CmdReciveCode.COMM_CMD_FAIL;
			}
			return (int)LocalV1Unit.Success.ConnectSuccess;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		private bool SendCmd1_Command(IConnect conMode, UpDownParameter paramater)
		{
			return true;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		private bool SendCmd2_Command(IConnect conMode, UpDownParameter paramater)
		{
			return true;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		private int Receive1_Cmd(IConnect conMode, byte[] buffer, UpDownParameter paramater)
		{
			return 0;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		private int Receive2_Cmd(IConnect conMode, byte[] buffer, UpDownParameter paramater)
		{
			return 0;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public bool DeserializeResponseMessage(byte[] messageframe, UpDownParameter paramater)
		{
			return true;
		}
	}
}
