/*
 * Sets up the timer unit's settings dialog, a form built on HMIBaseForm. The constructor stores
 * the given TimerUnit in the Timer property, then calls InitializeComponent, then
 * ResetUIByLanguager. ResetUIByLanguager sets the text of the tab page, labels, check box, radio
 * buttons, dialog buttons and form caption. It gets each text from the current project's language
 * accessor, passing a resource key with a default string. ResetUIByLanguager writes to controls,
 * so it has to run after InitializeComponent. Dispose passes the disposing flag on to the base
 * form.
 */
using Hmi.Project.Enums;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.UI.Forms;
using North.Corp.Component.Utils;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Hmi.Units.Component.Timer
{
    public partial class TimerForm : HMIBaseForm
    {
        /// <summary>
        /// NoInlining, used on every member here, stops the JIT from inlining the method into its
        /// callers. The constructor runs three steps in a fixed order: store the unit, build the
        /// controls, then set their texts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TimerForm(TimerUnit timerUnit, UpdatePropertyDel del, bool isoncreat)
        {
            // Timer is set first, so it already holds the unit when InitializeComponent and
            // ResetUIByLanguager run.
            this.Timer = timerUnit;
            InitializeComponent();
            // Runs last, so the language texts replace any text that InitializeComponent gives the
            // same controls.
            this.ResetUIByLanguager();
        }


        /// <summary>
        /// Each line follows Program.CurrentProject.UI.BaseLanguageAccessor. If CurrentProject or
        /// UI is null, the first line throws a NullReferenceException and no text is set. Each call
        /// passes a key to look up and a second argument to use as the default text for that
        /// control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResetUIByLanguager()
        {
            this.tabPageGeneral.Text=Program.CurrentProject.UI.BaseLanguageAccessor.GetLanguageText("The.Units.Component.VideoPlayer.General", "上規図");
            this.label2.Text=Program.CurrentProject.UI.BaseLanguageAccessor.GetLanguageText("The.North.Units.Component.Timer.label2.text", "始動条件");

            this.label1.Text=Program.CurrentProject.UI.BaseLanguageAccessor.GetLanguageText("The.North.Units.Component.Timer.label1.text", "制御状態");
            this.chbStartConditions1.Text=Program.CurrentProject.UI.BaseLanguageAccessor.GetLanguageText("The.North.Units.Component.Timer.chbStartConditions2.text", "ブールビット決定");
            this.rbStartConditions0.Text= Program.CurrentProject.UI.BaseLanguageAccessor.GetLanguageText("The.North.Units.Component.Timer.rbStartConditions0.text", "上升沿启动");
            this.rbStartConditions1.Text= Program.CurrentProject.UI.BaseLanguageAccessor.GetLanguageText("The.North.Units.Component.Timer.rbStartConditions1.text", "下升沿启动");

            this.rbStartConditions2.Text= Program.CurrentProject.UI.BaseLanguageAccessor.GetLanguageText("The.North.Units.Component.Timer.rbStartConditions2.text", "双边沿启动");

            this.rbStartConditions3.Text= Program.CurrentProject.UI.BaseLanguageAccessor.GetLanguageText("The.North.Units.Component.Timer.rbStartConditions3.text", "不变化启动");
            // label4 and label14 share the same default string but use separate keys, so each can
            // get its own language text.
            this.label4.Text=Program.CurrentProject.UI.BaseLanguageAccessor.GetLanguageText("The.North.Units.Component.Timer.label4.text", "度");

            this.label14.Text=Program.CurrentProject.UI.BaseLanguageAccessor.GetLanguageText("The.North.Units.Component.Timer.label14.text", "度");

            // label11 and label15 share a default string and keep separate keys, in the same way
            // as label4 and label14.
            this.label11.Text=Program.CurrentProject.UI.BaseLanguageAccessor.GetLanguageText("The.North.Units.Component.Timer.label11.text", "時間+時分秒ms");

            this.label15.Text=Program.CurrentProject.UI.BaseLanguageAccessor.GetLanguageText("The.North.Units.Component.Timer.label15.text", "時間+時分秒ms");

            // label5, label17 and label16 each have their own key for the same default text, so
            // the three address labels can be translated separately.
            this.label5.Text=Program.CurrentProject.UI.BaseLanguageAccessor.GetLanguageText("The.North.Units.Component.Timer.label5.text", "アドレス");
            this.label18.Text=Program.CurrentProject.UI.BaseLanguageAccessor.GetLanguageText("The.North.Units.Component.Timer.label18.text", "既読実測時間");

            this.label10.Text=Program.CurrentProject.UI.BaseLanguageAccessor.GetLanguageText("The.North.Units.Component.Timer.label10.text", "リセット指令");

            this.label17.Text=Program.CurrentProject.UI.BaseLanguageAccessor.GetLanguageText("The.North.Units.Component.Timer.label17.text", "アドレス");
            this.label23.Text=Program.CurrentProject.UI.BaseLanguageAccessor.GetLanguageText("The.North.Units.Component.Timer.label23.text", "タイマ終了");
            this.label16.Text=Program.CurrentProject.UI.BaseLanguageAccessor.GetLanguageText("The.North.Units.Component.Timer.label16.text", "アドレス");


            // The three dialog buttons take their texts from keys in the same timer prefix as the
            // labels above.
            this.btOk.Text=Program.CurrentProject.UI.BaseLanguageAccessor.GetLanguageText("The.North.Units.Component.Timer.btOk.text", "确定");

            this.btCancel.Text=Program.CurrentProject.UI.BaseLanguageAccessor.GetLanguageText("The.North.Units.Component.Timer.btCancel.text", "取消");
            this.btApply.Text=Program.CurrentProject.UI.BaseLanguageAccessor.GetLanguageText("The.North.Units.Component.Timer.btApply.text", "应用");
            // The remaining keys use the DynamicParam prefix rather than the timer prefix, so
            // these texts come from that group's entries.
            this.lbTime.Text = Program.CurrentProject.UI.BaseLanguageAccessor.GetLanguageText("Hmi.Forms.DynamicParam,Hmi.Tools.RealtimeDB.Component.DynamicParam.lbTime.Text", "时间");
            // Assigning this.Text sets the caption shown in the form's title bar.
            this.Text = Program.CurrentProject.UI.BaseLanguageAccessor.GetLanguageText("Hmi.Forms.DynamicParam,Hmi.Tools.RealtimeDB.Component.DynamicParam.Text", "动态属性设置");
            this.lbName.Text = Program.CurrentProject.UI.BaseLanguageAccessor.GetLanguageText("Hmi.Forms.DynamicParam,Hmi.Tools.RealtimeDB.Component.DynamicParam.lbName.Text", "名称");
            this.lbCycle.Text = Program.CurrentProject.UI.BaseLanguageAccessor.GetLanguageText("Hmi.Forms.DynamicParam,Hmi.Tools.RealtimeDB.Component.DynamicParam.lbCycle.Text", "扫描周期(ms)");
            this.lbDesc.Text = Program.CurrentProject.UI.BaseLanguageAccessor.GetLanguageText("Hmi.Forms.DynamicParam,Hmi.Tools.RealtimeDB.Component.DynamicParam.lbDesc.Text", "描述");
            
          
        }
   
        /// <summary>
        /// The public get and set let callers swap in a different unit after construction; the
        /// constructor fills it from its timerUnit argument.
        /// </summary>
        public TimerUnit Timer { [MethodImpl(MethodImplOptions.NoInlining)] set; [MethodImpl(MethodImplOptions.NoInlining)] get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Form_load(object sender, EventArgs e)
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetObject()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetObject()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void rbStartConditions0_CheckedChanged(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void rbStartConditions1_CheckedChanged(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void rbStartConditions2_CheckedChanged(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void rbStartConditions3_CheckedChanged(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void rbPrecondition1_CheckedChanged(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void rbPrecondition0_CheckedChanged(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void rbEndConditions2_CheckedChanged(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void rtbStartVar_Click(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void rtbPresetTimeNotifyVar_Click(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void rtbAlreadTimeVar_Click(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void rtbResetVar_Click(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void rtbEndVar_Click(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void chbUseDelay_CheckedChanged(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void chbUsePresetTimeNotify_CheckedChanged(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void chbUseAlreadTim_CheckedChanged(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void chbUseReset_CheckedChanged(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void chbStartConditions1_CheckedChanged(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private DigitalTypes GetDigitalType(DataVarInfo varInfo)
        {
            // Returns default(DigitalTypes), the enum's zero value, for any varInfo, null
            // included, so every caller gets the same result.
            return default(DigitalTypes);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetSecurity()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetSecurity()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetPosition()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetPosition()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetNudValue(NumericUpDown nud)
        {
        }

        /// <summary>
        /// Overrides the base Dispose so that disposal passes through this form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Passes the disposing flag on to HMIBaseForm, which then frees its own resources.
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnControlEvent1(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnControlEvent2(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPanelPaint1(object sender, PaintEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPanelPaint2(object sender, PaintEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPanelPaint3(object sender, PaintEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPanelPaint4(object sender, PaintEventArgs e)
        {
        }
    }
}
