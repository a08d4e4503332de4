/*
 * Lets the user edit the list of advanced functions stored on the project's global window. The
 * constructor wires events, fills lstFuncs with the display names of the available types, and
 * loads the stored functions into lstSel. To add one, the user picks a type name; BtnAdd_Click
 * maps it to an AdvanceFunctionType and opens that type's editor dialog, and on OK the new object
 * is appended both to AdvanceFunctions and to lstSel. Double-clicking an entry in lstSel opens the
 * editor on the existing object. Both lists are owner drawn, and LstSel_DrawItem reads
 * AdvanceFunctions by item index, so the two collections must stay in the same order.
 */
using Hmi.Project.Units;
using Hmi.Project.Units.AdvanceFunction;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Hmi.BaseTool;

namespace Hmi.Units.Component.AdvanceFunctionSet
{
    public partial class AdvanceFunctionSetForm : Hmi.UI.Forms.HMIBaseForm
    {
        /// <summary>
        /// Same list instance as the global window's AdvanceFunctions, so Add and Remove here
        /// change project data directly. lstSel.Items mirrors it item for item, which
        /// LstSel_DrawItem depends on.
        /// </summary>
        List<BaseAdvanceFunction> AdvanceFunctions;

        /// <summary>
        /// Keys become the lstFuncs items, and BtnAdd_Click looks the selected string up here
        /// again. The collection initializer calls Add, so two names that translate to the same
        /// text would throw ArgumentException while the form is being constructed.
        /// LstFuncs_DrawItem also takes its text from Keys by position.
        /// </summary>
        Dictionary<string, AdvanceFunctionType> NameTypeDic = new Dictionary<string, AdvanceFunctionType>()
        {
            {LanguageHelper.Ins.GetValueFromText("通讯设置"),AdvanceFunctionType.COM},
            {LanguageHelper.Ins.GetValueFromText("U盘设置"),AdvanceFunctionType.UDisk},
            {LanguageHelper.Ins.GetValueFromText("SD卡设置"),AdvanceFunctionType.SDCard },
            {LanguageHelper.Ins.GetValueFromText("系统参数"),AdvanceFunctionType.SysParam },
            {LanguageHelper.Ins.GetValueFromText("系统函数调用"),AdvanceFunctionType.CallMacro},
            {LanguageHelper.Ins.GetValueFromText("调用窗口"),AdvanceFunctionType.callWindow},
            {LanguageHelper.Ins.GetValueFromText("关闭窗口"),AdvanceFunctionType.closeWindow},
            {LanguageHelper.Ins.GetValueFromText("数据传输"),AdvanceFunctionType.DataTransfer},
            {LanguageHelper.Ins.GetValueFromText("调用系统命令"),AdvanceFunctionType.CallSysCmd},
        };

        /// <summary>
        /// Reverse lookup used only to draw lstSel's text. A stored function whose type is not a
        /// key here throws KeyNotFoundException when its row is painted.
        /// </summary>
        Dictionary<AdvanceFunctionType, string> NameTypeReserveDic = new Dictionary<AdvanceFunctionType, string>()
        {
            {AdvanceFunctionType.COM,LanguageHelper.Ins.GetValueFromText("通讯设置") },
            {AdvanceFunctionType.UDisk,LanguageHelper.Ins.GetValueFromText("U盘设置")},
            {AdvanceFunctionType.SDCard,LanguageHelper.Ins.GetValueFromText("SD卡设置") },
            {AdvanceFunctionType.SysParam,LanguageHelper.Ins.GetValueFromText("系统参数") },
            {AdvanceFunctionType.CallMacro,LanguageHelper.Ins.GetValueFromText("系统函数调用") },
            {AdvanceFunctionType.callWindow,LanguageHelper.Ins.GetValueFromText("调用窗口") },
            {AdvanceFunctionType.closeWindow,LanguageHelper.Ins.GetValueFromText("关闭窗口") },
            {AdvanceFunctionType.DataTransfer,LanguageHelper.Ins.GetValueFromText("数据传输") },
            {AdvanceFunctionType.CallSysCmd,LanguageHelper.Ins.GetValueFromText("调用系统命令")},
        };

