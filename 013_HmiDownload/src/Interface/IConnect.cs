/*
 * Contract for a network connection: Init sets address, port and optional password, then Connect,
 * SendByte and the receive methods move bytes, with retry and timeout settings.
 */
namespace Hmi.Download.Interface
{
	public interface IConnect
	{
		bool IsConnect { get; }

		string Ip { get; set; }

		int Port { get; set; }

		string Password { get; set; }

		int MaxRetryCount { get; set; }

		int TimeOut { get; set; }

		bool Init(string ip, int port, string password = "");

		bool Connect();

		bool DisConnect();

		bool ReConnect();

		bool Retry();

		bool SendByte(byte[] bytes, bool isEncrypt = false);

		int Receive(byte[] buffer);

		int ReceiveBytes(byte[] buffer);

		void ResetTimeOut(int timeOut);
	}
}
