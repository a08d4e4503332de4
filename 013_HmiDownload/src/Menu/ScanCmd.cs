using System;
using Hmi.Download.Implement.UpDownLoaderImpl;
using Hmi.Download.Manage;
using Hmi.Frame.Comm;
using Hmi.Service;

namespace Hmi.Download.Menu
{
    /// <summary>
    /// Looks for panels on the network; each that answers is written to the output window and
    /// offered as an address by the download and upload dialog.
    /// </summary>
    public class ScanCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            if (UpDownLoadManager.Ins.Loader == null)
            {
                UpDownLoadManager.Ins.Create(DownLoadType.Lan);
            }
            BaseUpDownLoad loader = (BaseUpDownLoad)UpDownLoadManager.Ins.Loader;
            loader.BoardRecEvent -= Found;
            loader.BoardRecEvent += Found;
            loader.ScanUdpServer();
        }

        private static void Found(object sender, HmiScanMessage panel)
        {
            UpDownLoadForm.Report(panel.IP + " " + panel.LocalName + " " + panel.DisplayModel + " " + panel.DeviceID);
        }
    }
}
