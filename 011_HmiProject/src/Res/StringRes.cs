using Newtonsoft.Json;
using System;
using System.Linq;

namespace Hmi.Project.Res
{
    /// <summary>
    /// 控件的文本：手动输入的各状态文本 ManualTxts，或文本符号表中的一行（TableNo, RowNo），
    /// 或文本状态标签 LabelName。DefaultText 为各语言的默认文本。
    /// </summary>
    [Serializable]
    public class StringRes
    {
        /// <summary>
        /// 语言数
        /// </summary>
        public const int LanguageCount = 8;

        public short TableNo = -1;
        public short RowNo = -1;
        public string LabelName = string.Empty;
        /// <summary>
        /// 使用文本符号表
        /// </summary>
        public bool IsStringUsed;
        /// <summary>
        /// 使用文本状态标签
        /// </summary>
        public bool IsLabelUsed;
        public bool IsTextVisble = true;
        public string[] ManualTxts;
        public string[] DefaultText;

        public StringRes() : this(1)
        {
        }

        /// <summary>
        /// count 个状态的空文本
        /// </summary>
        public StringRes(int count)
        {
            ManualTxts = Enumerable.Repeat(string.Empty, Math.Max(count, 0)).ToArray();
            DefaultText = Enumerable.Repeat(string.Empty, LanguageCount).ToArray();
        }

        public StringRes(string text) : this(new string[] { text })
        {
        }

        /// <summary>
        /// 各状态的文本，第一个也作为各语言的默认文本
        /// </summary>
        public StringRes(string[] texts)
        {
            ManualTxts = (string[])texts.Clone();
            DefaultText = Enumerable.Repeat(texts.Length > 0 ? texts[0] : string.Empty, LanguageCount).ToArray();
        }

        public static StringRes CreateInstance(bool isStringUsed)
        {
            return new StringRes() { IsStringUsed = isStringUsed };
        }

        /// <summary>
        /// 状态数
        /// </summary>
        [JsonIgnore]
        public int Count
        {
            get { return ManualTxts == null ? 0 : ManualTxts.Length; }
        }

        [JsonIgnore]
        public bool IsEmpty
        {
            get
            {
                return !IsStringUsed && !IsLabelUsed
                    && (ManualTxts == null || ManualTxts.All(string.IsNullOrEmpty))
                    && (DefaultText == null || DefaultText.All(string.IsNullOrEmpty));
            }
        }

        /// <summary>
        /// 第 index 种语言的默认文本（callers show its first string）；index 为负或超出时取第一种
        /// </summary>
        public string[] FindStringByIndex(int index)
        {
            if (DefaultText == null || DefaultText.Length == 0) return new[] { string.Empty };
            if (index < 0 || index >= DefaultText.Length) index = 0;
            return new[] { DefaultText[index] ?? string.Empty };
        }

        /// <summary>
        /// 不再引用文本符号表或文本状态标签
        /// </summary>
        public void ResetDefultValue()
        {
            TableNo = -1;
            RowNo = -1;
            LabelName = string.Empty;
            IsStringUsed = false;
            IsLabelUsed = false;
        }
    }
}
