using System;
using System.ComponentModel;
using System.Globalization;
using Hmi.Project.Res;
using Newtonsoft.Json;

namespace Hmi.Units.Component.ReportForm
{
    /// <summary>
    /// One column of the report: which channel it shows, its header text and its width.
    /// </summary>
    [Serializable]
    public class TableAttribute
    {
        /// <summary>
        /// New columns start selected, so they appear until the user clears them.
        /// </summary>
        private bool isSelect = true;
        public bool IsSelect
        {
            get
            {
                return isSelect;
            }
            set
            {
                isSelect = value;
            }
        }
        public int SimpleGroupName { get; set; }

        public int SimpleGroupNo { get; set; }
        /// <summary>
        /// 项目名
        /// </summary>
        public string Project { get; set; }
        /// <summary>
        /// 选择的通道名
        /// </summary>
        public string ChannelName { get; set; }

        /// <summary>
        /// Defaults to "NA" so a channel with no description still shows header text.
        /// </summary>
        private string titleDescribe = "NA";
        /// <summary>
        /// 通道描述
        /// </summary>
        public string Describe { get => titleDescribe; set => titleDescribe = value; }

        private string btnTitle = "...";
        /// <summary>
        /// Only used for the button text in the editor; excluded from JSON so it is not written to
        /// saved projects.
        /// </summary>
        [JsonIgnore]
        public string BtnTitle { get => btnTitle; set => btnTitle = value; }

        /// <summary>
        /// Column spacing defaults to 10.
        /// </summary>
        private int colSpace = 10;
        public int ColSpace { get => colSpace; set => colSpace = value; }

        public int Channel { get; set; }

        private StringRes _Res;
        [TypeConverter(typeof(TitleConverter))]
        public StringRes TitleDescribe
        {
            // Created on first read, so callers such as ReportUnit.IsUseMultiLan can use the title
            // without checking for null.
            get
            {
                if (_Res == null)
                    _Res = new StringRes();
                return _Res;
            }
            set
            {
                // A title typed in the grid changes only the default text, so the title's other
                // texts and its string table row stay.
                if (!(value is TypedTitle))
                    _Res = value;
                else if (TitleDescribe.Count > 0)
                    _Res.DefaultText[0] = value.DefaultText[0];
                else
                    _Res.DefaultText = value.DefaultText;
            }
        }

        public TableAttribute()
        {
        }

        /// <summary>
        /// Makes a title typed in the dialog's 列 grid a StringRes, as its CellParsing does: Mono's
        /// grid raises no CellParsing and parses through the bound property's converter, so without
        /// it the typed title failed to parse and its cell stayed in edit.
        /// </summary>
        private class TitleConverter : TypeConverter
        {
            public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
            {
                return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
            }

            public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
            {
                return value is string text ? new TypedTitle(text) : base.ConvertFrom(context, culture, value);
            }
        }

        private class TypedTitle : StringRes
        {
            public TypedTitle(string text) : base(text)
            {
            }
        }
    }
}
