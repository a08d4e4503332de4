/*
 * Builds the NREF struct layout from three named members, a Byte, a UInt and a UDInt, each a new
 * layout instance.
 */
using System.Collections.Generic;

namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.DataTypeLayOut
{

    internal class NREFLayOut : AbstractStructLayOut
    {
        public NREFLayOut()
        {
            DataTypeName = "NREF";
            // The size is set directly and is not summed from the members, which add up to 7 bytes
            // (1+2+4).
            OccupiedByteCount = 8;
            IsBit = false;

            SubLayouts = new List<KeyValuePair<string, IDataTypeLayOut>>();
			
			// The list keeps these Add calls in order: AREA, then DB_NUMBER, then OFFSET.
			SubLayouts.Add(new KeyValuePair<string, IDataTypeLayOut>("AREA", new ByteLayOut()));
			SubLayouts.Add(new KeyValuePair<string, IDataTypeLayOut>("DB_NUMBER", new UIntLayOut()));
			SubLayouts.Add(new KeyValuePair<string, IDataTypeLayOut>("OFFSET", new UDIntLayOut()));
        }

    }
 }