        public AdvanceFunctionSetForm()
        {
            // Order matters: the controls must exist before localization and event wiring, and
            // SetForm assigns AdvanceFunctions before it adds any item to lstSel, so
            // LstSel_DrawItem never indexes a null list.
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
            BindingEvent();
            InitFuncList();
            SetForm();
        }

        void BindingEvent()
        {
            this.btnAdd.Click += BtnAdd_Click;
            this.btnDel.Click += BtnDel_Click;
            this.lstSel.MouseDoubleClick += LstSel_MouseDoubleClick;
            this.lstFuncs.DrawItem += LstFuncs_DrawItem;
            this.lstFuncs.MouseMove += LstFuncs_MouseMove;
            this.lstSel.DrawItem += LstSel_DrawItem;
        }

        void InitFuncList()
        {
            // The DataSource is a snapshot of Keys in enumeration order, the same order
            // LstFuncs_DrawItem uses to map e.Index back to a name.
            lstFuncs.DataSource = NameTypeDic.Keys.ToList();
        }

        void SetForm()
        {
            var data = Hmi.Project.Control.ProjectControl.Instance.ProjectPagesControl.GetGlobalWindow();
            // A missing list is created and stored on the global window itself, so functions added
            // later stay with the project rather than only with this form.
            if (data.AdvanceFunctions == null)
            {
                data.AdvanceFunctions = new List<BaseAdvanceFunction>();
            }

            AdvanceFunctions = data.AdvanceFunctions;
            foreach (var funcItem in AdvanceFunctions)
            {
                lstSel.Items.Add(funcItem);
            }
            this.lstSel.DisplayMember = "FunctionName";
        }

        private void BtnAdd_Click(object sender,EventArgs e)
        {
            if (lstFuncs.SelectedItem == null)
            {
                return;
            }
            // SelectedItem is one of the key strings bound in InitFuncList, so the lookup matches
            // the key exactly.
            var functionType = NameTypeDic[lstFuncs.SelectedItem.ToString()];
            switch (functionType)
            {
                case AdvanceFunctionType.COM:
                    break;
                case AdvanceFunctionType.UDisk:
                    break;
                case AdvanceFunctionType.SDCard:
                    break;
                case AdvanceFunctionType.SysParam:
                    break;
                case AdvanceFunctionType.CallMacro:
                    AddNewCallMacrosFunction();
                    break;
                case AdvanceFunctionType.callWindow:
                    AddNewCallWindowFunction();
                    break;
                case AdvanceFunctionType.closeWindow:
                    AddNewCloseWindowFunction();
                    break;
                case AdvanceFunctionType.DataTransfer:
                    break;
                case AdvanceFunctionType.CallSysCmd:
                    AddNewCallSystemCommandFunction();
                    break;
                default:
                    break;
            }
        }

        private void BtnDel_Click(object sender, EventArgs e)
        {
            if (lstSel.SelectedItem == null)
            {
                return;
            }
            var selected = lstSel.SelectedItem as BaseAdvanceFunction;
            // Clears the trigger variable's info on the function before it is dropped from the
            // project list.
            selected.TrigSet.TrigDatavrIdRef.VarInfo = null;
            // Removal from the project list comes first, while lstSel.SelectedItem still refers to
            // the same object. List.Remove matches by reference or Equals, and removes only the
            // first occurrence.
            AdvanceFunctions.Remove(lstSel.SelectedItem as BaseAdvanceFunction);
            lstSel.Items.Remove(lstSel.SelectedItem);

        }

