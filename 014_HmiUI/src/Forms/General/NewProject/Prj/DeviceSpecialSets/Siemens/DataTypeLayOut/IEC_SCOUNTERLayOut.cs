/*
 * Builds the IEC_SCOUNTER struct layout from six Bool members followed by PV and CV as SInt
 * members.
 */
using System.Collections.Generic;

namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.DataTypeLayOut
{

    internal class IEC_SCOUNTERLayOut : AbstractStructLayOut
    {
        public IEC_SCOUNTERLayOut()
        {
            DataTypeName = "IEC_SCOUNTER";
            // This is a fixed total and is not computed from the members. The two SIntLayOut
            // members take 2 of its 4 bytes, at 1 byte each.
            OccupiedByteCount = 4;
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
			SubLayouts.Add(new KeyValuePair<string, IDataTypeLayOut>("PV", new SIntLayOut()));
			SubLayouts.Add(new KeyValuePair<string, IDataTypeLayOut>("CV", new SIntLayOut()));
        }

    }
 }
