/*
 * Builds the IEC_USCOUNTER struct layout from six Bool members followed by PV and CV as USInt
 * members.
 */
using System.Collections.Generic;

namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.DataTypeLayOut
{

    internal class IEC_USCOUNTERLayOut : AbstractStructLayOut
    {
        public IEC_USCOUNTERLayOut()
        {
            DataTypeName = "IEC_USCOUNTER";
            // This 4-byte total is set here directly and is not computed from the member layouts.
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
			SubLayouts.Add(new KeyValuePair<string, IDataTypeLayOut>("PV", new USIntLayOut()));
			SubLayouts.Add(new KeyValuePair<string, IDataTypeLayOut>("CV", new USIntLayOut()));
        }

    }
 }
