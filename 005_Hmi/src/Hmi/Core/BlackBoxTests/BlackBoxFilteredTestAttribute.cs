/*
 * Abstract base for black-box test attributes that holds filter settings: host, device type,
 * protocol, SIL support, BLE connection and device tags.
 */
using System;

namespace HMI.Core.BlackBoxTests
{
    public abstract class BlackBoxFilteredTestAttribute : Attribute
    {
        /// <summary>
        /// Defaults every filter to Any, SIL support off and no tags. Derived attributes change
        /// these through named property arguments.
        /// </summary>
        public BlackBoxFilteredTestAttribute()
        {
            HostType = BlackBoxTestHostType.Any;
            DeviceType = BlackBoxTestDeviceType.Any;
            CommunicationProtocol = BlackBoxTestCommunicationProtocol.Any;
            SILSupported = false;
            BLEConnection = BlackBoxTestBLEConnection.Any;
            DeviceTags = null;
		}

		public BlackBoxTestHostType HostType { get; set; }


		public BlackBoxTestDeviceType DeviceType { get; set; }


		public BlackBoxTestCommunicationProtocol CommunicationProtocol { get; set; }



		public bool SILSupported { get; set; }



		public BlackBoxTestBLEConnection BLEConnection { get; set; }



		public string[] DeviceTags { get; set; }
	}
}
