/*
 * Wraps device records for local use. LinkDevInfoLocal pairs a LinkDevInfo with an array of
 * per-project device wrappers and reports whether that array holds a usable entry. PrjDevInfoLocal
 * exposes id, protocol, station and name fields of a held PrjDevInfo, reading and writing through
 * to that object so edits land on the held record.
 */
using System.Windows.Forms;
using Hmi.Link.V2;
using Hmi.Link.V2.Beans;
using Hmi.Project;
using Hmi.Core;
using Hmi.OBVITEC;
using Hmi.BaseTool;
using Microsoft.Win32;
using System.Net.Sockets;
using System.Management;
using Newtonsoft.Json;

namespace Hmi.Informationize.MQTT
{
    public class LinkDevInfoLocal
    {
        private LinkDevInfo linkDevInfo;

        public LinkDevInfo LinkDevInfo
        {
            get { return linkDevInfo; }
            set { linkDevInfo = value; }
        }

        private PrjDevInfoLocal[] prjDevInfoLocal;

        public PrjDevInfoLocal[] PrjDevInfoLocal
        {
            get { return prjDevInfoLocal; }
            set { prjDevInfoLocal = value; }
        }
        /// <summary>
        /// Returns true for a null array, a zero-length array, or a null first slot; only index 0
        /// is checked, so {dev, null} counts as non-empty.
        /// </summary>
        public bool IsDeviceInfoEmpty
        {
            get
            {
                if (prjDevInfoLocal == null
                    || prjDevInfoLocal.Length == 0
                    || prjDevInfoLocal[0] == null)
                    return true;
                return false;
            }
        }
        public LinkDevInfoLocal()
        {

        }
        public LinkDevInfoLocal(LinkDevInfo linkDevInfo)
        {

        }
    }
    public class PrjDevInfoLocal
    {
        private PrjDevInfo prjDevInfo;

        private PrjDevInfo PrjDevInfo
        {
            get { return prjDevInfo; }
            set { prjDevInfo = value; }
        }
        /// <summary>
        /// These five properties dereference prjDevInfo on every get and set, so the field must be
        /// non-null first or access throws NullReferenceException.
        /// </summary>
        public int DevId
        {
            get { return prjDevInfo.DevId; }
            set { prjDevInfo.DevId = value; }
        }
        public string ProtocolId
        {
            get { return prjDevInfo.ProtocolId; }
            set { prjDevInfo.ProtocolId = value; }
        }
        public int StationNumber
        {
            get { return prjDevInfo.StationNumber; }
            set { prjDevInfo.StationNumber = value; }
        }
        public string Name
        {
            get { return prjDevInfo.Name; }
            set { prjDevInfo.Name = value; }
        }
        public string NameCE
        {
            get { return prjDevInfo.NameCE; }
            set { prjDevInfo.NameCE = value; }
        }
        public PrjDevInfoLocal()
        {

        }
        public PrjDevInfoLocal(PrjDevInfo prjDevInfo)
        {

        }
    }
}
