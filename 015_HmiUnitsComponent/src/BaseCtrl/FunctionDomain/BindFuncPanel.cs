/*
 * Edits two ordered lists of function calls for a key, one run on press and one on release, chosen
 * with the action combo box. SetFuncPanel wraps the caller's lists in BindingLists held in
 * functionCallFuncs, with index 0 for press and 1 for release. Selecting an action binds that list
 * to the list box. The add, delete and move buttons then change whichever BindingList is bound.
 * GetCallFuncs and GetCallFunc return copies, and SetFuncPanel must run before them or before any
 * button is used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Hmi.Units.Component.FunctionDomain;

namespace Hmi.Units.Component.BaseCtrl.FunctionDomain
{
    /// <summary>
    /// 功能绑定panel
    /// </summary>
    public partial class BindFuncPanel : UserControl
    {
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Sets the Win32 WS_EX_COMPOSITED extended style, so the control and its children
                // paint together double-buffered, which cuts flicker during rebinding.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        public BindFuncPanel()
        {
            InitializeComponent();

            // This runs after InitializeComponent so the designer texts exist before the language
            // helper replaces them.
            Hmi.BaseTool.LanguageHelper.Ins.SetControlLaunguage(this);

            cmbAction.SelectedIndexChanged += CmbAction_SelectedIndexChanged;
            lstFunc.DoubleClick += LstFunc_DoubleClick;
            btnAdd.Click += BtnAdd_Click;
            btnDel.Click += BtnDel_Click;
            btnUp.Click += BtnUp_Click;
            btnDown.Click += BtnDown_Click;
        }


        /// <summary>
        /// 根据功能数据设置功能面板
        /// </summary>
        /// <param name="pressFuncs">按下功能集</param>
        /// <param name="releaseFuncs">释放功能集</param>
        public void SetFuncPanel(List<FunctionCallFunc> pressFuncs, List<FunctionCallFunc> releaseFuncs)
        {
            // BindingList over a non-empty list wraps the caller's list, so edits here also change
            // it. A null or empty input gets a fresh list that is not tied to the caller.
            functionCallFuncs = new List<BindingList<FunctionCallFunc>>();
            if (pressFuncs == null || pressFuncs.Count == 0)
                functionCallFuncs.Add(new BindingList<FunctionCallFunc>());
            else
                functionCallFuncs.Add(new BindingList<FunctionCallFunc>(pressFuncs));
            if (releaseFuncs == null || releaseFuncs.Count == 0)
                functionCallFuncs.Add(new BindingList<FunctionCallFunc>());
            else
                functionCallFuncs.Add(new BindingList<FunctionCallFunc>(releaseFuncs));
            // Going through -1 makes SelectedIndexChanged fire even when index 0 was already
            // selected, so the new press list is bound; the -1 event stops at the handler's guard.
            cmbAction.SelectedIndex = -1;
            cmbAction.SelectedIndex = 0;
        }

        /// <summary>
        /// 获取功能集
        /// </summary>
        /// <returns></returns>
        public List<FunctionCallFunc>[] GetCallFuncs()
        {
            List<List<FunctionCallFunc>> list = new List<List<FunctionCallFunc>>();
            foreach (var funs in functionCallFuncs)
            {
                // Each list is copied, so later edits in the panel do not alter the returned
                // lists.
                list.Add(new List<FunctionCallFunc>(funs));
            }
            return list.ToArray();
        }

        public List<FunctionCallFunc> GetCallFunc(int index)
        {
            // An index outside 0..1 returns null instead of throwing.
            if (index < 0 || index >= functionCallFuncs.Count)
                return null;
            return new List<FunctionCallFunc>(functionCallFuncs[index]);
        }

        //改变类型
        private void CmbAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbAction.SelectedIndex < 0 || cmbAction.SelectedIndex >= cmbAction.Items.Count)
                return;
            // Clearing the source first forces a full rebind when the new list is assigned.
            lstFunc.DataSource = null;
            lstFunc.DataSource = functionCallFuncs[cmbAction.SelectedIndex];
            lstFunc.DisplayMember = "FuncName";
        }

        //双击修改
        private void LstFunc_DoubleClick(object sender, EventArgs e)
        {
            // With no ValueMember set, SelectedValue is the selected FunctionCallFunc itself.
            if (lstFunc.SelectedValue==null)
                return;
            //修改
            var form = new FunctionCallForm((FunctionCallFunc)lstFunc.SelectedValue);
            if(form.ShowDialog()==DialogResult.OK)
            {
                // Rebinding redraws FuncName after the dialog has edited the item.
                lstFunc.DataSource = null;
                lstFunc.DataSource = functionCallFuncs[cmbAction.SelectedIndex];
                lstFunc.DisplayMember = "FuncName";
            }
        }

        //点击添加
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            if (lstFunc.DataSource == null) return;
            // New calls go into the list that is bound at the moment, so the selected action
            // decides between press and release.
            var data = (BindingList<FunctionCallFunc>)lstFunc.DataSource;
            //添加
            var form = new FunctionCallForm(new FunctionCallFunc(11));
            if (form.ShowDialog() == DialogResult.OK)
            {
                data.Add(form.CallFunc);
            }
        }

        //点击删除
        private void BtnDel_Click(object sender, EventArgs e)
        {
            if ((lstFunc.SelectedIndex < 0 || lstFunc.SelectedIndex >= lstFunc.Items.Count) || lstFunc.DataSource == null) return;
            var data = (BindingList<FunctionCallFunc>)lstFunc.DataSource;
            data.RemoveAt(lstFunc.SelectedIndex);
        }

        //上移动
        private void BtnUp_Click(object sender, EventArgs e)
        {
            if (lstFunc.DataSource == null || lstFunc.SelectedIndex <= 0) return;
            var data = (BindingList<FunctionCallFunc>)lstFunc.DataSource;
            var call = data[lstFunc.SelectedIndex - 1];
            data.RemoveAt(lstFunc.SelectedIndex - 1);
            // SelectedIndex is read again after RemoveAt, so the insert position depends on where
            // the selection sits after the removal.
            data.Insert(lstFunc.SelectedIndex + 1, call);
        }

        //下移动
        private void BtnDown_Click(object sender, EventArgs e)
        {
            // An empty list has SelectedIndex -1, which equals Count - 1, so it returns here.
            if (lstFunc.DataSource == null || lstFunc.SelectedIndex == lstFunc.Items.Count - 1) return;
            var data = (BindingList<FunctionCallFunc>)lstFunc.DataSource;
            var call = data[lstFunc.SelectedIndex + 1];
            data.RemoveAt(lstFunc.SelectedIndex + 1);
            // The lower neighbour is reinserted at the selected position, which puts it above the
            // selected item.
            data.Insert(lstFunc.SelectedIndex, call);
        }
    }
}
