/*
 * Builds the CREF struct layout from three named members, a Byte, a UInt and a UDInt, each a new
 * layout instance.
 */
using System.Collections.Generic;

namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.DataTypeLayOut
{

    internal class CREFLayOut : AbstractStructLayOut
    {
        public CREFLayOut()
        {
            DataTypeName = "CREF";
            // The size is set directly and is not summed from the members, which add up to 7 bytes
            // (1+2+4).
            OccupiedByteCount = 8;
            IsBit = false;

            SubLayouts = new List<KeyValuePair<string, IDataTypeLayOut>>();
			
			// Each construction fills a fresh list, and List keeps these members in the order they
			// are added.
			SubLayouts.Add(new KeyValuePair<string, IDataTypeLayOut>("BLOCK_TYPE", new ByteLayOut()));
			SubLayouts.Add(new KeyValuePair<string, IDataTypeLayOut>("CB_NUMBER", new UIntLayOut()));
			SubLayouts.Add(new KeyValuePair<string, IDataTypeLayOut>("OFFSET", new UDIntLayOut()));
        }

    }
 }
