/*
 * Converts between a device model's enum value and its display name, per device series.
 * GetModelString turns a series number and a model number into a name, showing underscores in the
 * enum member name as hyphens. GetDeviceModel goes the other way and parses a name back to the
 * model number. It parses the enum member name as written, so names must be given in enum form,
 * not in the hyphenated or suffixed form GetModelString produces.
 */
using Hmi.BaseTool;
using Hmi.Project.Modules.Enums;
using System;
using System.Linq;
using System.Text;

namespace Hmi.Core.Tool
{
    public static class ConvertSerialModel
    {

        #region --- 系列型号 ---

        /// <summary>
        /// A model number not defined in the series enum prints as its digits, since Enum.ToString
        /// falls back to the numeric value.
        /// </summary>
        public static string GetModelString(int serialNo, int modelNo)
        {
            StringBuilder arrResult = new StringBuilder();

            switch ((SerialEnum)serialNo)
            {
                case SerialEnum.TS3:
                    arrResult.Append(((TS3ModelEnum)modelNo).ToString());
                    arrResult = arrResult.Replace('_', '-');
                    break;
                case SerialEnum.TS5:
                    // TS5 names get the fixed suffix /W/4G after the model name, and the hyphen
                    // replacement below also applies to that name.
                    arrResult.AppendFormat("{0}/W/4G", ((TS5ModelEnum)modelNo).ToString());
                    arrResult = arrResult.Replace('_', '-');
                    break;

                case SerialEnum.TSH3:
                    arrResult.Append(((TSH3ModelEnum)modelNo).ToString());
                    arrResult = arrResult.Replace('_', '-');
                    break;
                case SerialEnum.TS2:
                    arrResult.Append(((TS2ModelEnum)modelNo).ToString());
                    arrResult = arrResult.Replace('_', '-');
                    break;
                // An unknown series is logged and yields an empty string rather than an exception.
                default:
                    LoggingService.Error("UdpMsgConvert->ParseModel->" + string.Format("意外的系统屏系列编号{0}", serialNo));
                    break;
            }

            return arrResult.ToString();
        }

        public static int GetDeviceModel(SerialEnum series, string hmiName)
        {
            // Stays -1 when the series has no case here or the name does not match its model enum.
            int idx = -1;
            switch (series)
            {
                case SerialEnum.TS3:
                    TS3ModelEnum ts3Model;
                    // TryParse here is case-sensitive and also accepts a numeric string, returning
                    // that number even when no member has it.
                    if (Enum.TryParse<TS3ModelEnum>(hmiName, out ts3Model))
                    {
                        idx = (int)ts3Model;
                    }
                    break;
                case SerialEnum.TS5:
                    TS5ModelEnum ts5Model;
                    if (Enum.TryParse<TS5ModelEnum>(hmiName, out ts5Model))
                    {
                        idx = (int)ts5Model;
                    }
                    break;

                case SerialEnum.TSH3:
                    TSH3ModelEnum tsh3Model;
                    if (Enum.TryParse<TSH3ModelEnum>(hmiName, out tsh3Model))
                    {
                        idx = (int)tsh3Model;
                    }
                    break;
                case SerialEnum.TS2:
                    TS2ModelEnum ts2Model;
                    if (Enum.TryParse<TS2ModelEnum>(hmiName, out ts2Model))
                    {
                        idx = (int)ts2Model;
                    }
                    break;
            }
            return idx;
        }
        #endregion
    }
}
