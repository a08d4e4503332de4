/*
 * Starts a generic struct layout with only a name and an empty member list, to which callers add
 * members.
 */
using System.Collections.Generic;

namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.DataTypeLayOut
{
	internal class StructLayOut : AbstractStructLayOut
    {
        public StructLayOut()
        {
            DataTypeName = "Struct";
            SubLayouts = new List<KeyValuePair<string, IDataTypeLayOut>>();
        }
    }
}