        private void LstSel_MouseDoubleClick(object sender,MouseEventArgs e)
        {
            if (lstSel.SelectedItem == null)
            {
                return;
            }
            // sender is lstSel, because this handler is attached only to it. The 'as' casts in the
            // cases below give null if the object's class does not match its FunctionType.
            BaseAdvanceFunction selected = (sender as ListBox).SelectedItem as BaseAdvanceFunction;
            if (selected == null)
            {
                return;
            }
            switch (selected.FunctionType)
            {
                case AdvanceFunctionType.COM:
                    break;
                case AdvanceFunctionType.UDisk:
                    break;
                case AdvanceFunctionType.SDCard:
                    break;
                case AdvanceFunctionType.SysParam:
                    break;
                case AdvanceFunctionType.CallMacro:
                    var callMacroAdvFunction = (sender as ListBox).SelectedItem as CallMacroAdvFunction;
                    OpenCallMacrosFunction(callMacroAdvFunction);
                    break;
                case AdvanceFunctionType.callWindow:
                    var callWindowAdvFunction = (sender as ListBox).SelectedItem as CallWindowAdvFunction;
                    OpenCallWindowFunction(callWindowAdvFunction);
                    break;
                case AdvanceFunctionType.closeWindow:
                    var closeWindowAdvFunction = (sender as ListBox).SelectedItem as CloseWindowAdvFunction;
                    OpenCloseWindowFunction(closeWindowAdvFunction);
                    break;
                case AdvanceFunctionType.DataTransfer:
                    break;                
                case AdvanceFunctionType.CallSysCmd:
                    var callSystemCommandFunction = (sender as ListBox).SelectedItem as Project.Units.AdvanceFunction.CallSystemCommandFunction;
                    OpenCallSystemCommandFunction(callSystemCommandFunction);
                    break;
                default:
                    break;
            }
        }

        private void AddNewCallWindowFunction()
        {
            // InitNew prepares a fresh object inside the dialog. Only on OK is it appended, to the
            // end of both collections, which keeps their indexes aligned; Cancel discards it.
            CallWindowAdvFuncForm callWndFrm = new CallWindowAdvFuncForm();
            callWndFrm.InitNew();
            if (callWndFrm.ShowDialog() == DialogResult.OK)
            {
                AdvanceFunctions.Add(callWndFrm.CallWindowAdvFunction);
                lstSel.Items.Add(callWndFrm.CallWindowAdvFunction);
            }
        }

        private void OpenCallWindowFunction(CallWindowAdvFunction callWindowAdvFunction)
        {
            CallWindowAdvFuncForm callWndFrm = new CallWindowAdvFuncForm();
            // The existing object is handed to the dialog, and the dialog result is not used here,
            // so no list entry is added or replaced.
            callWndFrm.Init(callWindowAdvFunction);
            if (callWndFrm.ShowDialog() == DialogResult.OK)
            {
            }
        }

        private void AddNewCloseWindowFunction()
        {
            // Same add pattern as AddNewCallWindowFunction: both collections grow only on OK.
            CloseWindowAdvFuncForm callWndFrm = new CloseWindowAdvFuncForm();
            callWndFrm.InitNew();
            if (callWndFrm.ShowDialog() == DialogResult.OK)
            {
                AdvanceFunctions.Add(callWndFrm.CloseWindowAdvFunction);
                lstSel.Items.Add(callWndFrm.CloseWindowAdvFunction);
            }
        }
        private void OpenCloseWindowFunction(CloseWindowAdvFunction closeWindowAdvFunction)
        {
            CloseWindowAdvFuncForm callWndFrm = new CloseWindowAdvFuncForm();
            callWndFrm.Init(closeWindowAdvFunction);
            if (callWndFrm.ShowDialog() == DialogResult.OK)
            {
            }
        }

        private void AddNewCallMacrosFunction()
        {
            // Same add pattern: the dialog's CallMacroAdvFunction is appended to both collections
            // only when the result is OK.
            CallMacrosAdvFuncForm callMcrFrm = new CallMacrosAdvFuncForm();
            callMcrFrm.InitNew();
            if (callMcrFrm.ShowDialog() == DialogResult.OK)
            {
                AdvanceFunctions.Add(callMcrFrm.CallMacroAdvFunction);
                lstSel.Items.Add(callMcrFrm.CallMacroAdvFunction);
            }
        }

        private void OpenCallMacrosFunction(CallMacroAdvFunction callMacroAdvFunction)
        {
            CallMacrosAdvFuncForm callMacrFrm = new CallMacrosAdvFuncForm();
            callMacrFrm.Init(callMacroAdvFunction);
            if (callMacrFrm.ShowDialog() == DialogResult.OK)
            {
            }
        }

