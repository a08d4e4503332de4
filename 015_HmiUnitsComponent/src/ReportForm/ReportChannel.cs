/*
 * Holds one report channel's settings as a serializable record: channel number and name, address,
 * data type and format, digit counts, alignment, color and selection flag. Fields with backing
 * stores give new channels defaults: selected, encode mode 1, four integer digits and align style
 * 2.
 */
using Hmi.BaseTool;
using Newtonsoft.Json;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.Units.Component.ReportForm
{
    [Serializable]
    public class ReportChannel
    {
        public int SimpleGroupName { get; set; }

        public int SimpleGroupNo { get; set; }

        public bool IsSelect
        {
            get { return isSelect; }
            set { isSelect = value; }
        }

        public int Channel { get; set; }

        public string ChannelName { get; set; }

        public string Addr { get; set; }

        public short DataStyle { get; set; }

        public short DataFormat { get; set; }

        public int WordNum { get; set; }

        public int EncodeMode
        {
            get { return encodeMode; }
            set { encodeMode = value; }
        }

        public int IntegerNum
        {
            get { return integerNum; }
            set { integerNum = value; }
        }

        public int DecimalNum { get; set; }

        public int AlignStyle
        {
            get { return alignStyle; }
            set { alignStyle = value; }
        }

        public bool IsLead { get; set; }

        private bool isSelect = true;
        private int encodeMode = 1;
        private int integerNum = 4;
        private int alignStyle = 2;
        /// <summary>
        /// Color is stored as an integer, which is what JSON keeps; RealColor is ignored by JSON
        /// and converts on every get and set.
        /// </summary>
        public int ViewColor = ConvertHelper.ColorToInt(Color.Black);

        [JsonIgnore]
        public Color RealColor { get { return ConvertHelper.IntToColor(ViewColor); } set { ViewColor = ConvertHelper.ColorToInt(value); } }

        /// <summary>
        /// Translated once at construction, so the name follows whatever language is active when
        /// the channel is created.
        /// </summary>
        private string alignName = LanguageHelper.Ins.GetValueFromText("居中");

        public string AlignName
        {
            get { return alignName; }
            set { alignName = value; }
        }
    }
}
