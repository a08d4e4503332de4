/*
 * LAN-cable transfer mode that reports mode 0 and derives the download target address from this
 * machine's own IP.
 */
using System;
using System.Net.Sockets;
using DotNet.Utilities;
using Hmi.Download.Interface;
using Hmi.Download.Protocol;
using Hmi.Core;
using Hmi.BaseTool.Class;

namespace Hmi.Download.Implement.UpDownLoaderImpl
{
    public class LANUpDownLoad : BaseUpDownLoad
    {
        public override int CurrentMode
        {
            get
            {
                return 0;
            }
        }

        public override string CurrentModeName
        {
            get
            {
                return "网线模式";
            }
        }


        public override string GetDownLoadIPAddr()
        {
            string ipAdre = BaseTool.Class.UDPClientHelper.GetClientIp();
            int index = ipAdre.LastIndexOf(".");
            return ipAdre.Substring(0, index + 1) + "2";
        }
    }
}
