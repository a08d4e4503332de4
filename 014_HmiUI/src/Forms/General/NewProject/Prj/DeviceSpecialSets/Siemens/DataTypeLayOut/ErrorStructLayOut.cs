/*
 * Builds the ErrorStruct layout from nine named members, with CREF and NREF struct layouts nested
 * inside it.
 */
using System.Collections.Generic;

namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.DataTypeLayOut
{

    internal class ErrorStructLayOut : AbstractStructLayOut
    {
        public ErrorStructLayOut()
        {
            DataTypeName = "ErrorStruct";
            // This is a fixed value and is not a sum of the members, which add up to 27 bytes
            // (2+1+1+8+1+2+2+2+8, using the 8 declared by each nested struct).
            OccupiedByteCount = 28;
            IsBit = false;

            // Every ErrorStructLayOut gets its own list and its own nested CREFLayOut and
            // NREFLayOut objects, so editing one instance leaves the others untouched.
            SubLayouts = new List<KeyValuePair<string, IDataTypeLayOut>>();
			
			SubLayouts.Add(new KeyValuePair<string, IDataTypeLayOut>("ERROR_ID", new WordLayOut()));
			SubLayouts.Add(new KeyValuePair<string, IDataTypeLayOut>("FLAGS", new ByteLayOut()));
			SubLayouts.Add(new KeyValuePair<string, IDataTypeLayOut>("REACTION", new ByteLayOut()));
			// The list keeps insertion order, so CODE_ADDRESS stays between REACTION and MODE only
			// as long as these Add calls stay in this sequence.
			SubLayouts.Add(new KeyValuePair<string, IDataTypeLayOut>("CODE_ADDRESS", new CREFLayOut()));
			SubLayouts.Add(new KeyValuePair<string, IDataTypeLayOut>("MODE", new ByteLayOut()));
			SubLayouts.Add(new KeyValuePair<string, IDataTypeLayOut>("OPERAND_NUMBER", new UIntLayOut()));
			SubLayouts.Add(new KeyValuePair<string, IDataTypeLayOut>("POINTER_NUMBER_LOCATION", new UIntLayOut()));
			SubLayouts.Add(new KeyValuePair<string, IDataTypeLayOut>("SLOT_NUMBER_SCOPE", new UIntLayOut()));
			SubLayouts.Add(new KeyValuePair<string, IDataTypeLayOut>("DATA_ADDRESS", new NREFLayOut()));
        }

    }
 }
