/*
 * Builds the IEC_TIMER struct layout from two Time members, PT and ET, followed by the Bool
 * members IN and Q.
 */
using System.Collections.Generic;

namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.DataTypeLayOut
{

    internal class IEC_TIMERLayOut : AbstractStructLayOut
    {
        public IEC_TIMERLayOut()
        {
            DataTypeName = "IEC_TIMER";
            // This 16-byte size is set here directly and is not derived from the member layouts.
            OccupiedByteCount = 16;
            IsBit = false;

            // Unlike the counter layouts, this list puts the Time members ahead of the Bool
            // members.
            SubLayouts = new List<KeyValuePair<string, IDataTypeLayOut>>();
			
			SubLayouts.Add(new KeyValuePair<string, IDataTypeLayOut>("PT", new TimeLayOut()));
			SubLayouts.Add(new KeyValuePair<string, IDataTypeLayOut>("ET", new TimeLayOut()));
			SubLayouts.Add(new KeyValuePair<string, IDataTypeLayOut>("IN", new BoolLayOut()));
			SubLayouts.Add(new KeyValuePair<string, IDataTypeLayOut>("Q", new BoolLayOut()));
        }

    }
 }
