/*
 * Reads device export files into a list of DbModel by passing the paths to SiemensImportHelper
 * with the protocol name Siemens_S7300_ETH. The label creater goes to the shared base class.
 */
using Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.DataTypeLayOut;
using Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.S7300;
using System.Collections.Generic;

namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.S7300
{
    internal class S7300Deserializer : AbstractSiemensDeserializer
    {
        private string protocolName = "Siemens_S7300_ETH";
        public S7300Deserializer(ILabelCreater labelCreater) : base(labelCreater)
        {

        }
        public override List<DbModel> Deserialize(params string[] filePathes)
        {
            return SiemensImportHelper.Deserialize(protocolName, filePathes);
        }
    }
}
