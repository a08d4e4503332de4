using System;
using System.Drawing;
using System.Globalization;

namespace Hmi.BaseTool
{
    /// <summary>
    /// Conversions between the panel's stored values and the text the editor shows.
    /// </summary>
    public static class ConvertHelper
    {
        /// <summary>
        /// Text of a scaled integer that holds bct implied decimals, e.g. 150 with bct 2 gives "1.50".
        /// </summary>
        public static string StringFormat(object number, int bct)
        {
            decimal value = Convert.ToDecimal(number, CultureInfo.InvariantCulture);
            if (bct <= 0) return value.ToString(CultureInfo.InvariantCulture);
            for (int i = 0; i < bct; i++) value /= 10;
            return value.ToString("F" + bct, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// As StringFormat(number, bct); T names the value's type at the caller.
        /// </summary>
        public static string StringFormat<T>(object number, int bct)
        {
            return StringFormat(number, bct);
        }

        /// <summary>
        /// A colour as the integer that projects store (ARGB).
        /// </summary>
        public static int ColorToInt(this Color color)
        {
            return color.ToArgb();
        }

        public static Color IntToColor(this int color)
        {
            return Color.FromArgb(color);
        }

        /// <summary>
        /// Seconds since 1970-01-01 of a local time.
        /// </summary>
        public static long GetTimeStamp(DateTime time)
        {
            return (long)(time.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
        }

        /// <summary>
        /// The local time of a GetTimeStamp value.
        /// </summary>
        public static DateTime GetTime(long timeStamp)
        {
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(timeStamp).ToLocalTime();
        }

        /// <summary>
        /// Milliseconds in one of a time unit (毫秒, 秒, 分钟, 小时; anything else counts as 毫秒).
        /// </summary>
        static int UnitMilliSeconds(string unit)
        {
            switch (unit)
            {
                case "秒": return 1000;
                case "分钟": return 60000;
                case "小时": return 3600000;
                default: return 1;
            }
        }

        /// <summary>
        /// A time given in a unit, in milliseconds.
        /// </summary>
        public static int GetMilliSecond(int value, string unit)
        {
            return value * UnitMilliSeconds(unit);
        }

        /// <summary>
        /// Milliseconds expressed in a unit (the inverse of GetMilliSecond).
        /// </summary>
        public static int GetRealTimeValue(int milliSecond, string unit)
        {
            return milliSecond / UnitMilliSeconds(unit);
        }

        /// <summary>
        /// Number of characters that the largest value of a data type (VarDataTypes name: Bit,
        /// Byte, Word, DWord, DDWord, or the DigitalTypes size 8Bit to 64Bit) takes in a format (DigitalFmts name: BCD, Hex, Signed,
        /// Unsigned, Float; anything else counts one character per byte).
        /// </summary>
        public static int NumericLen(string dataFmt, string dataType)
        {
            int bytes;
            switch (dataType)
            {
                case "Bit": case "Byte": case "8Bit": bytes = 1; break;
                case "Word": case "16Bit": bytes = 2; break;
                case "DWord": case "32Bit": bytes = 4; break;
                case "DDWord": case "64Bit": bytes = 8; break;
                default: bytes = 2; break;
            }
            switch (dataFmt)
            {
                case "BCD":
                case "Hex":
                    return bytes * 2;
                case "Signed":
                    return ((decimal)Math.Pow(2, 8 * bytes - 1)).ToString(CultureInfo.InvariantCulture).Length + 1;
                case "Unsigned":
                case "Float":
                    return ((decimal)Math.Pow(2, 8 * bytes) - 1).ToString(CultureInfo.InvariantCulture).Length;
                default:
                    return bytes;
            }
        }

        /// <summary>
        /// Pixels (96 per inch) to points (72 per inch).
        /// </summary>
        public static float PxToPt(float px)
        {
            return px * 72f / 96f;
        }

        public static float PtToPx(float pt)
        {
            return pt * 96f / 72f;
        }
    
        /// <summary>
        /// A version text such as "2.1.3" (or "2.1.3.240102A") as one comparable number on the
        /// project format's scale, Major·10000 + Minor·100 + Build (20103); a fourth part is not
        /// counted, missing parts and parts that are not numbers count 0.
        /// </summary>
        public static int GetAppVersion(string version)
        {
            var parts = (version ?? string.Empty).TrimStart('V', 'v').Split('.');
            int result = 0;
            for (int i = 0; i < 3; i++)
                result = result * 100 + (i < parts.Length && int.TryParse(parts[i], out int n) ? n % 100 : 0);
            return result;
        }

        /// <summary>
        /// Most decimals a value of the format and type can show: none in Hex, the float's
        /// precision (7 digits in DWord, 15 in DDWord) for Float when usePrecisionForFloat is set,
        /// else all the digits of NumericLen.
        /// </summary>
        public static int DecimalLen(string dataFmt, string dataType, bool usePrecisionForFloat = false)
        {
            if (dataFmt == "Hex") return 0;
            if (dataFmt == "Float" && usePrecisionForFloat) return dataType == "DDWord" ? 15 : 7;
            return NumericLen(dataFmt, dataType);
        }

        /// <summary>
        /// Writes the text as UTF-8 with a closing zero byte to the buffer (GetBytesLen bytes long).
        /// </summary>
        public static void BytesToIntPtr(string text, IntPtr buffer)
        {
            var bytes = System.Text.Encoding.UTF8.GetBytes((text ?? string.Empty) + "\0");
            System.Runtime.InteropServices.Marshal.Copy(bytes, 0, buffer, bytes.Length);
        }

        public static int GetBytesLen(string text)
        {
            return System.Text.Encoding.UTF8.GetByteCount(text ?? string.Empty) + 1;
        }
}
}
