using System;
using Hmi.Link.V2;
using Hmi.Link.V2.Beans;

namespace Hmi.Informationize
{
    /// <summary>
    /// The informationize window's connection to one panel: 004's link client, and the panel's
    /// settings (the project) read from it when connecting and written back by UploadProject.
    /// </summary>
    public class InformationizeHelper
    {
        private readonly LinkGeneralClient hmiLink;

        public InformationizeHelper(LinkGeneralClient link)
        {
            hmiLink = link;
        }

        public string Ip { get; private set; }

        public int Port { get; private set; }

        /// <summary>
        /// The transfer channel (0 to 3) that the serial panel forwards on.
        /// </summary>
        public int ConnectPortNum { get; set; }

        /// <summary>
        /// The panel's settings as last read or published.
        /// </summary>
        public LinkProjectWithHMIInfo AllInfo { get; set; }

        /// <summary>
        /// Connects over TCP, checks the password against the panel's device id and reads the
        /// panel's settings. A refused password closes the link and throws.
        /// </summary>
        public static InformationizeHelper Connect(string ip, int port, string password)
        {
            LinkGeneralClient link = new LinkGeneralClient();
            link.Connect(ClientParam.NewLinkClientParam(ip, port));
            link.CreatNewTcp();
            InformationizeHelper helper = new InformationizeHelper(link) { Ip = ip, Port = port };
            string deviceId = link.GetDeviceInfo().DeviceID;
            if (!link.DevicePasswordCheck(new PasswordCheckParamter { DeviceID = deviceId, Password = password ?? "" }))
            {
                link.DisConnect();
                throw new UnauthorizedAccessException("password refused by " + deviceId);
            }
            helper.AllInfo = link.AllInfoRefresh();
            return helper;
        }

        public LinkGeneralClient GetHmiLink()
        {
            return hmiLink;
        }

        /// <summary>
        /// Writes the held settings to the panel; a refusal throws.
        /// </summary>
        public void UploadProject()
        {
            if (!hmiLink.AllInfoDownLoad(AllInfo.Prj))
            {
                throw new InvalidOperationException("the panel refused the project");
            }
        }
    }
}
