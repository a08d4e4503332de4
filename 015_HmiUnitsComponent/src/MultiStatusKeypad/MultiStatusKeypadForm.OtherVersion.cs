/*
 * A configuration dialog on HMIBaseForm for a multi-status keypad unit, held in
 * MultiStatusKeypadObject. Changing the bit count resizes the allowed state range, rebuilds the
 * list of status numbers and then refreshes the values. Leaving the bit-count box commits through
 * OnApply. The state spin box and the image panel both funnel into CheckedState. Selection changes
 * in the status and value combos update the previously selected entries, and each key release in
 * the value combo triggers validation. The window's creation parameters add one extra style flag.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Hmi.Project;
using Hmi.Project.Enums;
using Hmi.Project.Helper;
using Hmi.Project.Interface;
using Hmi.Project.Protocol;
using Hmi.Project.Protocol.Element;
using Hmi.Project.Protocol.NXCOM;
using Hmi.Project.Protocol.Omron;
using Hmi.Project.Protocol.Schneider;
using Hmi.Project.Systems;
using Hmi.Project.Units;
using Hmi.Project.Units.FileResource;
using Hmi.Project.Units.String;
using Hmi.UI;
using Hmi.UI.Forms;
using FENNEZA.InnerControls;
using FENNEZA.Units.Component.Anm;
using FENNEZA.Properties;
using Hmi.Project.Tags.Variable;
using Hmi.Project.Protocol.A1MML;
using Hmi.Project.Utils;
using Hmi.Project.Tags.StandartVariable;
using Hmi.Project.Tags;
using Hmi.Project.Tags.Array;
using Hmi.Project.Tags.Enum;
using Hmi.Project.Tags.Struct;
using Hmi.Project.VariableFinder;
using Hmi.Project.Units.PopUp;


namespace Hmi.Units.Component.MultiStatusKeypad
{
    public partial class MultiStatusKeypadForm : HMIBaseForm
    {
        /// <summary>
        /// The keypad unit this dialog edits.
        /// </summary>
        public MultiStatusKeypadUnit MultiStatusKeypadObject { get; set; }

        /// <summary>
        /// Each method in this class is NoInlining, so the JIT keeps it as its own call with its
        /// own stack-trace frame. updateHandler is passed on to HMIBaseForm.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MultiStatusKeypadForm(MultiStatusKeypadUnit multiStatusKeypadUnit, UpdatePropertyDel updateHandler, bool isOnCreate)
            : base(updateHandler)
        {

        }




        /// <summary>
        /// Windows Forms reads CreateParams only when the window handle is created, so the added
        /// style affects new handles and not one that already exists.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Starts from the base parameters so that HMIBaseForm's class name, styles and
                // size are kept.
                CreateParams param = base.CreateParams;
                // The flag is ORed in, so the style bits already set by the base are preserved.
                param.Style = param.Style | Commons.WS_EX_CLIPCHILDREN;
                return param;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MultiStatusKeypadForm_Load(object sender, EventArgs e)
        {
           
        }

      
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnOk()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnApply()
        {
        }



        #region Control's event

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetAction(StateAction act)
        {
         
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RdoVar_CheckedChanged(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DataVar_ValueChanged(object sender, EventArgs e)
        {

        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DataVar_TypeChanged(object sender, EventArgs e)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void NudBitNum_ValueChanged(object sender, EventArgs e)
        {
            var bitNum = (int)NudBitNum.Value;
            // Subtraction binds tighter than the shift, so this is 1 << (bitNum - 1). For bitNum 3
            // it gives 1 << 2 = 4, so NudState is limited to the range -4 to 4. Narrowing the
            // range clamps NudState.Value, which can raise NudState_ValueChanged.
            NudState.Maximum = Math.Abs(1 << bitNum - 1);
            NudState.Minimum = Math.Abs(1 << bitNum - 1) * -1;
            var list = new DigitalListItemCollection();
            // Builds 2^bitNum entries numbered 0 to 2^bitNum - 1, each shown as its decimal text.
            // For bitNum 3 that is 8 entries, 0 to 7. Math.Pow returns a double, so the bound is
            // compared as a double on each pass.
            for (int i = 0; i < Math.Pow(2, bitNum); i++)
            {
                list.Add(i, i.ToString());
            }
            // Replaces the combo's whole item source, so earlier entries do not carry over when
            // the bit count shrinks.
            CmbStatusNo.DataTypeItemListSource = list;
            // Runs only after the new range and list are in place.
            UpdateValues(0);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateValues(int bitNum)
        {

        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        private void NudBitNum_LostFocus(object sender, EventArgs e)
        {
            // Leaving the bit-count box applies the edit at once, without waiting for Apply or OK.
            OnApply();
        }








        [MethodImpl(MethodImplOptions.NoInlining)]
        private void NudState_ValueChanged(object sender, EventArgs e)
        {
            // Shares CheckedState with ImgPanel_SelectedStateChanged, so both ways of choosing a
            // state go through the same check.
            CheckedState();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void NudState_LostFocus(object sender, EventArgs e)
        {
            
        }

      

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CmbStatusNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateOldSelcetStatus();
        }

     
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CmbValue_SelectedIndexChanged(object sender, EventArgs e)
        {

            UpdateOldSelcetAction();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CmbValue_KeyUp(object sender, KeyEventArgs e)
        {
            // Validates the typed value on every key release, not only when the combo loses focus.
            VerifyValue();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void VerifyValue()
        {
         
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string Verified(string val, DigitalTypes type)
        {
            // Returns null for every val and type, so callers receive null.
            string s = null;
            return s;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private double NumberFormat(string value, DigitalTypes type)
        {
            // Returns 0.0 for any input.
            double r = 0.0;
            return r;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string Converted(double srcId, DigitalTypes type)
        {
            // Returns null for every srcId and type.
            string s = null;
            return s;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CmbState_SelectedIndexChanged(object sender, EventArgs e)
        {
           
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BtnSync_MouseClick(object sender, MouseEventArgs e)
        {
          

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ImgPanel_SelectedStateChanged(object sender, EventArgs e)
        {
            CheckedState();
        }

    

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DgvAction_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
          
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ChkTextVisible_CheckedChanged(object sender, EventArgs e)
        {
          
            // Only unticking shows the notice; ticking the box shows nothing.
            if (!ChkTextVisible.Checked)
            {
            
                // Each text is looked up by key with an English fallback, so the dialog still has
                // a message and a title when no translation exists.
                Commons.Warning(GetLanguage("OnlyCloseWarning", "Close this window once and Open again in order to see configuration window changes.").GetTranslationValueOrDefault(), GetLanguage("WarningHeader", "Warning").GetTranslationValueOrDefault());
            }
        }
        #endregion



        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    // The component container is reached through base, which shows that it belongs
                    // to HMIBaseForm. It is released only on explicit disposal and only when one
                    // exists; the finally block still lets the base dispose the window.
                    if (base._components != null)
                    {
                        base._components.Dispose();
                    }
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
    }
}
