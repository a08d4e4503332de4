using System;
using System.IO;

namespace Hmi.Informationize.Helpers
{
    /// <summary>
    /// Raised when the openvpn process starts or ends.
    /// </summary>
    public delegate void ConnectionChangedEvent(bool state);

    /// <summary>
    /// Raised with a status line of the connection.
    /// </summary>
    public delegate void ConnectionStatusChanged(string state);

    /// <summary>
    /// The folders of OpenVPN beside the program, and its state as text.
    /// </summary>
    public partial class OpenVPN
    {
        /// <summary>
        /// Folder of openvpn and of ovpnBase.ufp, relative to the program's folder.
        /// </summary>
        public static string OpenVpnPath { get; set; } = "OpenVPN" + Path.DirectorySeparatorChar;

        /// <summary>
        /// Folder of the TAP driver that InstallDriver installs.
        /// </summary>
        public static string DriverFolder => AppDomain.CurrentDomain.BaseDirectory + OpenVpnPath + "driver";

        public string CheckOpenVPNStatus()
        {
            return Connected ? "CONNECTED" : "DISCONNECTED";
        }
    }
}
