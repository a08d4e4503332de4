/*
 * Backs the property dialog for a function-key unit: Load copies the unit's press and release
 * function queues, text styles, key binding, sound, images, security and position into the tab
 * pages, and OnOk writes the edited state back and registers the control's references with the
 * project again. The two function queues live in actionFuncs, indexed by ButtonState, and
 * cmbAction picks which one lstSel shows; the add, delete and move buttons edit that bound list in
 * place, and a double-click opens a modal editor for the selected function. Text styles are edited
 * in the styles array, with status naming the slot that the status combo, font panel and image
 * panel currently show. OnApply runs OnOk, hands the unit to the update callback, then replaces it
 * with an ObjectClone.DeepClone result and rebuilds the lists from that object.
 */
using Hmi.BaseTool;
using Hmi.Core.Tool;
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.Project.Modules.Enums;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Style;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.UI.UI.UserControls;
using Hmi.UI.UserControls;
using Hmi.Units.Component.BasePanelHandle;
using Hmi.OBVITEC.Core.Tool;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Hmi.Units.Component.FunctionKey
{
    public partial class FunctionKeyForm : HMIBaseForm
    {
        /// <summary>
        /// The unit being edited; Load reads from it and OnOk writes to it, and OnApply swaps it
        /// for the cloned object, so callers reading FunctionKeyObject after Apply get that object.
        /// </summary>
        FunctionKeyUnit functionKeyUnit;
        public FunctionKeyUnit FunctionKeyObject { get { return functionKeyUnit; } set { functionKeyUnit = value; } }
        /// <summary>
        /// Editable function queues, one BindingList per ButtonState value: the Up slot mirrors
        /// PressStates and the Down slot ReleaseStates. cmbAction's selected index is used directly
        /// as the index into this array, and the lists hold the same BaseFuncRes objects as the
        /// unit's queues, so an editor dialog changing an item changes it there too.
        /// </summary>
        private BindingList<BaseFuncRes>[] actionFuncs;
        /// <summary>
        /// Maps each Funcs member name to its localized caption for drawing lstFuncs;
        /// LstFuncs_DrawItem reads it with the indexer, so every Funcs value listed there needs an
        /// entry.
        /// </summary>
        Dictionary<string, string> funcCHName;
        /// <summary>
        /// Runs each time the window handle is created and adds one extra extended-style bit to
        /// what the base form requests.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams parms = base.CreateParams;
                parms.ExStyle |= 0x02000000;
                return parms;
            }
        }
        /// <summary>
        /// Only builds controls, wires handlers and fills the caption table; all data binding waits
        /// for Load.
        /// </summary>
        public FunctionKeyForm(FunctionKeyUnit functionKeyUnit, UpdatePropertyDel updateHandler, bool isOnCreate) : base(updateHandler, isOnCreate)
        {
            // InitializeComponent runs first so the designer-created controls exist when
            // LanguageHelper is applied to the form.
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
            this.functionKeyUnit = functionKeyUnit;
            this.Load += FunctionKeyForm_Load;
            cmbAction.SelectedIndexChanged += CmbAction_SelectedIndexChanged;
            lstSel.DrawItem += LstSel_DrawItem;
            lstSel.MeasureItem += LstSel_MeasureItem;
            lstSel.MouseDoubleClick += LstSel_MouseDoubleClick;
            lstFuncs.DrawItem += LstFuncs_DrawItem;
            lstFuncs.MouseMove += LstFuncs_MouseMove;
            lstFuncs.MouseLeave += LstFuncs_MouseLeave;
            btnAdd.MouseClick += BtnAdd_MouseClick;
            btnDel.MouseClick += BtnDel_MouseClick;
            btnUp.MouseClick += BtnUp_MouseClick;
            btnDown.MouseClick += BtnDown_MouseClick;
            btnSync.MouseClick += BtnSync_MouseClick;
            chkTextVisible.CheckedChanged += ChkTextVisible_CheckedChanged;
            grpFont.Paint += (sender, e) =>
            {
                GrpHelper.Paint(grpFont);
            };

            // Captions go through LanguageHelper once, at construction, so the table holds text in
            // the language active at that moment.
            funcCHName = new Dictionary<string, string>()
            {
                { "SetCoil", LanguageHelper.Ins.GetValueFromText("设置线圈") },
                { "SetData", LanguageHelper.Ins.GetValueFromText("设置数据") },
                { "Arithmetic", LanguageHelper.Ins.GetValueFromText("四则运算") },
                { "SendData", LanguageHelper.Ins.GetValueFromText("数据传输") },
                { "SwitchScreen", LanguageHelper.Ins.GetValueFromText("画面切换") },
                { "OpenWin", LanguageHelper.Ins.GetValueFromText("调用窗口") },
                { "CloseWin", LanguageHelper.Ins.GetValueFromText("关闭窗口") },
                { "ImportCSVdata", LanguageHelper.Ins.GetValueFromText("导入CSV") },
                { "ExportCSVdata", LanguageHelper.Ins.GetValueFromText("导出CSV") },
                { "UploadRecipe", LanguageHelper.Ins.GetValueFromText("上传配方") },
                { "DownloadRecipe", LanguageHelper.Ins.GetValueFromText("下载配方") },
                { "CallbackFunc", LanguageHelper.Ins.GetValueFromText("函数调用") },
                { "PrintScreen", LanguageHelper.Ins.GetValueFromText("画面打印") },
                { "EditRecipe", LanguageHelper.Ins.GetValueFromText("配方编辑") }
            };
        }
        /// <summary>
        /// keyStates,Csses数组元素的含义，按照ButtonState的值确定
        /// </summary>
        StringStyle[] styles = new StringStyle[2];
        /// <summary>
        /// Index of the style slot currently shown by cmbStatus, the font panel and the image
        /// panel; it starts at the ButtonState.Up value and is changed only in
        /// CmbStatus_SelectedIndexChanged.
        /// </summary>
        int status = (int)ButtonState.Up;
        /// <summary>
        /// Created in Load from the multi-language, string style and image panels; style changes
        /// and the final OnOK go through it.
        /// </summary>
        MutiFontControl _muti;
        /// <summary>
        /// Row of lstFuncs under the mouse, or -1 when none; while drawing it takes priority over
        /// the selection colour.
        /// </summary>
        int mouseIndex = -1;

        /// <summary>
        /// PressStates is passed as a ToList copy and ReleaseStates as is, but BindFuncReses builds
        /// a fresh BindingList either way, so neither list of the unit changes until OnOk.
        /// </summary>
        private void FunctionKeyForm_Load(object sender, EventArgs e)
        {
            ctrlDescPanel.SetCtrlIdAndDesc(functionKeyUnit);
            //绑定功能
            lstFuncs.DataSource = Enum.GetValues(typeof(Funcs));
            //功能列表
            actionFuncs = new BindingList<BaseFuncRes>[(int)ButtonState.Max];
            //按下功能
            BindFuncReses((int)ButtonState.Up, functionKeyUnit.PressStates.ToList());
            //松开功能
            BindFuncReses((int)ButtonState.Down, functionKeyUnit.ReleaseStates);

            // The function lists are built before cmbAction gets its DataSource, because binding
            // the combo can raise SelectedIndexChanged and that handler indexes actionFuncs.
            cmbAction.DataSource = LanguageHelper.Ins.GetValuesFromStringArray(Enum.GetValues(typeof(Actions)));

            //键绑定
            keyBindingPanel.SetKeyBindingPanel(functionKeyUnit.KeyRes);

            soundSetPanel.InitSoundPanel(functionKeyUnit.SoundRes);

            imgPanel.CtrlName = functionKeyUnit.CtrlName;
            imgPanel.WinNo = (ushort)functionKeyUnit.WinNo;
            // The second argument is true only when both the Up and Down key images are non-empty.
            imgPanel.Init(functionKeyUnit.Keys, functionKeyUnit.Keys[(int)ButtonState.Up].IsEmpty == false && functionKeyUnit.Keys[(int)ButtonState.Down].IsEmpty == false);
            imgPanel.SetStrings(functionKeyUnit.Txt.DefaultText, functionKeyUnit.Csses);
            imgPanel.SelectedStateChanged += ImgPanel_SelectedStateChanged;
            // Offers status numbers 0 to Txt.Count - 1; for a Txt.Count of 2 the combo lists 0 and
            // 1.
            cmbStatus.DataSource = Enumerable.Range(0, functionKeyUnit.Txt.Count).ToList();
            // Attached only after the combo is bound and before _muti exists, so a change event
            // raised by the binding does not reach a handler that calls _muti.
            cmbStatus.SelectedIndexChanged += CmbStatus_SelectedIndexChanged;
            _muti = new MutiFontControl(multiLangsPanel, stringPanel, imgPanel);
            // styles holds the result of DeepCopyByBinary on Csses and is the array edited from
            // now on; Csses itself is replaced only in OnOk.
            styles = SerializableHelper.DeepCopyByBinary(functionKeyUnit.Csses);
            _muti.SetStyle(styles[status]);
            multiLangsPanel.LoadMultiLanguagePanel(functionKeyUnit.Txt, functionKeyUnit.Csses[status]);
            chkTextVisible.Checked = functionKeyUnit.Txt.IsTextVisble;
            securityPanel.SetSecureProperty(functionKeyUnit.Perm);
            localPanel.SetControlSize(functionKeyUnit);
            PartHelper.UpdateEvent(this);
            // The key binding panel starts hidden and is shown only when the project has the
            // Keyboard feature.
            if (ProjectControl.Instance.ProjectSettingControl.ContainFeature(HMIFeature.Keyboard))
            {
                keyBindingPanel.Visible = true;
            }
        }

        /// <summary>
        /// 加载函数区界面
        /// </summary>
        /// <param name="state">状态</param>
        /// <param name="reses">函数队列</param>
        private void BindFuncReses(int state, List<BaseFuncRes> reses)
        {
            // A state outside actionFuncs leaves the array untouched; otherwise the slot is
            // replaced by a new list, dropping whatever was bound before, which OnApply relies on
            // when it rebinds from the cloned unit.
            if (state >= 0 && state < actionFuncs.Length)
            {
                actionFuncs[state] = new BindingList<BaseFuncRes>();
                foreach (BaseFuncRes item in reses)
                {
                    // SetTitle runs before the item is listed because LstSel_DrawItem and
                    // LstSel_MeasureItem read Title.
                    item.InitVarInfos();
                    item.SetTitle();
                    actionFuncs[state].Add(item);
                }
            }
        }

        /// <summary>
        /// 创建功能
        /// </summary>
        private BaseFuncRes CreateFuncRes(int func)
        {
            // Maps a Funcs value to its function object, passing the numeric value to the
            // constructor; any value without a case returns null.
            BaseFuncRes res = null;
            switch ((Funcs)func)
            {
                case Funcs.SetCoil:
                    res = new SetCoilKeyFunc(func);
                    break;
                case Funcs.SetData:
                    res = new SetDataKeyFunc(func);
                    break;
                case Funcs.Arithmetic:
                    res = new ArithmeticKeyFunc(func);
                    break;
                case Funcs.SendData:
                    res = new SendDataKeyFunc(func);
                    break;
                case Funcs.SwitchScreen:
                    res = new SwitchScreenKeyFunc(func);
                    break;
                case Funcs.OpenWin:
                    res = new OpenWinKeyFunc(func);
                    break;
                case Funcs.CloseWin:
                    res = new CloseWinKeyFunc(func);
                    break;
                case Funcs.ImportCSVdata:
                    res = new ImportCSVKeyFunc(func);
                    break;
                case Funcs.ExportCSVdata:
                    res = new ExportCSVKeyFunc(func);
                    break;
                case Funcs.UploadRecipe:
                    res = new UpLoadRecipeKeyFunc(func);
                    break;
                case Funcs.DownloadRecipe:
                    res = new DownLoadRecipeKeyFunc(func);
                    break;
                case Funcs.CallbackFunc:
                    res = new FunctionCallKeyFunc(func);
                    break;
                case Funcs.PrintScreen:
                    res = new PrintScreenKeyFunc(func);
                    break;                
                default:
                    break;
            }
            return res;
        }

        /// <summary>
        /// 变化动作列表事件
        /// </summary>
        private void CmbAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebinding goes through null first so lstSel drops the old list; when the action
            // index is past the end of actionFuncs the list stays unbound, and the add, delete and
            // move buttons then do nothing because they find no items or a null DataSource.
            if (cmbAction.SelectedIndex < 0 || cmbAction.SelectedIndex >= cmbAction.Items.Count) return;
            lstSel.DataSource = null;
            if (cmbAction.SelectedIndex < actionFuncs.Length)
            {
                lstSel.DataSource = actionFuncs[cmbAction.SelectedIndex];
            }
        }

        /// <summary>
        /// 添加函数到变化列表
        /// </summary>
        private void BtnAdd_MouseClick(object sender, MouseEventArgs e)
        {
            // Needs both a selected function in lstFuncs and a bound lstSel list; the new item
            // goes to the end of the list for the action cmbAction currently shows.
            if (lstFuncs.SelectedIndex < 0 || lstFuncs.SelectedIndex >= lstFuncs.Items.Count) return;

            BindingList<BaseFuncRes> reses = (BindingList<BaseFuncRes>)lstSel.DataSource;
            if (reses != null)
            {
                // SelectedItem is a boxed Funcs value from the enum DataSource, unboxed here to
                // its int value.
                int func = (int)lstFuncs.SelectedItem;

                BaseFuncRes newRes = CreateFuncRes(func);
                newRes.InitVarInfos();
                newRes.SetTitle();
                reses.Add(newRes);
            }
        }

        /// <summary>
        /// 删除选中函数
        /// </summary>
        private void BtnDel_MouseClick(object sender, MouseEventArgs e)
        {
            // Variable references are released with RemoveVarIdRef before the item is removed;
            // OnOk registers only the items still listed.
            if (lstSel.SelectedIndex < 0 || lstSel.SelectedIndex >= lstSel.Items.Count) return;

            BindingList<BaseFuncRes> reses = (BindingList<BaseFuncRes>)lstSel.DataSource;
            BaseFuncRes funcObj = lstSel.SelectedItem as BaseFuncRes;
            if (funcObj != null)
            {
                funcObj.RemoveVarIdRef();
            }
            if (reses != null)
            {
                reses.RemoveAt(lstSel.SelectedIndex);                
            }
        }

        /// <summary>
        /// 上移选中函数
        /// </summary>
        private void BtnUp_MouseClick(object sender, MouseEventArgs e)
        {
            // Moves the selected item up by taking its upper neighbour out and reinserting it
            // below. With [A, B, C] and C selected at 2: B is removed, giving [A, C], then
            // inserted at 2, giving [A, C, B]. The first row does not move.
            if (lstSel.SelectedIndex < 0 || lstSel.SelectedIndex >= lstSel.Items.Count) return;

            BindingList<BaseFuncRes> reses = (BindingList<BaseFuncRes>)lstSel.DataSource;
            int curPos = lstSel.SelectedIndex;
            if (reses != null && curPos != 0)
            {
                BaseFuncRes res = reses[curPos - 1];
                reses.RemoveAt(curPos - 1);
                reses.Insert(curPos, res);
            }
        }

        /// <summary>
        /// 下移选中函数
        /// </summary>
        private void BtnDown_MouseClick(object sender, MouseEventArgs e)
        {
            // Mirror of the up button: the lower neighbour is taken out and reinserted at the
            // selected index. With [A, B, C] and A at 0: B is removed, giving [A, C], then
            // inserted at 0, giving [B, A, C]. The last row does not move.
            if (lstSel.SelectedIndex < 0 || lstSel.SelectedIndex >= lstSel.Items.Count) return;

            BindingList<BaseFuncRes> reses = (BindingList<BaseFuncRes>)lstSel.DataSource;
            int curPos = lstSel.SelectedIndex;
            if (reses != null && curPos != reses.Count - 1)
            {
                BaseFuncRes res = reses[curPos + 1];
                reses.RemoveAt(curPos + 1);
                reses.Insert(curPos, res);
            }
        }

        /// <summary>
        /// 双击列表项设置相关参数
        /// </summary>
        private void LstSel_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Opens the modal editor matching the item's Func value, handing it the selected
            // object itself cast to its concrete type; the SetData editor also receives
            // cmbAction's index.
            if (lstSel.SelectedItem == null) return;

            Funcs item = (Funcs)(lstSel.SelectedItem as BaseFuncRes).Func;
            switch (item)
            {
                case Funcs.SetCoil:
                    using (SetCoilKeyForm setCoil = new SetCoilKeyForm(lstSel.SelectedItem as SetCoilKeyFunc)) { setCoil.ShowDialog(); }
                    break;
                case Funcs.SetData:
                    using (SetDataKeyForm setData = new SetDataKeyForm(lstSel.SelectedItem as SetDataKeyFunc, cmbAction.SelectedIndex)) { setData.ShowDialog(); }
                    break;
                case Funcs.Arithmetic:
                    using (ArithmeticKeyForm arithmetic = new ArithmeticKeyForm(lstSel.SelectedItem as ArithmeticKeyFunc)) { arithmetic.ShowDialog(); }
                    break;
                case Funcs.SendData:
                    using (SendDataKeyForm sendData = new SendDataKeyForm(lstSel.SelectedItem as SendDataKeyFunc)) { sendData.ShowDialog(); }
                    break;
                case Funcs.SwitchScreen:
                    using (SwitchScreenKeyForm switchScreen = new SwitchScreenKeyForm(lstSel.SelectedItem as SwitchScreenKeyFunc)) { switchScreen.ShowDialog(); }
                    break;
                case Funcs.OpenWin:
                    using (OpenWinKeyForm openwin = new OpenWinKeyForm(lstSel.SelectedItem as OpenWinKeyFunc)) { openwin.ShowDialog(); }
                    break;
                case Funcs.CloseWin:
                    using (CloseWinKeyForm closewin = new CloseWinKeyForm(lstSel.SelectedItem as CloseWinKeyFunc)) { closewin.ShowDialog(); }
                    break;
                case Funcs.ImportCSVdata:
                    using (ImportCSVKeyForm importCSV = new ImportCSVKeyForm(lstSel.SelectedItem as ImportCSVKeyFunc)) { importCSV.ShowDialog(); }
                    break;
                case Funcs.ExportCSVdata:
                    using (ExportCSVKeyForm export = new ExportCSVKeyForm(lstSel.SelectedItem as ExportCSVKeyFunc)) { export.ShowDialog(); }
                    break;
                case Funcs.UploadRecipe:
                    using (UpLoadRecipeKeyForm upLoad = new UpLoadRecipeKeyForm(lstSel.SelectedItem as UpLoadRecipeKeyFunc)) { upLoad.ShowDialog(); }
                    break;
                case Funcs.DownloadRecipe:
                    using (DownLoadRecipeKeyForm downToPlc = new DownLoadRecipeKeyForm(lstSel.SelectedItem as DownLoadRecipeKeyFunc)) { downToPlc.ShowDialog(); }
                    break;
                case Funcs.CallbackFunc:
                    using (FunctionCallKeyForm callback = new FunctionCallKeyForm(lstSel.SelectedItem as FunctionCallKeyFunc)) { callback.ShowDialog(); }
                    break;
                case Funcs.PrintScreen:
                    PrintScreenKeyForm printScreen = new PrintScreenKeyForm(lstSel.SelectedItem as PrintScreenKeyFunc);
                    printScreen.ShowDialog();
                    break;                
                default:
                    break;
            }
            // Binding null and then the same list again makes lstSel rebuild its rows, so
            // MeasureItem and DrawItem run again for a Title the editor may have changed.
            var tmp = (BindingList<BaseFuncRes>)lstSel.DataSource;
            lstSel.DataSource = null;
            lstSel.DataSource = tmp;
        }

        /// <summary>
        /// 重绘变化动作函数列表
        /// </summary>
        private void LstSel_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Index -1 is passed when there is no item to draw; a selected row uses highlight
            // colours, others a white fill, and the text is the item's Title.
            if (e.Index == -1) return;

            Rectangle rect = e.Bounds;

            Brush brush = SystemBrushes.WindowText;
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                e.Graphics.FillRectangle(SystemBrushes.Highlight, rect);
                brush = SystemBrushes.HighlightText;
            }
            else
            {
                e.Graphics.FillRectangle(Brushes.White, rect);
            }

            string str = (lstSel.Items[e.Index] as BaseFuncRes).Title;
            e.Graphics.DrawString(str, e.Font, brush, rect, PartHelper.DefGraphicsStringFormat);
        }

        /// <summary>
        /// Rows are OwnerDrawVariable: each row's height is raised to the rounded height of its
        /// Title wrapped at the list width less its left and right margins, but never lowered below
        /// the ItemHeight of 20. A title measuring 37.6 pixels gives 38; one measuring 17 keeps 20.
        /// </summary>
        private void LstSel_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            string str = (lstSel.Items[e.Index] as BaseFuncRes).Title;
            SizeF size = e.Graphics.MeasureString(str, lstSel.Font, lstSel.Bounds.Width - lstSel.Margin.Left - lstSel.Margin.Right, PartHelper.DefGraphicsStringFormat);
            int minHeight = (int)Math.Round(size.Height, 0);
            if (e.ItemHeight < minHeight)
            {
                e.ItemHeight = minHeight;
            }
        }

        /// <summary>
        /// 重绘可用功能
        /// </summary>
        private void LstFuncs_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The hover colour wins over the selection colour, so the row under the mouse shows
            // HotTrack even when it is also selected.
            if (e.Index == -1) return;

            Graphics graphics = e.Graphics;
            Rectangle rectangle = e.Bounds;
            // Width shrinks by one because the closing DrawRectangle outline reaches one pixel
            // past the rectangle's width, which would otherwise fall outside the item bounds.
            rectangle.Width -= 1;

            Brush brush = SystemBrushes.WindowText;
            if (mouseIndex != -1 && e.Index == mouseIndex)
            {
                graphics.FillRectangle(SystemBrushes.HotTrack, rectangle);
                brush = SystemBrushes.HighlightText;
            }
            else if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                graphics.FillRectangle(SystemBrushes.Highlight, rectangle);
                brush = SystemBrushes.HighlightText;
            }
            else
            {
                graphics.FillRectangle(Brushes.White, rectangle);
            }

            StringFormat graphicsString = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            // Items are Funcs values, so the caption is looked up in funcCHName by the member's
            // name.
            string str = Enum.GetName(typeof(Funcs), lstFuncs.Items[e.Index]);
            graphics.DrawString(funcCHName[str], e.Font, brush, rectangle, graphicsString);

            graphics.DrawRectangle(Pens.Gray, rectangle);
        }

        /// <summary>
        /// A point below the last row fails the range check and leaves mouseIndex at its last row;
        /// the list is refreshed only when the hovered row changes, not on every move.
        /// </summary>
        private void LstFuncs_MouseMove(object sender, MouseEventArgs e)
        {
            int index = lstFuncs.IndexFromPoint(new Point(e.X, e.Y));
            if (index >= 0 && index < lstFuncs.Items.Count && index != mouseIndex)
            {
                mouseIndex = index;
                lstFuncs.Refresh();
            }
        }

        /// <summary>
        /// Clears the hover row so no item keeps the HotTrack fill after the pointer leaves.
        /// </summary>
        private void LstFuncs_MouseLeave(object sender, EventArgs e)
        {
            if (mouseIndex != -1)
            {
                mouseIndex = -1;
                lstFuncs.Refresh();
            }
        }

        /// <summary>
        /// Keeps status in step with the combo and shows that slot's style, passing the slot number
        /// along with it.
        /// </summary>
        private void CmbStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbStatus.SelectedIndex >= 0 && cmbStatus.SelectedIndex < cmbStatus.Items.Count)
            {
                status = cmbStatus.SelectedIndex;
                _muti.SetStyle(styles[status], status);
            }
        }

        /// <summary>
        /// Copies the current slot's style into every other slot, each as its own
        /// ObjectClone.DeepClone result so a later edit to one slot does not touch the others, and
        /// passes each new style with its slot number to the image panel preview.
        /// </summary>
        private void BtnSync_MouseClick(object sender, MouseEventArgs e)
        {
            for (int i = 0; i < styles.Length; i++)
            {
                if (i != status)
                {
                    styles[i] = ObjectClone.DeepClone(styles[status]);
                    imgPanel.SetFontStyle(styles[i], i);                   
                }
            }
        }

        protected override void OnOk()
        {
            base.OnOk();
            functionKeyUnit.CtrlDescription = ctrlDescPanel.CtrlDesc;
            localPanel.GetControlSize(functionKeyUnit);

            //按下
            functionKeyUnit.PressStates.Clear();
            // Every earlier registration of this control, found by CtrlName and WinNo, is removed
            // from the macros, the page list and the recipe table before the queues are rebuilt,
            // so deleted functions leave no entries; UpdateVarIdRef and UpdateFunctions then
            // register the current items.
            HMIProject_V3 prj = Hmi.UI.UIHelper.Ins.Project;
            prj.Macros.RemoveUsedCtrls(functionKeyUnit.CtrlName, functionKeyUnit.WinNo);
            ProjectControl.Instance.ProjectPagesControl.DelWinUsedCtrl(functionKeyUnit.CtrlName, functionKeyUnit.WinNo);
            prj.DataTables.XJRecipeDT.RemoveUsedCtrl(functionKeyUnit.CtrlName, functionKeyUnit.WinNo);
            List<BaseFuncRes>[] queues;
            {
                // The Up list becomes PressStates and the Down list ReleaseStates, in the order
                // shown in lstSel, which the move buttons set.
                foreach (BaseFuncRes item in actionFuncs[(int)ButtonState.Up])
                {
                    functionKeyUnit.PressStates.Add(item);
                    item.UpdateVarIdRef(functionKeyUnit.CtrlName);
                }
                functionKeyUnit.ReleaseStates.Clear();
                foreach (BaseFuncRes item in actionFuncs[(int)ButtonState.Down])
                {
                    functionKeyUnit.ReleaseStates.Add(item);
                    item.UpdateVarIdRef(functionKeyUnit.CtrlName);
                }
                queues = new List<BaseFuncRes>[] { functionKeyUnit.PressStates, functionKeyUnit.ReleaseStates };
            }
            PartHelper.UpdateFunctions(queues, functionKeyUnit.CtrlName, functionKeyUnit.WinNo);
            functionKeyUnit.KeyRes = keyBindingPanel.GetKeyBindingRes();
            // SoundRes is cleared first and refilled only while soundSetPanel.Visible is true;
            // otherwise the unit keeps an empty SoundRes.
            functionKeyUnit.SoundRes.Clear();
            if (soundSetPanel.Visible)
            {
                functionKeyUnit.SoundRes = soundSetPanel.OnOk();
            }
            //处理多语言
            functionKeyUnit.Txt = multiLangsPanel.GetStringRes();
            // The text resource is registered under this control only while text is shown; with
            // the box unticked it is removed.
            if (chkTextVisible.Checked)
            {
                PartHelper.UpdateRes(functionKeyUnit.Txt, functionKeyUnit.CtrlName, functionKeyUnit.WinNo);
            }
            else
            {
                PartHelper.RemoveRes(functionKeyUnit.CtrlName, functionKeyUnit.WinNo);
            }
            // Csses is assigned the styles array itself, so OnApply points styles at the clone's
            // Csses afterwards to keep the two in step.
            _muti.OnOK(styles, chkTextVisible.Checked);
            functionKeyUnit.Csses = styles;
            //计算最小宽高
            if (!functionKeyUnit.Txt.IsTextVisble)
            {
                functionKeyUnit.MinSize.Width = 1;
                functionKeyUnit.MinSize.Height = 1;
            }
            else
            {
                using (Graphics g = CreateGraphics())
                {
                    functionKeyUnit.MinSize = PartHelper.GetTextSizeMuti(g, functionKeyUnit.Txt, functionKeyUnit.Csses);
                }
            }            
            // Width and Height only grow: with Width 40 and a measured MinSize.Width of 56 the
            // unit becomes 56 wide, while a width of 80 stays 80. Hidden text sets MinSize to 1 by
            // 1, so any existing size is kept.
            functionKeyUnit.Width = Math.Max(functionKeyUnit.Width, functionKeyUnit.MinSize.Width);
            functionKeyUnit.Height = Math.Max(functionKeyUnit.Height, functionKeyUnit.MinSize.Height);
            // Keys are replaced only when the image panel's OnOk, given the final size, returns
            // true.
            if (imgPanel.OnOk(functionKeyUnit.Width, functionKeyUnit.Height))
            {
                functionKeyUnit.Keys = imgPanel.GetResIdRefs();
            }
            securityPanel.GetSecureProperty(functionKeyUnit.Perm, functionKeyUnit.CtrlName);
            FontHelper.VerifyFont(functionKeyUnit.Txt, functionKeyUnit.Csses.ToList());
        }

        protected override void OnApply()
        {
            base.OnApply();
            // The area to repaint is taken before OnOk can resize the unit, padded by 10 on each
            // side: a unit at (100, 50) sized 80 by 30 gives a rectangle at (90, 40) sized 100 by
            // 50.
            Rectangle rect = new Rectangle(functionKeyUnit.X - 10, functionKeyUnit.Y - 10, functionKeyUnit.Width + 20, functionKeyUnit.Height + 20);
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(rect);

            OnOk();
            // The callback receives the object OnOk just filled; the clone that follows becomes
            // the dialog's working unit, so later edits go to the returned object instead of the
            // applied one.
            this.updatePropertyDel?.Invoke(functionKeyUnit, 0);//更新占位块的大小
            functionKeyUnit = ObjectClone.DeepClone(functionKeyUnit);
            // Styles and both function lists are rebuilt from the clone so edits after Apply act
            // on its objects; the CmbAction handler is called directly to bind lstSel to the new
            // list for the current action.
            styles = functionKeyUnit.Csses;
            _muti.SetStyle(styles[status], status);
            BindFuncReses((int)ButtonState.Up, functionKeyUnit.PressStates.ToList());
            BindFuncReses((int)ButtonState.Down, functionKeyUnit.ReleaseStates);
            CmbAction_SelectedIndexChanged(cmbAction, EventArgs.Empty);
            // The new rectangle is invalidated without padding, at the size OnOk may have grown.
            rect = new Rectangle(functionKeyUnit.X, functionKeyUnit.Y, functionKeyUnit.Width, functionKeyUnit.Height);
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(rect);
            SetBtnApplyEnable(false);
        }

        private void ImgPanel_SelectedStateChanged(object sender, EventArgs e)
        {
            // Setting SelectedIndex raises CmbStatus_SelectedIndexChanged, which updates status
            // and the shown style; the check skips that when the combo already matches.
            if (cmbStatus.SelectedIndex != imgPanel.Status) cmbStatus.SelectedIndex = imgPanel.Status;
        }

        private void ChkTextVisible_CheckedChanged(object sender, EventArgs e)
        {
            // The status combo, sync button, font group and multi-language panel follow the check
            // box; the multi-language panel is told the current status either way.
            lblStatus.Enabled = chkTextVisible.Checked;
            cmbStatus.Enabled = chkTextVisible.Checked;
            btnSync.Enabled = chkTextVisible.Checked;
            grpFont.Enabled = chkTextVisible.Checked;
            multiLangsPanel.Enabled = chkTextVisible.Checked;
            multiLangsPanel.SetStatus(status);
            if (chkTextVisible.Checked)
            {
                imgPanel.IsShowImg = true;
                imgPanel.SetStrings(multiLangsPanel.GetStrings(), null);
            }
            else
            {
                // With text hidden the preview gets one empty string per style slot, two for a
                // two-slot styles array, while the text in multiLangsPanel is left alone, so
                // ticking the box again restores it through GetStrings.
                imgPanel.IsShowImg = false;
                //将文本清空
                var tmp = new string[styles.Length];
                for (int i = 0; i < tmp.Length; i++)
                {
                    tmp[i] = string.Empty;
                }
                imgPanel.SetStrings(tmp, null);
            }
        }
    }
}
