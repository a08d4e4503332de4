/*
 * Contract for the loader behind a Windows Forms UI: it raises BoardRecEvent with HmiScanMessage
 * items and BoardSendEvent, exposes mode, configs and the main form, and pairs condition checks
 * with download, upload and UDP scan operations.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Hmi.Download.Impl;
using Hmi.Download.Unit;
using Hmi.Service;

namespace Hmi.Download.Interface
{
	public interface IUpDownLoader
	{
		event EventHandler<HmiScanMessage> BoardRecEvent;

		event EventHandler BoardSendEvent;

		int CurrentMode { get; }

		string CurrentModeName { get; }

		DownLoadConfig Config { get; set; }

		ReqBackConfig ReqConfig { get; set; }

		List<HmiScanMessage> ModelCollections { get; set; }

		Form MainForm { get; set; }

		void Init();

		void Dispose();

		string GetDownLoadIPAddr();

		bool TestConnect();

		/// <summary>
		/// Returns whether the condition holds and also reports a code through ret; the values are
		/// set by implementers.
		/// </summary>
		bool MeetDownLoadCondition(ref int ret);

		bool UpdateDownSys();

		void DownLoad();

		bool MeetUpLoadCondition();

		void FileUpLoadFunction(string fileSavePath);

		void UpLoadDir(List<string> files, string uploadDir);

		void ScanUdpServer();

		void SendBroadcastMessage();

		bool MeetDownLoadConditionAndNeedUpdateDownload(ref int ret);

		string GetVersionsByCommmand();
	}
}
