/*
 * Edits a list of recipe elements in a dialog. A ListBox on the left is bound to a BindingList of
 * RecipeItem, and the editors on the right show the selected element's name, data type, format,
 * used word count, and integer and decimal digit counts. Add, delete and move buttons keep the
 * element ids consecutive from recipeId. LoadRecipeItem copies an element into the editors with
 * their change handlers detached, and those handlers write each edit back into the element
 * selected in the list. Names are checked against recipeTags and the other elements before they
 * are stored, and Items exposes the result as a new list.
 */
using Hmi.BaseTool;
using Hmi.Project.DataTables;
using Hmi.Project.Enums;
using Hmi.UI.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Hmi.Units.Component.Recipe
{
    /// <summary>
    /// Dialog that builds recipe elements. numericLen is cached by LoadRecipeItem and read by
    /// RecipeValueChanged, so an element must be loaded before its digit editors are edited.
    /// </summary>
    public class RecipeElementForm : HMIBaseForm
    {
        #region 属性
        /// <summary>
        /// 配方元素
        /// </summary>
        private BindingList<RecipeItem> recipeItems;
        /// <summary>
        /// 配方元素
        /// </summary>
        public List<RecipeItem> Items
        {
            // Returns a new List on each call, so adding to it or removing from it leaves the
            // bound list unchanged; the RecipeItem objects themselves are shared, not copied.
            get { return new List<RecipeItem>(recipeItems); }
        }
        /// <summary>
        /// 配方ID
        /// </summary>
        private int recipeId = 0;
        /// <summary>
        /// 其他配方元素标签
        /// </summary>
        private List<string> recipeTags;
        /// <summary>
        /// 默认名称
        /// </summary>
        private int serialNo;
        /// <summary>
        /// 最大元素数
        /// </summary>
        private readonly int maxElementCount = 1308;
        /// <summary>
        /// 数据长度
        /// </summary>
        private int numericLen = 0;
        #endregion 属性

        #region 构造
        /// <summary>
        /// 添加配方元素窗口
        /// </summary>
        public RecipeElementForm(int recipeId, List<string> recipeTags)
        {
            InitializeComponent();
            // Runs after InitializeComponent because it needs the controls to exist before it can
            // set their texts.
            LanguageHelper.Ins.SetControlLaunguage(this);

            this.recipeId = recipeId;
            this.recipeTags = recipeTags;

            // Generated names are numbered from recipeId upward, and taken numbers are skipped in
            // GenerateName.
            serialNo = recipeId;
            // The list is bound in the Load handler, after the first element has been added.
            recipeItems = new BindingList<RecipeItem>();

            #region 事件
            this.Load += RecipeElementForm_Load;
            this.btnAdd.MouseClick += BtnAdd_MouseClick;
            this.btnDel.MouseClick += BtnDel_MouseClick;
            this.btnUp.MouseClick += BtnUp_MouseClick;
            this.btnDown.MouseClick += BtnDown_MouseClick;
            // Enter commits the name at once; LoadRecipeItem also wires Validating, so leaving the
            // box commits it as well.
            this.txtName.KeyUp += (sender, e) =>
            {
                if (e.KeyCode == Keys.Return)
                    this.RecipeValueChanged(sender, e);
            };

            lstElement.MouseDown += LstElement_MouseDown;
            lstElement.MeasureItem += LstElement_MeasureItem;
            lstElement.DrawItem += LstElement_DrawItem;
            #endregion 事件

            // Each "_String" entry is split at '_' in CmbType_SelectedIndexChanged, which turns
            // its base type into the matching array type.
            cmbType.DataSource = new List<string>()
            {
                VarDataTypes.Byte.ToString(),
                VarDataTypes.Word.ToString(),
                VarDataTypes.DWord.ToString(),
                VarDataTypes.DDWord.ToString(),
                 $"{VarDataTypes.Byte}_String",
                $"{VarDataTypes.Word}_String",
                $"{VarDataTypes.DWord}_String",
                $"{VarDataTypes.DDWord}_String"
            };

            // The entries are the enum's own names, so the Enum.TryParse in
            // CmbFmt_SelectedIndexChanged parses any entry the combo can show.
            cmbFmt.DataSource = Enum.GetNames(typeof(DigitalFmts)).ToList();
        }
        /// <summary>
        /// CreateParams
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams param = base.CreateParams;
                // WS_EX_COMPOSITED makes Windows paint the form and all its child controls in one
                // composited pass, which reduces flicker while the editors are toggled and the
                // list is redrawn.
                param.ExStyle = (param.ExStyle | 0x02000000); //WS_EX_COMPOSITED
                return param;
            }
        }
        #endregion 构造

        #region 功能
        /// <summary>
        /// Seeds the list with one element whose id is recipeId, binds the list, then shows that
        /// element in the editors.
        /// </summary>
        private void RecipeElementForm_Load(object sender, EventArgs e)
        {
            var item = new RecipeItem(recipeId, GenerateName());
            recipeItems.Add(item);
            lstElement.DataSource = recipeItems;
            LoadRecipeItem(item);
        }
        /// <summary>
        /// A name counts as taken when it appears in recipeTags, where the match is exact and
        /// case-sensitive, or when it matches another element here, where case is ignored. Empty or
        /// null names never count as taken.
        /// </summary>
        private bool IsNameExist(string name, bool isAdd = false)
        {
            if (string.IsNullOrEmpty(name))
                return false;

            //重复指令
            if (this.recipeTags.IndexOf(name) >= 0)
                return true;

            var recipeLinq = recipeItems.ToList();
            // When a match is found at the selected index, the match is the element being renamed.
            // Renaming "Abc" to "ABC" is therefore accepted, unless isAdd is set; then every match
            // counts.
            var index = recipeLinq.FindIndex(t => t.Tag.Equals(name, StringComparison.OrdinalIgnoreCase));
            if (index >= 0)
            {
                int selectedIndex = lstElement.SelectedIndex;
                if (index != selectedIndex || isAdd)
                    return true;
            }

            return false;
        }
        /// <summary>
        /// serialNo is advanced on every attempt, including rejected ones. For example, with
        /// recipeId 3 and prefix+"3" already in recipeTags, the first call tries 3, returns
        /// prefix+"4", and leaves serialNo at 5.
        /// </summary>
        private string GenerateName()
        {
            while (true)
            {
                var name = $"{LanguageHelper.Ins.GetValueFromText("元素")}{serialNo++}";
                if (!IsNameExist(name, true))
                {
                    return name;
                }
            }
        }
        private void LoadRecipeItem(RecipeItem item)
        {
            // Every handler is detached before the controls are set in code. Otherwise each
            // assignment below would write back into the item, and CmbType_SelectedIndexChanged
            // would call this method again, so it would recurse.
            txtName.Validating -= new System.ComponentModel.CancelEventHandler(RecipeValueChanged);
            nudNum.ValueChanged -= RecipeValueChanged;
            nudInteger.ValueChanged -= RecipeValueChanged;
            nudDecimal.ValueChanged -= RecipeValueChanged;
            cmbType.SelectedIndexChanged -= CmbType_SelectedIndexChanged;
            cmbFmt.SelectedIndexChanged -= CmbFmt_SelectedIndexChanged;

            txtId.Text = item.Id.ToString();
            txtName.Text = item.Tag;

            // If the item's type string is not in the list, the item takes whatever the combo
            // shows.
            var typeIndex = this.cmbType.Items.IndexOf(item.DataTypeStr);
            if (typeIndex != -1)
                this.cmbType.SelectedIndex = typeIndex;
            else
            {
                item.DataTypeStr = this.cmbType.Text;
            }

            // Array types get a word-count limit from ConstValueBase.MaxByteCount divided by the
            // element size: Words get half of it, DWords a quarter and DDWords an eighth. Every
            // other type is held to 1.
            if (item.DataType == VarDataTypes.Bytes)
                this.nudNum.Maximum = ConstValueBase.MaxByteCount;
            else if (item.DataType == VarDataTypes.Words)
                this.nudNum.Maximum = ConstValueBase.MaxByteCount / 2;
            else if (item.DataType == VarDataTypes.DWords)
                this.nudNum.Maximum = ConstValueBase.MaxByteCount / 4;
            else if (item.DataType == VarDataTypes.DDWords)
                this.nudNum.Maximum = ConstValueBase.MaxByteCount / 8;
            else
                this.nudNum.Maximum = 1;
            // Single values (below Bytes in the enum) get format and digit settings. The "_String"
            // array types (above String) get an editable word count.
            this.cmbFmt.Enabled = item.DataType < VarDataTypes.Bytes;
            // The word count can only be edited for types above String, which are the "_String"
            // array entries.
            this.nudNum.Enabled = item.DataType > VarDataTypes.String;
            this.lblInteger.Visible = item.DataType < VarDataTypes.Bytes;
            this.nudInteger.Visible = item.DataType < VarDataTypes.Bytes;
            this.lblDecimal.Visible = item.DataType < VarDataTypes.Bytes;
            this.nudDecimal.Visible = item.DataType < VarDataTypes.Bytes;
            // Hex values have no fractional part, so the decimal editor is disabled for that
            // format.
            this.lblDecimal.Enabled = item.DataFmt != DigitalFmts.Hex;
            this.nudDecimal.Enabled = item.DataFmt != DigitalFmts.Hex;

            var fmtIndex = this.cmbFmt.Items.IndexOf(item.DataFmtStr);
            if (fmtIndex != -1)
                this.cmbFmt.SelectedIndex = fmtIndex;
            else
                item.DataFmtStr = this.cmbFmt.Text;

            // Cached for RecipeValueChanged, which uses it to keep integer plus decimal digits
            // within this length.
            numericLen = ConvertHelper.NumericLen(item.DataFmtStr, item.DataTypeStr);
            // Values are clamped into each editor's range. The handlers are detached, so clamping
            // changes only the controls; the item keeps its stored counts until the user edits a
            // control.
            if (item.UsedNum < this.nudNum.Minimum)
                this.nudNum.Value = this.nudNum.Minimum;
            else if (item.UsedNum > this.nudNum.Maximum)
                this.nudNum.Value = this.nudNum.Maximum;
            else
                this.nudNum.Value = item.UsedNum;
            // The integer limit leaves room for the stored decimals, and the decimal limit then
            // uses the clamped integer value. For example, with numericLen 10, DecimalNum 3 and
            // IntegerNum 12, the integer editor shows 7 and the decimal limit is min(3,
            // DecimalLen).
            this.nudInteger.Maximum = numericLen - item.DecimalNum;
            if (item.IntegerNum < this.nudInteger.Minimum)
                this.nudInteger.Value = this.nudInteger.Minimum;
            else if (item.IntegerNum > this.nudInteger.Maximum)
                this.nudInteger.Value = this.nudInteger.Maximum;
            else
                this.nudInteger.Value = item.IntegerNum;
            this.nudDecimal.Maximum = Math.Min(numericLen - this.nudInteger.Value, ConvertHelper.DecimalLen(item.DataFmtStr, item.DataTypeStr, true));
            if (item.DecimalNum < this.nudDecimal.Minimum)
                this.nudDecimal.Value = this.nudDecimal.Minimum;
            else if (item.DecimalNum > this.nudDecimal.Maximum)
                this.nudDecimal.Value = this.nudDecimal.Maximum;
            else
                this.nudDecimal.Value = item.DecimalNum;

            // The handlers are reattached only after every control holds the new item's values.
            txtName.Validating += new System.ComponentModel.CancelEventHandler(RecipeValueChanged);
            nudNum.ValueChanged += RecipeValueChanged;
            nudInteger.ValueChanged += RecipeValueChanged;
            nudDecimal.ValueChanged += RecipeValueChanged;
            cmbType.SelectedIndexChanged += CmbType_SelectedIndexChanged;
            cmbFmt.SelectedIndexChanged += CmbFmt_SelectedIndexChanged;
        }
        #endregion 功能

        #region 控件事件
        private void BtnAdd_MouseClick(object sender, MouseEventArgs e)
        {
            // Counts this dialog's elements and the other tags together, plus the new one. For
            // example, with 10 tags and 1297 elements, 1297+10+1 reaches 1308 and the add is
            // refused, so the two counts together stop at 1307.
            if (recipeItems.Count + recipeTags.Count + 1 >= maxElementCount)
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("配方元素数量已达上限"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            else
            {
                // Ids stay consecutive from recipeId. For example, with recipeId 5 and three
                // elements numbered 5 to 7, the new element gets 8.
                int id = recipeId + recipeItems.Count;
                var item = new RecipeItem(id, GenerateName());
                recipeItems.Add(item);
                // The new element is selected before it is loaded, so the change handlers write to
                // it and not to the element selected before.
                lstElement.SetSelected(lstElement.Items.Count - 1, true);
                LoadRecipeItem(item);
            }
        }
        private void BtnDel_MouseClick(object sender, MouseEventArgs e)
        {
            // Returns when nothing is selected; the same guard opens the Up and Down handlers.
            if (lstElement.SelectedIndex < 0 || lstElement.SelectedIndex >= lstElement.Items.Count)
                return;

            var index = lstElement.SelectedIndex;
            recipeItems.RemoveAt(index);
            // Elements after the removed one move down by one id to keep the ids consecutive. For
            // example, deleting id 6 from 5,6,7,8 gives 5,6,7.
            for (int i = index; i < recipeItems.Count; i++)
                recipeItems[i].Id -= 1;

            // With the list empty no item is selected, so the handlers fired by these resets
            // return at their null check and write nothing.
            if (recipeItems.Count == 0)
            {
                txtId.Clear();
                txtName.Clear();
                cmbType.SelectedIndex = -1;
                cmbFmt.SelectedIndex = -1;
                nudNum.Value = 1;
                nudInteger.Value = 1;
                nudDecimal.Value = 0;
            }
            else
            {
                // The element at the same position is selected, or the new last element when the
                // last one was removed.
                if (index == recipeItems.Count) index--;
                lstElement.SetSelected(index, true);
                LoadRecipeItem(recipeItems[index]);
            }
        }
        private void BtnUp_MouseClick(object sender, MouseEventArgs e)
        {
            if (lstElement.SelectedIndex < 0 || lstElement.SelectedIndex >= lstElement.Items.Count)
                return;

            var index = lstElement.SelectedIndex;
            if (index > 0)
            {
                // The two elements trade ids, and then the upper one is moved below the selected
                // one. For example, selecting C in A5,B6,C7 gives A5,C6,B7.
                var recipeItem = recipeItems[index - 1];
                var tempId = recipeItems[index].Id;
                recipeItems[index].Id = recipeItem.Id;
                recipeItem.Id = tempId;
                recipeItems.RemoveAt(index - 1);
                recipeItems.Insert(index, recipeItem);
            }
        }
        private void BtnDown_MouseClick(object sender, MouseEventArgs e)
        {
            if (lstElement.SelectedIndex < 0 || lstElement.SelectedIndex >= lstElement.Items.Count)
                return;

            var index = lstElement.SelectedIndex;
            if (index < lstElement.Items.Count - 1)
            {
                // This mirrors BtnUp: the lower element trades ids with the selected one and is
                // inserted above it. For example, selecting A in A5,B6,C7 gives B5,A6,C7.
                var recipeItem = recipeItems[index + 1];
                var tempId = recipeItems[index].Id;
                recipeItems[index].Id = recipeItem.Id;
                recipeItem.Id = tempId;
                recipeItems.RemoveAt(index + 1);
                recipeItems.Insert(index, recipeItem);
            }
        }

        private void CmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstElement.SelectedItem == null)
                return;

            var recipeItem = lstElement.SelectedItem as RecipeItem;
            // A "_String" entry splits into two parts: the base type name and the suffix.
            var types = this.cmbType.Text.Split('_');
            if (!Enum.TryParse(types[0], out VarDataTypes type))
            {
                MessageBox.Show(this.cmbType.Text + LanguageHelper.Ins.GetValueFromText("数据类型异常"), LanguageHelper.Ins.GetValueFromText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                if (types.Length > 1)
                {
                    // Multiplying the base type's value by 32 gives the array type. This is the
                    // value that the Bytes, Words, DWords and DDWords checks below compare
                    // against.
                    type = (VarDataTypes)((int)type * 32);
                }
                recipeItem.DataType = type;

                if (recipeItem.DataType == VarDataTypes.Bytes)
                    this.nudNum.Maximum = ConstValueBase.MaxByteCount;
                else if (recipeItem.DataType == VarDataTypes.Words)
                    this.nudNum.Maximum = ConstValueBase.MaxByteCount / 2;
                else if (recipeItem.DataType == VarDataTypes.DWords)
                    this.nudNum.Maximum = ConstValueBase.MaxByteCount / 4;
                else if (recipeItem.DataType == VarDataTypes.DDWords)
                    this.nudNum.Maximum = ConstValueBase.MaxByteCount / 8;
                else
                    this.nudNum.Maximum = 1;

                /* 修改控件时触发联动事件处理相同代码*/
                var dataFmtStr = recipeItem.DataFmtStr;
                // The format handler is detached while the item's format is changed here, and
                // reattached right after.
                this.cmbFmt.SelectedIndexChanged -= CmbFmt_SelectedIndexChanged;
                // Byte and Word cannot hold Float, so they drop to Unsigned. Array types
                // are forced to Unsigned whatever format they had.
                if (type == VarDataTypes.Byte || type == VarDataTypes.Word)
                {
                    recipeItem.DataFmtStr = dataFmtStr == DigitalFmts.Float.ToString() ? DigitalFmts.Unsigned.ToString() : dataFmtStr;
                }
                else
                {
                    recipeItem.DataFmtStr = type > VarDataTypes.String ? DigitalFmts.Unsigned.ToString() : dataFmtStr;
                }
                this.cmbFmt.SelectedIndexChanged += CmbFmt_SelectedIndexChanged;
                /* 数据格式修改触发控件联动结束 */

                if (recipeItem.DataType < VarDataTypes.Bytes)
                {
                    // Digit counts are fitted to the new type's length. For example, with a length
                    // of 5, IntegerNum 7 becomes 5 with no decimals, and IntegerNum 3 with 4
                    // decimals keeps 3 and drops to 2 decimals. Decimals are then capped by
                    // DecimalLen, and the used word count is reset to 1.
                    var len = ConvertHelper.NumericLen(recipeItem.DataFmtStr, type.ToString());
                    if (recipeItem.IntegerNum > len)
                    {
                        recipeItem.IntegerNum = len;
                        recipeItem.DecimalNum = 0;
                    }
                    else if (recipeItem.IntegerNum + recipeItem.DecimalNum > len)
                    {
                        recipeItem.DecimalNum = len - recipeItem.IntegerNum;
                    }
                    var decimalLen = ConvertHelper.DecimalLen(recipeItem.DataFmtStr, type.ToString(), true);
                    recipeItem.DecimalNum = Math.Min(recipeItem.DecimalNum, decimalLen);
                    recipeItem.UsedNum = 1;
                }

                cmbFmt.Enabled = type < VarDataTypes.Bytes;
                nudNum.Enabled = type > VarDataTypes.String;
                nudInteger.Enabled = type < VarDataTypes.Bytes;
                nudDecimal.Enabled = type < VarDataTypes.Bytes && recipeItem.DataFmt != DigitalFmts.Hex;
                // Reloading refreshes the format combo, the word-count limit and the digit editors
                // from the updated item.
                LoadRecipeItem(recipeItem);
            }
        }
        private void CmbFmt_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstElement.SelectedItem == null)
                return;

            var item = lstElement.SelectedItem as RecipeItem;
            // cmbFmt is a drop-down list filled from DigitalFmts names, so any shown entry parses
            // back.
            if (!Enum.TryParse(cmbFmt.Text, out DigitalFmts fmt))
            {
                MessageBox.Show(cmbFmt.Text + LanguageHelper.Ins.GetValueFromText("数据格式异常"), LanguageHelper.Ins.GetValueFromText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                item.DataFmt = fmt;

                var dataTypeStr = item.DataTypeStr;

                cmbType.SelectedIndexChanged -= CmbType_SelectedIndexChanged;
                // The format keeps the current type.
                item.DataTypeStr = dataTypeStr;

                // If the integer digits exceed the new format's length, they are cut to that
                // length and the decimals are cleared. The integer-plus-decimal sum is then
                // checked against the item's own NumericLen, and the decimals are capped by
                // DecimalLen.
                var len = ConvertHelper.NumericLen(fmt.ToString(), item.DataTypeStr);
                if (item.IntegerNum > len)
                {
                    item.IntegerNum = len;
                    item.DecimalNum = 0;
                }
                if (item.IntegerNum + item.DecimalNum > item.NumericLen)
                {
                    item.DecimalNum = item.NumericLen - item.IntegerNum;
                }
                var decimalLen = ConvertHelper.DecimalLen(fmt.ToString(), item.DataTypeStr, true);
                item.DecimalNum = Math.Min(item.DecimalNum, decimalLen);
                cmbType.SelectedIndexChanged += CmbType_SelectedIndexChanged;

                nudDecimal.Enabled = item.DataType < VarDataTypes.Bytes && fmt != DigitalFmts.Hex;
                LoadRecipeItem(item);
            }
        }

        /// <summary>
        /// Shared change handler for the name box and the three numeric editors. It branches on the
        /// sender's type and control Name, and writes into the element selected in the list.
        /// </summary>
        private void RecipeValueChanged(object sender, EventArgs e)
        {
            if (lstElement.SelectedItem == null)
                return;

            var item = lstElement.SelectedItem as RecipeItem;

            if (sender is TextBox txt)
            {
                // A name is checked in this order: not empty, not taken (see IsNameExist), not
                // equal to the localized 序号 or 名称 texts, and free of the characters StringHelper
                // rejects once line breaks are removed. On any failure the box reverts to the
                // stored name with the caret at the end.
                if (txt.Name == "txtName")
                {
                    if (string.IsNullOrEmpty(txt.Text))
                    {
                        MessageBox.Show(LanguageHelper.Ins.GetValueFromText("元素名不能为空！请重新输入"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txt.Text = item.Tag;
                        txt.SelectionStart = txt.Text.Length;
                    }
                    else if (IsNameExist(txt.Text))
                    {
                        MessageBox.Show(txt.Text + LanguageHelper.Ins.GetValueFromText(" 已存在！请重新输入"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txt.Text = item.Tag;
                        txt.SelectionStart = txt.Text.Length;
                    }
                    else if (txt.Text == LanguageHelper.Ins.GetValueFromText("序号") || txt.Text == LanguageHelper.Ins.GetValueFromText("名称"))
                    {
                        MessageBox.Show(txt.Text + LanguageHelper.Ins.GetValueFromText(" 与配方数据中列名冲突！请重新输入"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txt.Text = item.Tag;
                        txt.SelectionStart = txt.Text.Length;
                    }
                    else if (StringHelper.IsSpecialCharSingleBracket(txt.Text.Replace("\r\n", "").Replace("\r", "").Replace("\n", "")))
                    {
                        MessageBox.Show(txt.Text + LanguageHelper.Ins.GetValueFromText("元素名包含非法字符！请重新输入"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txt.Text = item.Tag;
                        txt.SelectionStart = txt.Text.Length;
                        return;
                    }
                    else
                    {
                        item.Tag = txt.Text;
                        // Setting the DataSource to null and back makes the list re-read its
                        // items, so the renamed element is redrawn with its new name.
                        lstElement.DataSource = null;
                        lstElement.DataSource = recipeItems;
                    }
                }
                else if (txt.Name == "txtInteger")
                {
                    if (int.TryParse(txt.Text, out int integerNum))
                    {
                        var range = this.numericLen - item.DecimalNum;
                        if (integerNum > 0 && integerNum <= range)
                        {
                            item.IntegerNum = integerNum;
                        }
                        else
                        {
                            MessageBox.Show(LanguageHelper.Ins.GetValueFromText("整数位数范围") + $"[1 - {range}]", LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            txt.Text = item.IntegerNum.ToString();
                            txt.SelectionStart = txt.Text.Length;
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(txt.Text))
                        {
                            MessageBox.Show(LanguageHelper.Ins.GetValueFromText("整数位数输入有误"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            txt.Text = item.IntegerNum.ToString();
                            txt.SelectionStart = txt.Text.Length;
                        }
                    }
                }
                else if (txt.Name == "txtDecimal")
                {
                    if (int.TryParse(txt.Text, out int decimalNum))
                    {
                        var range = this.numericLen - item.IntegerNum;
                        if (decimalNum >= 0 && decimalNum <= range)
                        {
                            item.DecimalNum = decimalNum;
                        }
                        else
                        {
                            MessageBox.Show(LanguageHelper.Ins.GetValueFromText("小数位数范围") + $"[0 - {range}]", LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            txt.Text = item.DecimalNum.ToString();
                            txt.SelectionStart = txt.Text.Length;
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(txt.Text))
                        {
                            MessageBox.Show(LanguageHelper.Ins.GetValueFromText("小数位数输入有误"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            txt.Text = item.DecimalNum.ToString();
                            txt.SelectionStart = txt.Text.Length;
                        }
                    }
                }
            }
            else if (sender is NumericUpDown num)
            {
                if (num.Name == "nudNum")
                {
                    item.UsedNum = (int)num.Value;
                }
                else if (num.Name == "nudInteger")
                {
                    // The decimal limit is tightened before the new integer count is stored, so
                    // integer plus decimal stays within numericLen. For example, with numericLen
                    // 10 and 8 integer digits, the decimal limit is min(2, DecimalLen).
                    this.nudDecimal.Maximum = Math.Min(numericLen - num.Value, ConvertHelper.DecimalLen(item.DataFmtStr, item.DataTypeStr, true));
                    item.IntegerNum = (int)num.Value;
                }
                else if (num.Name == "nudDecimal")
                {
                    // This mirrors the integer case: the integer limit becomes whatever the new
                    // decimal count leaves of numericLen.
                    this.nudInteger.Maximum = this.numericLen - num.Value;
                    item.DecimalNum = (int)num.Value;
                }
            }
        }
        #endregion 控件事件

        #region lstElement
        /// <summary>
        /// Loads the element under the cursor. It uses IndexFromPoint and not SelectedIndex, so it
        /// works even if the selection has not yet moved to the clicked row. Right clicks, clicks
        /// with no selection, and clicks below the last row, where IndexFromPoint gives -1, are
        /// ignored.
        /// </summary>
        private void LstElement_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                return;

            if (lstElement.SelectedItem == null)
                return;

            var index = lstElement.IndexFromPoint(e.Location);
            if (index < 0 || index >= recipeItems.Count)
                return;

            LoadRecipeItem(recipeItems[index]);
        }
        private void LstElement_DragDrop(object sender, DragEventArgs e)
        {
            Point point = lstElement.PointToClient(new Point(e.X, e.Y));
            var index = lstElement.IndexFromPoint(point);
            if (index < 0)
            {
                index = lstElement.Items.Count - 1;
            }

            var recipeItem = e.Data.GetData(typeof(RecipeItem)) as RecipeItem;
            if (recipeItem.Id > index)
            {
                if (point.Y - (lstElement.ItemHeight * index) > lstElement.ItemHeight / 2)
                    index++;
            }
            else if (recipeItem.Id < index)
            {
                if (point.Y - (lstElement.ItemHeight * index) < lstElement.ItemHeight / 2)
                    index--;
            }

            if (recipeItem.Id == index)
                return;

            recipeItems.Remove(recipeItem);
            recipeItems.Insert(index, recipeItem);

            for (int i = 0; i < recipeItems.Count; i++)
                recipeItems[i].Id = recipeId + i;
        }
        private void LstElement_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        private void LstElement_DrawItem(object sender, DrawItemEventArgs e)
        {
            // An index of -1 is drawn when the list has no items, and nothing is painted then.
            if (e.Index == -1 || e.Index >= lstElement.Items.Count)
                return;

            var rect = e.Bounds;
            Brush brush = SystemBrushes.WindowText;
            // A selected row is filled with the highlight color and its text is drawn in the
            // window color; other rows get the normal window background.
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                e.Graphics.FillRectangle(SystemBrushes.Highlight, rect);
                brush = SystemBrushes.Window;
            }
            else
            {
                e.Graphics.FillRectangle(SystemBrushes.Window, rect);
            }

            var strFormat = new StringFormat
            {
                LineAlignment = StringAlignment.Center
            };
            StringBuilder sb = new StringBuilder();
            var item = lstElement.Items[e.Index] as RecipeItem;

            // Rows read "[id] tag". DrawString wraps inside the rectangle, and
            // LstElement_MeasureItem sizes each row to match.
            sb.AppendFormat("[{0}] {1}", item.Id, item.Tag);
            e.Graphics.DrawString(sb.ToString(), e.Font, brush, rect, strFormat);
        }
        private void LstElement_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            var item = lstElement.Items[e.Index] as RecipeItem;
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("[{0}] {1}", item.Id, item.Tag);
            // The row height is the rounded text height times the number of lines needed to fit
            // into the list width minus 20 pixels. For example, text 250 px wide in a 139 px list
            // gives 250/119+1 = 3.1, which truncates to 3 lines.
            var sizeF = e.Graphics.MeasureString(sb.ToString(), lstElement.Font);
            int itemHeight = (int)Math.Round(sizeF.Height, 0);
            if (lstElement.Width - 20 < sizeF.Width)
            {
                itemHeight *= (int)(sizeF.Width / (lstElement.Width - 20) + 1);
            }
            // The height is only ever raised above the value the event supplies, never lowered.
            if (e.ItemHeight < itemHeight)
            {
                e.ItemHeight = itemHeight;
            }
        }
        #endregion lstElement

        #region Windows 窗体设计器生成的代码
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 6-column, 8-row table. The element list sits in column 0 across rows 1 to 7,
        /// the up and down buttons in column 1, the labels in column 2 and the editors in column 3,
        /// with add and delete on row 1 in columns 4 and 5. The list is owner-drawn with variable
        /// row heights, and both combos are drop-down lists, so their Text is always one of their
        /// entries.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpBase = new System.Windows.Forms.TableLayoutPanel();
            this.lblId = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.txtId = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.lstElement = new System.Windows.Forms.ListBox();
            this.lblList = new System.Windows.Forms.Label();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.lblInteger = new System.Windows.Forms.Label();
            this.lblNum = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbFmt = new System.Windows.Forms.ComboBox();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.nudInteger = new System.Windows.Forms.NumericUpDown();
            this.nudDecimal = new System.Windows.Forms.NumericUpDown();
            this.nudNum = new System.Windows.Forms.NumericUpDown();
            this.tlpBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudInteger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDecimal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNum)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpBase
            // 
            this.tlpBase.ColumnCount = 6;
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 59F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpBase.Controls.Add(this.lblId, 2, 1);
            this.tlpBase.Controls.Add(this.lblName, 2, 2);
            this.tlpBase.Controls.Add(this.lblType, 2, 3);
            this.tlpBase.Controls.Add(this.txtId, 3, 1);
            this.tlpBase.Controls.Add(this.txtName, 3, 2);
            this.tlpBase.Controls.Add(this.cmbType, 3, 3);
            this.tlpBase.Controls.Add(this.lstElement, 0, 1);
            this.tlpBase.Controls.Add(this.lblList, 0, 0);
            this.tlpBase.Controls.Add(this.lblDecimal, 2, 7);
            this.tlpBase.Controls.Add(this.lblInteger, 2, 6);
            this.tlpBase.Controls.Add(this.lblNum, 2, 5);
            this.tlpBase.Controls.Add(this.label1, 2, 4);
            this.tlpBase.Controls.Add(this.cmbFmt, 3, 4);
            this.tlpBase.Controls.Add(this.btnDel, 5, 1);
            this.tlpBase.Controls.Add(this.btnAdd, 4, 1);
            this.tlpBase.Controls.Add(this.btnUp, 1, 1);
            this.tlpBase.Controls.Add(this.btnDown, 1, 3);
            this.tlpBase.Controls.Add(this.nudInteger, 3, 6);
            this.tlpBase.Controls.Add(this.nudDecimal, 3, 7);
            this.tlpBase.Controls.Add(this.nudNum, 3, 5);
            this.tlpBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBase.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tlpBase.Location = new System.Drawing.Point(5, 5);
            this.tlpBase.Name = "tlpBase";
            this.tlpBase.RowCount = 8;
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpBase.Size = new System.Drawing.Size(434, 231);
            this.tlpBase.TabIndex = 1;
            // 
            // lblId
            // 
            this.lblId.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblId.AutoSize = true;
            this.lblId.Location = new System.Drawing.Point(178, 27);
            this.lblId.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblId.Name = "lblId";
            this.lblId.Size = new System.Drawing.Size(56, 17);
            this.lblId.TabIndex = 0;
            this.lblId.Text = "编      号";
            // 
            // lblName
            // 
            this.lblName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(178, 57);
            this.lblName.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(56, 17);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "元素名称";
            // 
            // lblType
            // 
            this.lblType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(178, 87);
            this.lblType.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(56, 17);
            this.lblType.TabIndex = 2;
            this.lblType.Text = "数据类型";
            // 
            // txtId
            // 
            this.txtId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtId.BackColor = System.Drawing.SystemColors.Window;
            this.txtId.Enabled = false;
            this.txtId.Location = new System.Drawing.Point(237, 24);
            this.txtId.Name = "txtId";
            this.txtId.ReadOnly = true;
            this.txtId.Size = new System.Drawing.Size(94, 23);
            this.txtId.TabIndex = 8;
            // 
            // txtName
            // 
            this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpBase.SetColumnSpan(this.txtName, 2);
            this.txtName.Location = new System.Drawing.Point(237, 54);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(144, 23);
            this.txtName.TabIndex = 9;
            // 
            // cmbType
            // 
            this.cmbType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpBase.SetColumnSpan(this.cmbType, 2);
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Location = new System.Drawing.Point(237, 84);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(144, 25);
            this.cmbType.TabIndex = 13;
            // 
            // lstElement
            // 
            this.lstElement.AllowDrop = true;
            this.lstElement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstElement.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.lstElement.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lstElement.FormattingEnabled = true;
            this.lstElement.ItemHeight = 20;
            this.lstElement.Location = new System.Drawing.Point(3, 24);
            this.lstElement.Name = "lstElement";
            this.tlpBase.SetRowSpan(this.lstElement, 7);
            this.lstElement.Size = new System.Drawing.Size(139, 204);
            this.lstElement.TabIndex = 14;
            // 
            // lblList
            // 
            this.lblList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblList.AutoSize = true;
            this.lblList.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblList.Location = new System.Drawing.Point(3, 1);
            this.lblList.Name = "lblList";
            this.lblList.Size = new System.Drawing.Size(65, 20);
            this.lblList.TabIndex = 7;
            this.lblList.Text = "元素列表";
            // 
            // lblDecimal
            // 
            this.lblDecimal.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(178, 207);
            this.lblDecimal.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(56, 17);
            this.lblDecimal.TabIndex = 5;
            this.lblDecimal.Text = "小  数 位";
            // 
            // lblInteger
            // 
            this.lblInteger.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblInteger.AutoSize = true;
            this.lblInteger.Location = new System.Drawing.Point(178, 177);
            this.lblInteger.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblInteger.Name = "lblInteger";
            this.lblInteger.Size = new System.Drawing.Size(56, 17);
            this.lblInteger.TabIndex = 4;
            this.lblInteger.Text = "整  数 位";
            // 
            // lblNum
            // 
            this.lblNum.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblNum.AutoSize = true;
            this.lblNum.Location = new System.Drawing.Point(178, 147);
            this.lblNum.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblNum.Name = "lblNum";
            this.lblNum.Size = new System.Drawing.Size(56, 17);
            this.lblNum.TabIndex = 3;
            this.lblNum.Text = "占用字数";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(178, 117);
            this.label1.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 17);
            this.label1.TabIndex = 19;
            this.label1.Text = "数据格式";
            // 
            // cmbFmt
            // 
            this.cmbFmt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbFmt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFmt.FormattingEnabled = true;
            this.cmbFmt.Location = new System.Drawing.Point(237, 114);
            this.cmbFmt.Name = "cmbFmt";
            this.cmbFmt.Size = new System.Drawing.Size(94, 25);
            this.cmbFmt.TabIndex = 20;
            // 
            // btnDel
            // 
            this.btnDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDel.Location = new System.Drawing.Point(387, 24);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(44, 24);
            this.btnDel.TabIndex = 18;
            this.btnDel.Text = "删除";
            this.btnDel.UseVisualStyleBackColor = true;
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.Location = new System.Drawing.Point(337, 24);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(44, 24);
            this.btnAdd.TabIndex = 17;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = true;
            // 
            // btnUp
            // 
            this.btnUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnUp.Location = new System.Drawing.Point(148, 24);
            this.btnUp.Name = "btnUp";
            this.tlpBase.SetRowSpan(this.btnUp, 2);
            this.btnUp.Size = new System.Drawing.Size(24, 54);
            this.btnUp.TabIndex = 21;
            this.btnUp.Text = "↑";
            this.btnUp.UseVisualStyleBackColor = true;
            // 
            // btnDown
            // 
            this.btnDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnDown.Location = new System.Drawing.Point(148, 84);
            this.btnDown.Name = "btnDown";
            this.tlpBase.SetRowSpan(this.btnDown, 2);
            this.btnDown.Size = new System.Drawing.Size(24, 54);
            this.btnDown.TabIndex = 22;
            this.btnDown.Text = "↓";
            this.btnDown.UseVisualStyleBackColor = true;
            // 
            // nudInteger
            // 
            this.nudInteger.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.nudInteger.Location = new System.Drawing.Point(237, 174);
            this.nudInteger.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudInteger.Name = "nudInteger";
            this.nudInteger.Size = new System.Drawing.Size(94, 23);
            this.nudInteger.TabIndex = 23;
            this.nudInteger.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // nudDecimal
            // 
            this.nudDecimal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.nudDecimal.Location = new System.Drawing.Point(237, 204);
            this.nudDecimal.Name = "nudDecimal";
            this.nudDecimal.Size = new System.Drawing.Size(94, 23);
            this.nudDecimal.TabIndex = 24;
            // 
            // nudNum
            // 
            this.nudNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.nudNum.Location = new System.Drawing.Point(237, 144);
            this.nudNum.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudNum.Name = "nudNum";
            this.nudNum.Size = new System.Drawing.Size(94, 23);
            this.nudNum.TabIndex = 25;
            this.nudNum.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // RecipeElementForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 276);
            this.Controls.Add(this.tlpBase);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "RecipeElementForm";
            this.Padding = new System.Windows.Forms.Padding(5, 5, 5, 0);
            this.Text = "配方元素添加";
            this.Controls.SetChildIndex(this.tlpBase, 0);
            this.tlpBase.ResumeLayout(false);
            this.tlpBase.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudInteger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDecimal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNum)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// RecipeValueChanged finds txtName, nudNum, nudInteger and nudDecimal by their Name
        /// strings, so renaming one of these in the designer also needs that handler changed.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tlpBase;
        private System.Windows.Forms.Label lblId;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Label lblNum;
        private System.Windows.Forms.Label lblInteger;
        private System.Windows.Forms.Label lblDecimal;
        private System.Windows.Forms.Label lblList;
        private System.Windows.Forms.TextBox txtId;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.ListBox lstElement;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbFmt;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.NumericUpDown nudInteger;
        private System.Windows.Forms.NumericUpDown nudDecimal;
        private System.Windows.Forms.NumericUpDown nudNum;
    }
}
