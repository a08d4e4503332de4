/*
 * Reads device export files into a list of DbModel by passing the file paths to
 * SiemensImportHelper with the protocol name Siemens_S71200. The label creater given to the
 * constructor goes to the shared base class.
 */
using Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.DataTypeLayOut;
using Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.S7300;
using Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.S71200;
using System.Collections.Generic;

namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.S71200
{
    internal class S71200Deserializer : AbstractSiemensDeserializer
    {
        private string protocolName = "Siemens_S71200";
        public S71200Deserializer(ILabelCreater labelCreater) : base(labelCreater)
        {
        }

        public override List<DbModel> Deserialize(params string[] filePathes)
        {
            return SiemensImportHelper.Deserialize(protocolName, filePathes);
        }
    }
}
