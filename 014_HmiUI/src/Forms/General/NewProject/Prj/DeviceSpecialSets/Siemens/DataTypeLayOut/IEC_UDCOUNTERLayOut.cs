/*
 * Builds the IEC_UDCOUNTER struct layout from six Bool members followed by PV and CV as UDInt
 * members.
 */
using System.Collections.Generic;

namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.DataTypeLayOut
{

    internal class IEC_UDCOUNTERLayOut : AbstractStructLayOut
    {
        public IEC_UDCOUNTERLayOut()
        {
            DataTypeName = "IEC_UDCOUNTER";
            // This is a fixed total and is not computed from the members. The two UDIntLayOut
            // members take 8 of its 12 bytes, at 4 bytes each.
            OccupiedByteCount = 12;
            IsBit = false;

            // A new list is made for every instance, and its insertion order puts the six Bool
            // members ahead of the two counts.
            SubLayouts = new List<KeyValuePair<string, IDataTypeLayOut>>();
			
			SubLayouts.Add(new KeyValuePair<string, IDataTypeLayOut>("CU", new BoolLayOut()));
			SubLayouts.Add(new KeyValuePair<string, IDataTypeLayOut>("CD", new BoolLayOut()));
			SubLayouts.Add(new KeyValuePair<string, IDataTypeLayOut>("R", new BoolLayOut()));
			SubLayouts.Add(new KeyValuePair<string, IDataTypeLayOut>("LD", new BoolLayOut()));
			SubLayouts.Add(new KeyValuePair<string, IDataTypeLayOut>("QU", new BoolLayOut()));
			SubLayouts.Add(new KeyValuePair<string, IDataTypeLayOut>("QD", new BoolLayOut()));
			SubLayouts.Add(new KeyValuePair<string, IDataTypeLayOut>("PV", new UDIntLayOut()));
			SubLayouts.Add(new KeyValuePair<string, IDataTypeLayOut>("CV", new UDIntLayOut()));
        }

    }
 }
