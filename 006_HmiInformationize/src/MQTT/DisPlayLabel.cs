/*
 * Holds the display text for one labelled point as strings: name, device, address, number and
 * remark, plus optional data type, min, max and interval. The nine-argument constructor and Update
 * set every field, while the five-argument constructor leaves the last four null. DisplayDeviceCE
 * exposes the device under a prefixed name.
 */
namespace Hmi.Informationize.MQTT
{
    public class DisPlayLabel
    {
        private string disPlayName;
        private string displayDevice;
        private string displayAddr;
        private string displayNume;
        private string disPlayDataType;
        private string disPlayMin;
        private string disPlayMax;
        private string disPlayInterval;
        private string displayRemark;

        public string DisPlayName { get => disPlayName; set => disPlayName = value; }

        public string DisplayDevice { get => displayDevice; set => displayDevice = value; }

        /// <summary>
        /// Reading gives "mqttClient_" followed by DisplayDevice, so device dev1 reads as
        /// mqttClient_dev1. Writing stores the value unchanged in the same field that DisplayDevice
        /// uses.
        /// </summary>
        public string DisplayDeviceCE
        {
            get
            {
                return "mqttClient_" + DisplayDevice;
            }
            set => displayDevice = value;
        }

        public string DisplayAddr { get => displayAddr; set => displayAddr = value; }

        public string DisplayNume { get => displayNume; set => displayNume = value; }

        public string DisPlayDataType { get => disPlayDataType; set => disPlayDataType = value; }

        public string DisPlayMin { get => disPlayMin; set => disPlayMin = value; }

        public string DisPlayMax { get => disPlayMax; set => disPlayMax = value; }

        public string DisPlayInterval { get => disPlayInterval; set => disPlayInterval = value; }

        public string DisplayRemark { get => displayRemark; set => displayRemark = value; }

        public DisPlayLabel() { }

        /// <summary>
        /// Leaves data type, min, max and interval null, so anything reading them gets null until
        /// Update runs.
        /// </summary>
        public DisPlayLabel(string disPlayName, string displayDevice, string displayAddr, string displayNume, string displayRemark)
        {
            this.disPlayName = disPlayName;
            this.displayDevice = displayDevice;
            this.displayAddr = displayAddr;
            this.displayRemark = displayRemark;
            this.displayNume = displayNume;
        }

        public DisPlayLabel(string disPlayName, string displayDevice, string displayAddr, string displayNume, string displayRemark, string disPlayDataType, string disPlayMin, string disPlayMax, string disPlayInterval)
        {
            this.disPlayName = disPlayName;
            this.displayDevice = displayDevice;
            this.displayAddr = displayAddr;
            this.displayRemark = displayRemark;
            this.displayNume = displayNume;
            this.DisPlayDataType = disPlayDataType;
            this.DisPlayMin = disPlayMin;
            this.DisPlayMax = disPlayMax;
            this.DisPlayInterval = disPlayInterval;
        }

        /// <summary>
        /// Overwrites all nine fields in place, so existing references to this label see the new
        /// text. The argument order matches the nine-argument constructor, with remark placed
        /// before data type.
        /// </summary>
        public void Update(string disPlayName, string displayDevice, string displayAddr, string displayNume, string displayRemark,
            string disPlayDataType, string disPlayMin, string disPlayMax, string disPlayInterval)
        {
            this.disPlayName = disPlayName;
            this.displayDevice = displayDevice;
            this.displayAddr = displayAddr;
            this.displayRemark = displayRemark;
            this.displayNume = displayNume;
            this.DisPlayDataType = disPlayDataType;
            this.DisPlayMin = disPlayMin;
            this.DisPlayMax = disPlayMax;
            this.DisPlayInterval = disPlayInterval;
        }
    }
}