        private void AddNewCallSystemCommandFunction()
        {
            // Same add pattern, using the dialog's CallSystemCmdFunction.
            CallSystemCommandForm callSystemCommandForm = new CallSystemCommandForm();
            callSystemCommandForm.InitNew();
            if (callSystemCommandForm.ShowDialog() == DialogResult.OK)
            {
                AdvanceFunctions.Add(callSystemCommandForm.CallSystemCmdFunction);
                lstSel.Items.Add(callSystemCommandForm.CallSystemCmdFunction);
            }
        }

        private void OpenCallSystemCommandFunction(CallSystemCommandFunction callSystemCommandFunction)
        {
            CallSystemCommandForm callSystemCommandForm = new CallSystemCommandForm();
            callSystemCommandForm.Init(callSystemCommandFunction);
            if (callSystemCommandForm.ShowDialog() == DialogResult.OK)
            {
            }
        }

        /// <summary>
        /// Index of the lstFuncs item under the pointer, -1 until the first hover. Only
        /// LstFuncs_MouseMove sets it, and it is not reset when the pointer leaves, so the last
        /// hovered row keeps its highlight.
        /// </summary>
        int mouseIndex = -1;
        private void LstFuncs_DrawItem(object sender, DrawItemEventArgs e)
        {
            // DrawItem can be raised with index -1, for example for the focus rectangle of an
            // empty list, and there is no item to paint.
            if (e.Index == -1)
                return;
            
            var rect = e.Bounds;
            // GDI+ DrawRectangle covers width + 1 pixels, so narrowing by one keeps the gray
            // border's right edge inside the item bounds.
            rect.Width -= 1;

            //定义颜色
            SolidBrush color = new SolidBrush(Color.Black);
            // Hover takes precedence over selection. With item 0 selected and the pointer over
            // item 2, item 2 is drawn orange, item 0 red, and the rest white.
            if (mouseIndex != -1 && e.Index == mouseIndex)//关联MouseMove中操作 以实现鼠标滑过时高亮
            {
                e.Graphics.FillRectangle(Brushes.Orange, rect);
                color = new SolidBrush(Color.White);//鼠标划过时选中行的文本颜色 
            }
            else if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)//鼠标选中时
            {
                e.Graphics.FillRectangle(Brushes.Red, rect);
                color = new SolidBrush(Color.White);
            }
            else//未选中时
            {
                e.Graphics.FillRectangle(Brushes.White, rect);
            }

            //定义文字居中参数
            StringFormat format = new StringFormat() 
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center,
            };

            // Text comes from the dictionary keys rather than from e.Index in Items; this is
            // correct only while the DataSource and Keys keep the same order.
            string functionName = NameTypeDic.Keys.ToList()[e.Index]; //获取绑定数据源
            e.Graphics.DrawString(functionName, e.Font,color,rect, format);
            e.Graphics.DrawRectangle(Pens.Gray, rect);
        }

        private void LstFuncs_MouseMove(object sender, MouseEventArgs e)
        {
            // IndexFromPoint returns -1 below the last item. Refresh runs only when the hovered
            // index changes, so the list is not repainted on every mouse movement within one row.
            int index = lstFuncs.IndexFromPoint(new Point(e.X, e.Y));
            if (index >= 0 && index < lstFuncs.Items.Count && index != mouseIndex)
            {
                mouseIndex = index;
                lstFuncs.Refresh();
            }
        }
        private void LstSel_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index == -1)
                return;

            var rect = e.Bounds;
            // System brushes are shared objects and are not created here, so nothing needs
            // disposing on this path.
            Brush brush = SystemBrushes.WindowText;
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)//鼠标选中时
            {
                e.Graphics.FillRectangle(SystemBrushes.Highlight, rect);
                brush = SystemBrushes.HighlightText;
            }
            else//未选中时
            {
                e.Graphics.FillRectangle(Brushes.White, rect);
            }

            //定义文字居中参数
            StringFormat format = new StringFormat()
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center,
            };

            // The row shows the localized type name, not FunctionName, so two functions of the
            // same type look identical. The index into AdvanceFunctions assumes that lstSel.Items
            // and the list are aligned.
            string functionType = NameTypeReserveDic[AdvanceFunctions[e.Index].FunctionType]; //获取绑定数据源
            e.Graphics.DrawString(functionType, e.Font, brush, rect, format);
        }
    }
}
