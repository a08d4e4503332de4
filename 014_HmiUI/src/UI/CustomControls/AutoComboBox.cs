/*
 * Narrows a combo box's items to the entries of a fixed string list that contain the typed text.
 * When focus leaves or the list closes, it puts the text back to a list entry. InitControl copies
 * the list, attaches the handlers and fills the items, so nothing filters before it is called. On
 * each text change, this_TextUpdate collects matches into listNew, and BindComboBox moves them
 * into Items and empties listNew. CbxNowStr is non-empty only while this_TextUpdate runs, and
 * BindComboBox and this_DropDown read it to decide whether to reload the full list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Hmi.UI.UI.CustomControls
{
    public class AutoComboBox : ComboBox
    {
        private IContainer components = null;

        public AutoComboBox()
        {
            InitializeComponent();
            Hmi.BaseTool.LanguageHelper.Ins.SetControlLaunguage(this);
        }

        List<string> listOnit = new List<string>();//初始数据集合
        List<string> listNew = new List<string>();//用来保存用户输入得到的搜索数据集合
        string CbxNowStr = "";
        string CbxOldStr = "";

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="listOnit">数据集合</param>
        public void InitControl(List<string> listOnit)
        {
            this.listOnit.Clear();
            this.listOnit.AddRange(listOnit);
            this.TextUpdate += this_TextUpdate;
            this.DropDown += this_DropDown;
            this.DropDownClosed += this_LostFocus;
            this.LostFocus += this_LostFocus;
            this.SelectionChangeCommitted += this_SelectionChangeCommitted;
            BindComboBox();
        }


        /// <summary>
        /// 绑定下拉数据源
        /// </summary>
        void BindComboBox()
        {
            // Matches take precedence over the full list. When typed text matches nothing, listNew
            // is empty and CbxNowStr is set, so neither branch runs and Items stays as
            // this_TextUpdate cleared it.
            if (listNew.Count > 0)
            {
                if (this.Items.Count > 0)
                {
                    this.Items.Clear();
                }
                this.Items.AddRange(listNew.ToArray());
                // The drop-down is sized to show every match, up to the 100 items the control allows.
                MaxDropDownItems = Math.Min(listNew.Count, 100);
                // Emptied so that the next bind with no new matches falls back to the full list.
                listNew.Clear();
            }

            else if (listOnit.Count > 0 && CbxNowStr == "")
            {
                if (this.Items.Count > 0)
                {
                    this.Items.Clear();
                }
                // Null entries are dropped from the stored list itself, not just from this
                // binding.
                listOnit.RemoveAll(t => t == null);
                this.Items.AddRange(listOnit.ToArray());
            }
        }


        /// <summary>
        /// 文本发生改变后检索关键字，绑定到下拉框数据源
        /// </summary>
        private void this_TextUpdate(object sender, EventArgs e)
        {
            // Set before binding so that BindComboBox does not refill the full list when nothing
            // matches.
            CbxNowStr = Text;
            CbxOldStr = CbxNowStr;
            this.DroppedDown = false;
            if (this.Items.Count > 0)
            {
                this.Items.Clear();
            }
            if (listNew.Count > 0)
            {
                listNew.Clear();
            }
            foreach (string s in listOnit)
            {
                // This is an ordinal, case-sensitive substring test on the trimmed text: typing "
                // ab " matches "xabc" but not "XABC", and blank text matches every entry.
                if (s.Contains(Text.Trim()))
                {
                    listNew.Add(s);
                }
            }
            BindComboBox();
            // The list opens only for non-blank text whose first match differs from it; typing
            // exactly "abc" when "abc" is the first match leaves it closed.
            if (this.Text.Trim() != "")
            {
                if (this.Items.Count > 0)
                {
                    if (this.Text.Trim() != this.Items[0].ToString().Trim())
                    {
                        this.DroppedDown = true;
                    }
                }
            }

            // The typed text is written back from the saved copy, and the caret is moved to its
            // end so typing continues after the last character.
            this.Text = CbxNowStr;
            CbxNowStr = "";
            this.Cursor = Cursors.Default;
            this.SelectionStart = this.Text.Length;

        }

        /// <summary>
        /// 弹出时加载数据
        /// </summary>
        private void this_DropDown(object sender, EventArgs e)
        {
            // When the user opens the list, CbxNowStr is empty, so listNew is cleared and the full
            // list is bound.
            if (CbxNowStr == "")
            {
                if (this.Items.Count > 0)
                {
                    this.Items.Clear();
                }
                if (listNew.Count > 0)
                {
                    listNew.Clear();
                }
                BindComboBox();
            }
            this.Cursor = Cursors.Default;
            this.SelectionStart = this.Text.Length;
        }

        string preString = "";
        /// <summary>
        /// Also runs on DropDownClosed. Text not in the list is replaced by the last accepted
        /// value, or by the first entry if there is none; an empty list leaves the text as it is.
        /// </summary>
        private void this_LostFocus(object sender, EventArgs e)
        {
            // The test is an exact, case-sensitive match, so "abc" reverts when the list holds
            // only "ABC". preString starts empty, so before any value is accepted, unmatched text
            // becomes the first entry.
            if (!listOnit.Contains(Text))
            {
                if (!listOnit.Contains(preString))
                {
                    if (listOnit.Count > 0)
                    {
                        Text = listOnit[0];
                    }
                }
                else
                {
                    Text = preString;
                }
            }
            else
            {
                preString = Text;
            }
        }

        private void this_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Copies the committed item into Text, so the box shows the exact entry, which then
            // passes the check in this_LostFocus.
            if (SelectedItem != null)
            {
                CbxOldStr = SelectedItem.ToString();
                Text = SelectedItem.ToString();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
