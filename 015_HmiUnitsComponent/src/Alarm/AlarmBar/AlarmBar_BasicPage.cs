/*
 * Loads an alarm bar unit's settings into this property page and writes them back when OK is
 * pressed. The constructor casts the given unit to AlarmBarUnit and runs CurPageInit. CtrlInit
 * first fills the dropdowns and, through BaseBindEvent, binds the column grid to the unit's
 * MultiLanConfig list, seeds it when empty and wires the buttons; only then does it copy the
 * unit's values into the controls. Group range, sort mode, multi-language flag and formats go back
 * to the unit only in OnOK, through SetAlarmWinUint. Date and time formats are stored as positions
 * in the DataSources lists.
 */
using Hmi.BaseTool;
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.Project.Enums;
using Hmi.Project.Res;
using Hmi.Units.Component.Alarm.AlarmDisPlay;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Hmi.Units.Component.Alarm.AlarmBar
{
    public partial class AlarmBar_BasicPage : Hmi.UI.BasePage
    {
        /// <summary>
        /// Every read and write on this page goes through this field, filled by casting the
        /// constructor argument.
        /// </summary>
        private AlarmBarUnit alarmBarUnit;
        private Hmi.Project.Units.Comm.BaseUnit baseUnit = new Hmi.Project.Units.Comm.BaseUnit();
        public Hmi.Project.Units.Comm.BaseUnit XjBaseUnit 
        {
            get { return baseUnit; }
            set { baseUnit = value; }
        }
        /// <summary>
        /// The five default column names, in default order; MultiLanConfifInit takes Project and
        /// Describe from pro[i].
        /// </summary>
        private List<string> pro = new List<string>() { "序号", "触发日期", "触发时间", "报警信息", "报警次数" };
        public AlarmBar_BasicPage(Hmi.Project.Units.Comm.BaseUnit baseUnit)
        {
            InitializeComponent();
            Hmi.BaseTool.LanguageHelper.Ins.SetControlLaunguage(this);//设置语言包
            alarmBarUnit = baseUnit as AlarmBarUnit;
            CurPageInit();
        }

        protected override void CurPageInit()
        {
            CtrlInit();
            base.CurPageInit();
        }

        private void CtrlInit()
        {
            BaseBindSouce();
            //数据绑定                  
            controlDescPanel1.SetCtrlIdAndDesc(alarmBarUnit);
            (cmbFromGroup.InputBox as ComboBox).Text = alarmBarUnit.GroupScopeFrom.ToString();
            (cmbToGroup.InputBox as ComboBox).Text = alarmBarUnit.GroupScopeTo.ToString();
            // Runs after BaseBindSouce has registered the CheckedChanged handler, so a change
            // raised here already updates the grid's columns.
            chkUseMultiLan.Checked = alarmBarUnit.IsUseMultiLanguage;
            
            rdoTimeSort.Checked = alarmBarUnit.SortMode == 0 ? true : false;
            rdoTimeReverse.Checked = alarmBarUnit.SortMode == 1 ? true : false;
            // The stored format is a position in DataSources.DateFormat; for example, 2 shows the
            // third entry, and SetAlarmWinUint turns that text back into 2 with FindIndex.
            cmbDateFormat.XJInputValue= DataSources.DateFormat[alarmBarUnit.DateFormat];
            cmbTimeFormat.XJInputValue = DataSources.TimeFormat[alarmBarUnit.TimeFormat];
        }
        private void BaseBindSouce()
        {
            // The group numbers a project holds, 0 to 254; each box gets its own list, so the two selections stay apart.
            cmbFromGroup.XJDataSource = Enumerable.Range(0, PermissionChecker.MaxGroupCount).Select(i => i.ToString()).ToList();
            cmbToGroup.XJDataSource = Enumerable.Range(0, PermissionChecker.MaxGroupCount).Select(i => i.ToString()).ToList();
            (cmbToGroup.InputBox as ComboBox).SelectedIndex = 254;

            cmbDateFormat.XJDataSource = DataSources.DateFormat;
            cmbTimeFormat.XJDataSource = DataSources.TimeFormat;
            BaseBindEvent();
        }

        private void BindMultiLanSource()
        {
            this.dgvPros.AutoGenerateColumns = false;
            BindingSource bindSource = new BindingSource();
            // The grid is bound to the unit's own list, so check box and title edits in the grid
            // change its items directly.
            bindSource.DataSource = alarmBarUnit.MultiLanConfig;            
            this.dgvPros.DataSource = bindSource;
        }
        private void MultiLanConfifInit()
        {
            //初始化多语言配置信息
            if (0 == alarmBarUnit.MultiLanConfig.Count)
            {
                // Only an empty list is seeded: five selected rows, each with Project and Describe
                // set to the same name from pro.
                for (int i = 0; i < 5; i++)
                {
                    AlarmBarMultiLan multiSetup = new AlarmBarMultiLan();
                    multiSetup.IsSelect = true;
                    multiSetup.Project = pro[i];
                    multiSetup.Describe = pro[i];                  
                    alarmBarUnit.MultiLanConfig.Add(multiSetup);
                }
            }
        }
        private void BaseBindEvent()
        {
            BindMultiLanSource();
            MultiLanConfifInit();
            RegisterMultiLanSetEvent();
            RegisterOnAlarmLogin();
            RegisterAdjustRowOrder();
        }
        private void RegisterOnAlarmLogin() 
        {
            this.btnAlarmLogin.Click += (sender,e) =>
            {
                AlarmLoginFrm loginFrm = new AlarmLoginFrm(ProjectControl.Instance.ProjectAlarmControl.GetAlarmConfig());
                if (loginFrm.ShowDialog() == DialogResult.OK)
                {
                    loginFrm.UpdateVarIdRefs();
                }
            };
        }
        private void RegisterMultiLanSetEvent() 
        {
            this.chkUseMultiLan.CheckedChanged += (sender, e) =>
            {
                // With multi-language on, the settings button column appears and the title column
                // locks, so titles then change only through SetMultiLan.
                dgvPros.Columns["设置"].Visible = chkUseMultiLan.Checked;

                dgvPros.Columns["标题"].ReadOnly = chkUseMultiLan.Checked;
            };
            this.dgvPros.CellClick += (sender, e) =>
            {
                // Column 3 is the hidden-by-default 设置 button column; RowIndex of -1 is a header
                // click and is ignored.
                if (e.ColumnIndex == 3 && e.RowIndex >= 0)
                {
                    SetMultiLan(sender, e);                    
                }
            };
        }        
        private void RegisterAdjustRowOrder()
        {
            this.btnUpMove.Click += (sender, e) =>
            {
                PartHelper.btnUpMove_Click(this.dgvPros);
            };
            this.btnDownMove.Click += (sender, e) =>
            {
                PartHelper.btnDownMove_Click(this.dgvPros);
            };
            this.btnDefault.Click += (sender, e) =>
            {
                btnDefaultSoet_Click();
            };
        }        
        private void SetMultiLan(object sender, DataGridViewCellEventArgs e)
        {
            StringRes resString = new StringRes();
            // The row's Res goes to the dialog by ref; on OK the row takes the dialog's Res and
            // uses its first default text as the title.
            resString = this.alarmBarUnit.MultiLanConfig[e.RowIndex].Res;
            MultiSetFrm multiSetFrm = new MultiSetFrm(ref resString);

            if (DialogResult.OK == multiSetFrm.ShowDialog())
            {
                alarmBarUnit.MultiLanConfig[e.RowIndex].Res = multiSetFrm.Res;
                alarmBarUnit.MultiLanConfig[e.RowIndex].Describe = multiSetFrm.Res.DefaultText[0].ToString();
            }            
            // Rebinding refreshes the grid whether or not the dialog was confirmed.
            BindMultiLanSource();
        }
        private void btnDefaultSoet_Click()
        {            
            // A snapshot of the rows, so lookups by Project still find the original items while
            // their slots in the list are overwritten. For example, if 报警信息 sits first, slot 0 is
            // rebuilt as 序号 from the snapshot, and 报警信息 is still found later from the snapshot.
            List<AlarmBarMultiLan> baseMuitlan = alarmBarUnit.MultiLanConfig.ToList();
            List<string> pro = new List<string>() { "序号", "触发日期", "触发时间", "报警信息", "报警次数"};
            for (int i = 0; i < baseMuitlan.Count; i++)
            {
                AlarmBarMultiLan muitlConfig = new AlarmBarMultiLan();
                muitlConfig.Project = pro[i];
                muitlConfig.IsSelect = baseMuitlan.Find(t => t.Project == muitlConfig.Project).IsSelect;
                muitlConfig.Describe = baseMuitlan.Find(t => t.Project == muitlConfig.Project).Describe;
                muitlConfig.Res = baseMuitlan.Find(t => t.Project == muitlConfig.Project).Res;
                alarmBarUnit.MultiLanConfig[i] = (muitlConfig);
            }
        }
        private void JudgeIsSetMulTiLan()
        {
            if(chkUseMultiLan.Checked)
            {               
                // Rows whose first default text is empty are named in one warning, for example "序号
                // 触发日期". The warning does not stop OnOK from saving.
                List<string> SelectRes = alarmBarUnit.MultiLanConfig.Where(multi => multi.Res.DefaultText[0] == "").Select(multi=>multi.Project).ToList();
                if (SelectRes.Count > 0)
                {
                    string res = "";
                    foreach (var item in SelectRes)
                    {
                        res += item + " ";
                    }
                    MessageBox.Show(string.Format(LanguageHelper.Ins.GetValueFromText("请设置") + " {0} "+ LanguageHelper.Ins.GetValueFromText("相关的多语言"), res.Trim()));
                }
            }
        }
        private void SetAlarmWinUint()
        {
            JudgeIsSetMulTiLan();
            alarmBarUnit.CtrlDescription = controlDescPanel1.CtrlDesc;
            // The group dropdowns hold only digit strings, so the selected text parses as the
            // group number.
            alarmBarUnit.GroupScopeFrom = int.Parse(cmbFromGroup.XJInputValue);
            alarmBarUnit.GroupScopeTo = int.Parse(cmbToGroup.XJInputValue);
            alarmBarUnit.IsUseMultiLanguage = chkUseMultiLan.Checked;
            // 0 stores time order and 1 reverse order; if neither radio button is checked, 1 is
            // saved.
            alarmBarUnit.SortMode = (rdoTimeSort.Checked == true) ? 0 : 1;
            // FindIndex gives -1 when the shown text is not in the list.
            alarmBarUnit.DateFormat = DataSources.DateFormat.ToList().FindIndex(t => t == cmbDateFormat.XJInputValue);
            alarmBarUnit.TimeFormat = DataSources.TimeFormat.ToList().FindIndex(t => t == cmbTimeFormat.XJInputValue);
        }
        public override void OnOK()
        {
            // The page's values are written into the unit before the base OK handling runs.
            SetAlarmWinUint();
            base.OnOK();
        }

        public override void OnCancel()
        {
            base.OnCancel();
        }
    }
}
