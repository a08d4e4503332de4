/*
 * Edits the trigger settings of one BaseAdvanceFunction: either a bit variable with an edge
 * condition, or a word variable compared against a value. SetTrig loads a function's TrigSet into
 * two variable pickers, two combo boxes and a number box, and keeps the function reference.
 * GetTrig later writes the controls back into that same TrigSet, so SetTrig must run before
 * GetTrig. The two pickers' radio buttons are linked so that checking one clears the other's Used
 * flag, and GetTrig reads those flags to pick the trigger mode.
 */
using Hmi.BaseTool;
using Hmi.Project.Enums;
using Hmi.Project.Units.AdvanceFunction;
using Hmi.Project.Var;
using System;
using System.Windows.Forms;
using Hmi.Project.Modules;
using Hmi.Project.Modules.FormDisplayUnit;

namespace Hmi.UI.UI.UserControls
{
    public partial class AdvanceFunctionTrigPanel : UserControl
    {
        public AdvanceFunctionTrigPanel()
        {
            InitializeComponent();

            LanguageHelper.Ins.SetControlLaunguage(this);

            BindingEvent();
            // The word condition list is bound here, before any SetTrig call, so that SetTrig can
            // set SelectedIndex against its items.
            cboWordCondition.DataSource = DataSources.TriWordCondition;
        }
        BaseAdvanceFunction baseAdvanceFunction = null;
        #region 事件
        /// <summary>
        /// Both casts rely on the designer setting each picker's XJCheckControl to RadioButton.
        /// </summary>
        private void BindingEvent()
        {
            (xjVarInfoBit.CheckStyle as RadioButton).CheckedChanged += xjVarInfoBit_CheckedChanged;
            (xjVarInfoWord.CheckStyle as RadioButton).CheckedChanged += xjVarInfoWord_CheckedChanged1;

        }

        private void xjVarInfoWord_CheckedChanged1(object sender, EventArgs e)
        {
            if ((xjVarInfoWord.CheckStyle as RadioButton).Checked)
            {
                xjVarInfoBit.Used = false;
            }
        }

        private void xjVarInfoBit_CheckedChanged(object sender, EventArgs e)
        {
            if ((xjVarInfoBit.CheckStyle as RadioButton).Checked)
            {
                xjVarInfoWord.Used = false;

            }
        }
        #endregion


        #region Public Methods


        public void SetTrig(BaseAdvanceFunction baseFunction)
        {
            baseAdvanceFunction = baseFunction;
            // Trigmod 0 loads the stored variable into the bit picker and 1 into the word picker;
            // the other picker gets a fresh empty DataVarIdRef. Any other value leaves both
            // pickers as they were.
            switch (baseAdvanceFunction.TrigSet.Trigmod)
            {
                case 0://bit
                    xjVarInfoBit.InitVarByRef(baseAdvanceFunction.TrigSet.TrigDatavrIdRef, 1);
                    xjVarInfoWord.InitVarByRef(new DataVarIdRef(), 0);
                    xjVarInfoBit.Used = true;
                    break;
                case 1://word
                    xjVarInfoBit.InitVarByRef(new DataVarIdRef(), 1);
                    xjVarInfoWord.InitVarByRef(baseAdvanceFunction.TrigSet.TrigDatavrIdRef, 0);
                    xjVarInfoWord.Used = true;
                    break;
            }
            cboBitTrigCondition.SelectedIndex = baseAdvanceFunction.TrigSet.BitTrigCondition;
            cboWordCondition.SelectedIndex = baseAdvanceFunction.TrigSet.WordTrigCondition;
            txtWordConditionValue.DigitValue = baseAdvanceFunction.TrigSet.WordTrigValue;
        }

        public void GetTrig()
        {
            // A non-empty stored reference is detached first. If neither picker is marked Used, it
            // ends with no VarInfo and Trigmod keeps its old value.
            if (!baseAdvanceFunction.TrigSet.TrigDatavrIdRef.IsEmpty)
            {
                baseAdvanceFunction.TrigSet.TrigDatavrIdRef.VarInfo = null;
            }
            if (xjVarInfoBit.Used)
            {

                baseAdvanceFunction.TrigSet.Trigmod = 0;
                DataVarInfo bitvr = xjVarInfoBit.VarInfo;
                // The chosen variable is tagged with CtrlName "AdvanceFunction", CtrlOrder 2 and
                // WinNo 0. Its offset variable, when present, gets the same name and window.
                bitvr.CtrlName = "AdvanceFunction";
                bitvr.CtrlOrder = 2;
                bitvr.WinNo = 0;
                if (bitvr.OffsetDataVar != null)
                {
                    bitvr.OffsetDataVar.CtrlName = "AdvanceFunction";
                    bitvr.OffsetDataVar.WinNo = 0;
                }
                baseAdvanceFunction.TrigSet.TrigDatavrIdRef.VarInfo = bitvr;


            }
            else
            {
                if (xjVarInfoWord.Used)
                {
                    baseAdvanceFunction.TrigSet.Trigmod = 1;
                    DataVarInfo wordvr = xjVarInfoWord.VarInfo;
                    wordvr.CtrlName = "AdvanceFunction";
                    wordvr.CtrlOrder = 2;
                    wordvr.WinNo = 0;
                    if (wordvr.OffsetDataVar != null)
                    {
                        wordvr.OffsetDataVar.CtrlName = "AdvanceFunction";
                        wordvr.OffsetDataVar.WinNo = 0;
                    }
                    baseAdvanceFunction.TrigSet.TrigDatavrIdRef.VarInfo = wordvr;



                }
            }
            baseAdvanceFunction.TrigSet.BitTrigCondition = cboBitTrigCondition.SelectedIndex;
            baseAdvanceFunction.TrigSet.WordTrigCondition = cboWordCondition.SelectedIndex;
            // The conditions and value are written whatever mode was chosen. The cast truncates,
            // so a typed 12.7 is stored as 12.
            baseAdvanceFunction.TrigSet.WordTrigValue = (int)txtWordConditionValue.DigitValue;
        }
        #endregion

        private void xjVarInfoBit_ValueChanged(object sender, EventArgs e)
        {

        }

        private void xjVarInfoWord_ValueChanged(object sender, EventArgs e)
        {

        }
    }
}
