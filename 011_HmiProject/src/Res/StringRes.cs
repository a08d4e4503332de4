/*
 * Stores a control's text for each state and which source supplies it: the manual texts, a row of
 * a text table, or a state label. The constructors size or copy the manual-text array and the
 * flags pick the source. IsEmpty, FindStringByIndex and ResetDefultValue read or clear that
 * choice.
 */
using Newtonsoft.Json;
using System;
using System.Linq;

namespace Hmi.Project.Res
{
    /// <summary>
    /// 控件的文本：手动输入的各状态文本 ManualTxts，或文本符号表中的一行（TableNo, RowNo），
    /// 或文本状态标签 LabelName。DefaultText 即 ManualTxts。
    /// </summary>
    [Serializable]
    public class StringRes
    {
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

        /// <summary>
        /// 各状态的默认文本：与 ManualTxts 同一数组
        /// </summary>
        [JsonIgnore]
        public string[] DefaultText
        {
            get { return ManualTxts; }
            set { ManualTxts = value; }
        }

        public StringRes() : this(1)
        {
        }

        /// <summary>
        /// count 个状态的空文本
        /// </summary>
        public StringRes(int count)
        {
            // A negative count gives an empty array instead of throwing: StringRes(-2) has Count
            // 0, and StringRes(3) holds three empty strings.
            ManualTxts = Enumerable.Repeat(string.Empty, Math.Max(count, 0)).ToArray();
        }

        public StringRes(string text) : this(new string[] { text })
        {
        }

        /// <summary>
        /// 各状态的文本
        /// </summary>
        public StringRes(string[] texts)
        {
            // The array is cloned so later edits to the caller's array do not reach this object.
            // Passing null throws here.
            ManualTxts = (string[])texts.Clone();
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
                // A text counts as empty only when neither the table nor the label is used and
                // every manual text is null or empty. An empty array also counts as empty.
                return !IsStringUsed && !IsLabelUsed
                    && (ManualTxts == null || ManualTxts.All(string.IsNullOrEmpty));
            }
        }

        /// <summary>
        /// 第 index 个默认文本（callers show its first string）；index 为负或超出时取第一个
        /// </summary>
        public string[] FindStringByIndex(int index)
        {
            if (DefaultText == null || DefaultText.Length == 0) return new[] { string.Empty };
            // With three texts, index 5 and index -1 both fall back to the first text. A null
            // entry comes back as an empty string.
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
