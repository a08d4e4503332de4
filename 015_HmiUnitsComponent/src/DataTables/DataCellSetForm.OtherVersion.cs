/*
 * Edits the settings of a group of data cells and writes them back when OK is pressed. On load the
 * form fills its controls from the first cell. On OK it first rebuilds and positions every cell
 * after the first when there are several. It then copies the fill type and address type to each
 * cell, along with either variable addresses or device settings. The two combo boxes decide which
 * panel is visible through LoadPanelByType, and the form also resets the DialogResult after OnOk.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Hmi.Core;
using Hmi.Project;
using Hmi.UI;
using Hmi.UI.Forms;
using OpMsgBox = Hmi.UI.Forms.OpMessageBox;

namespace Hmi.Units.Component.DataTables
{
    public partial class DataCellSetForm : HMIBaseForm
    {
        #region 디바이스/데이터 영역 : Device / Data Variables
        #region 상수 데이터 영역 : Const Variables

        #endregion

        #region 변수 데이터 영역 : Variables
        #endregion

        #region 속성 데이터 영역 : Properties
        /// <summary>
        /// The cells being edited. Index 0 must exist, because it supplies the values shown on
        /// load, and OnOk writes the same settings to every entry.
        /// </summary>
        public List<DataCellUnit> DataCellObject { get; set; }
        #endregion
        #endregion

        #region 생성/이벤트 영역 : Constructor / Event Args
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // An extended window style bit is added only when the project device version is
                // Hmi5070V1 or later; older versions get the base parameters unchanged.
                if (Project.Current.DeviceVersion >= DeviceVersions.Hmi5070V1)
                    cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// Data Cell Set Form
        /// </summary>
        public DataCellSetForm(List<DataCellUnit> dataCellUnits, string ctrlName, int winno)
            : base()
        {

            InitializeComponent();
            this.DialogFormType = FormTypes.THREESTAGE;
            DataCellObject = dataCellUnits;
            // Indexing [0] means an empty list throws here, and only the first cell's
            // PropUpdateHandler is subscribed, even though the form edits all cells.
            UpdateHandler += dataCellUnits[0].PropUpdateHandler;

            SetScreenPosition(ctrlName, winno);
        }

        /// <summary>      
        /// Data Cell Set Form Load Event Hanlder
        /// </summary>
        private void DataCellSetForm_Load(object sender, EventArgs e)
        {
            //Max Column Count 는 100개 고정
            nudCtrlCount.Maximum = 100;
            nudCtrlCount.Minimum = 1;
            // The cell count must lie within the 1 to 100 range set just above, because
            // NumericUpDown throws on a value outside Minimum and Maximum.
            nudCtrlCount.Value = DataCellObject.Count;
            nudStartAddr.Minimum = 1;
            nudDecimal.Maximum = 10;

            // Fill type and address type come from the first cell only and drive both the panel
            // layout and the combo selections, so stored values 0 and 1 must match the order in
            // which the enum names are added below.
            int fillType = Convert.ToInt32(DataCellObject[0].ParamVarItems["FillType"].OriginValue);
            int addrType = Convert.ToInt32(DataCellObject[0].ParamVarItems["AddrType"].OriginValue);
            LoadPanelByType(fillType, addrType);

            cmbFillType.Items.Clear();
            cmbFillType.Items.Add(DataCellUnit.FillType.엑셀데이터를그대로.ToString());
            cmbFillType.Items.Add(DataCellUnit.FillType.LogDataFormat.ToString());
            cmbFillType.SelectedIndex = fillType;
            
            cmbAddrType.Items.Add(DataCellUnit.AddrType.변수지정.ToString());
            cmbAddrType.Items.Add(DataCellUnit.AddrType.Device지정.ToString());
            cmbAddrType.SelectedIndex = addrType;

            #region  Variable Connect : 변수 연결
            string errCode = string.Empty;

            // Only the first cell's output and condition variables are bound to the editors; OnOk
            // later copies the editor values to every cell.
            DataCellUnit dataCellUnitItem = DataCellObject[0];
            if (dataCellUnitItem.OutputVariable != null)
            {
                dvAddr.ConnectVariable(ref errCode, dataCellUnitItem.OutputVariable.Name);
            }

            if (dataCellUnitItem.ConditionVariable != null)
            {
                dvIsNumber.ConnectVariable(ref errCode, dataCellUnitItem.ConditionVariable.Name);
            }
            #endregion
        }

        /// <summary>
        /// OK 버튼 클릭 시 설정 적용
        /// </summary>
        protected override void OnOk()
        {
            string controlName = DataCellObject[0].ParamVarItems["ControlName"].StringValue;
            string errCode = string.Empty;
            VariableItem varItem;
            // The count is taken once, and the settings loop below writes to the first
            // dataCellCont entries.
            int dataCellCont = DataCellObject.Count;
            // With no cells, a message is shown and nothing is written.
            if (dataCellCont < 1)
            {
                Hmi.UI.Forms.OpMessageBox.Show(LangResMgr.GetString("L_COMPONENT_CONTROLS_DATATABLES_DATACONTROL_1401"), LangResMgr.GetString("L_COMMON_MESSAGE"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // A single cell keeps its position, and only its stored width and height are updated
            // from the editors.
            if (dataCellCont == 1)
            {
                DataCellObject[0].ParamVarItems["ControlWidth"].VarValue.Value = Convert.ToDecimal(nudCtrlWidth.Value);
                DataCellObject[0].ParamVarItems["ControlHeight"].VarValue.Value = Convert.ToDecimal(nudCtrlHeight.Value);
            }
            else
            {
                // When the edit display rectangle is empty, the runtime main display size is used
                // as the layout area instead.
                System.Drawing.Rectangle displayRect = GraphicEditManager.DisplayRectangle.IsEmpty ? Project.Current.RuntimeMainDisplaySize : GraphicEditManager.DisplayRectangle;
                //Create Control
                int ptX = 0, ptY = 0, ctrlWidth, ctrlHeight;

                ctrlWidth = Convert.ToInt32(nudCtrlWidth.Value);
                ctrlHeight = Convert.ToInt32(nudCtrlHeight.Value);

                // Index 0 stays at (0,0), and each later cell is placed one height lower, wrapping
                // to a new column when it would pass the bottom. For example, with a height of
                // 100, a width of 150 and a display height of 600, cells 1 to 5 sit at Y 100 to
                // 500, and cell 6 moves to X 150, Y 0.
                for (int cnt = 1; cnt < dataCellCont; cnt++)
                {
                    //새로 생성되는 파라미터를 마우스 포인터 기준으로 하지 않고 
                    //레코드/컨트롤 오구/ X,Y 입력값 기준으로 생성하도록 수정 
                    ptY = ptY + ctrlHeight;
                    if (ptY + ctrlHeight > displayRect.Height)
                    {
                        ptY = 0;
                        ptX = ptX + ctrlWidth;
                    }
                    // When a new column would pass the right edge, the user is told, placement
                    // restarts at (0,0) and the size falls back to the grid defaults for the rest
                    // of the loop.
                    if (ptX + ctrlWidth > displayRect.Width)
                    {
                        OpMsgBox.Show(LangResMgr.GetString("L_COMPONENT_CONTROLS_DATATABLES_DATACONTROL_2801"), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ptY = 0;
                        ptX = 0;
                        // An empty control name selects the code bar size, and any other name
                        // selects the control size.
                        ctrlWidth = controlName.Equals("") ? DataCellUnit.GRID_CODEBAR_WIDTH : DataCellUnit.GRID_CONTROL_WIDTH;
                        ctrlHeight = controlName.Equals("") ? DataCellUnit.GRID_CODEBAR_HEIGHT : DataCellUnit.GRID_CONTROL_HEIGHT;
                    }

                    // The new cell replaces the entry at cnt in the list.
                    DataCellUnit dataCellUnit = new DataCellUnit(DataCellObject[cnt].Name, ptX, ptY, ctrlWidth, ctrlHeight);
                    dataCellUnit.ParamVarItems["ControlWidth"].VarValue.Value = ctrlWidth;
                    dataCellUnit.ParamVarItems["ControlHeight"].VarValue.Value = ctrlHeight;
                    DataCellObject[cnt] = dataCellUnit;
                }
            }

            // The address entered in the editor is read once, before any cell is changed, and is
            // filled back into dvAddr at each pass before prefixing.
            VarValue addrOrigin = dvAddr.Value != null ? dvAddr.Value.GetAsVarValue() : null;
            for (int cnt = 0; cnt < dataCellCont; cnt++)
            {
                //Fill Type 설정
                varItem = DataCellObject[cnt].ParamVarItems["FillType"];
                varItem.VarValue.Value = Convert.ToInt32(cmbFillType.SelectedIndex);
                varItem.UpdateConnectedClients(ref errCode);

                //주소 기반 Type
                varItem = DataCellObject[cnt].ParamVarItems["AddrType"];
                varItem.VarValue.Value = Convert.ToInt32(cmbAddrType.SelectedIndex);
                varItem.UpdateConnectedClients(ref errCode);

                // Address type 0 links the cells through variables. Each cell gets output and
                // condition variables created if they are missing, and their addresses are taken
                // from the editors.
                if (Convert.ToInt32(cmbAddrType.SelectedIndex) == 0)
                {
                    //Output Variable
                    if (DataCellObject[cnt].OutputVariable == null)
                        DataCellObject[cnt].OutputVariable = Project.Current.AddVariable(ref errCode, String.Format("{0}.{1}_OutputVar", Project.Current.GroupPath, DateTime.Now.Ticks), VariableItem.RootDataType.String, string.Empty);

                    //Condition Variable
                    if (DataCellObject[cnt].ConditionVariable == null)
                        DataCellObject[cnt].ConditionVariable = Project.Current.AddVariable(ref errCode, String.Format("{0}.{1}_ConditionVar", Project.Current.GroupPath, DateTime.Now.Ticks), VariableItem.RootDataType.String, string.Empty);

                    if (dvAddr.Value != null)
                    {
                        //기존에 Offset 만 입력되면 Y 디바이스로 설정이 되어있고 읽을 수 없었던것을
                        //포맷을 확인하여 D 디바이스로 설정되어있으면 그대로 읽을 수 있도록 변경
                        VarValue oldVar = DataCellObject[cnt].OutputVariable.Address.GetAsVarValue();
                        // dvAddr is refilled from the value read before the loop before newVar is
                        // taken, so each cell starts from the entered address and not from the
                        // previous cell's prefixed one.
                        dvAddr.Value.FillValue(addrOrigin);
                        VarValue newVar = dvAddr.Value.GetAsVarValue();

                        for (int cluster = 0; cluster < VarValue.MAX_DATA_ELEMENT_COUNT; cluster++)
                        {
                            if (oldVar.GetValue(cluster).StartsWith("D") == false)
                                newVar.SetValue(cluster, "Y" + newVar.GetValue(cluster));
                        }
                        dvAddr.Value.FillValue(newVar);

                        DataCellObject[cnt].OutputVariable.Address.FillValue(dvAddr.Value);
                    }

                    // The condition address is copied as entered, with no prefix rule.
                    if (dvIsNumber.Value != null)
                        DataCellObject[cnt].ConditionVariable.Address.FillValue(dvIsNumber.Value);
                }
                else
                {
                    // Address type 1 links the cells through devices. The cell's variables are
                    // cleared, and the start device, the decimal count (stored under Property) and
                    // the fill type are written as parameters.
                    if (Convert.ToInt32(cmbAddrType.SelectedIndex) == 1)
                    {
                        //Output Variable 초기화
                        if (DataCellObject[cnt].OutputVariable != null)
                            DataCellObject[cnt].OutputVariable.Clear();

                        //Condition Variable 초기화
                        if (DataCellObject[cnt].ConditionVariable != null)
                            DataCellObject[cnt].ConditionVariable.Clear();

                        varItem = DataCellObject[cnt].ParamVarItems["StartDevice"];
                        varItem.VarValue.Value = Convert.ToInt32(nudStartAddr.Value);
                        varItem.UpdateConnectedClients(ref errCode);

                        varItem = DataCellObject[cnt].ParamVarItems["Property"];
                        varItem.VarValue.Value = Convert.ToInt32(nudDecimal.Value);
                        varItem.UpdateConnectedClients(ref errCode);

                        varItem = DataCellObject[cnt].ParamVarItems["FillType"];
                        varItem.VarValue.Value = Convert.ToInt32(cmbFillType.SelectedIndex);
                        varItem.UpdateConnectedClients(ref errCode);
                    }
                }
            }

            // A DialogResult of OK is turned back to None once the settings have been written.
            if (DialogResult == DialogResult.OK)
                DialogResult = DialogResult.None;
        }

        #region ItemIndexChanged 이벤트 Hanlder

        private void CmbFillType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            // A null selection, such as while the items are being cleared, is ignored so that
            // LoadPanelByType is not called with index -1.
            if (cmb.SelectedItem == null)
                return;

            int fillType = Convert.ToInt32(cmb.SelectedIndex);
            int addrType = Convert.ToInt32(cmbAddrType.SelectedIndex);
            LoadPanelByType(fillType, addrType);
        }

        private void CmbAddrType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            if (cmb.SelectedItem == null)
                return;

            int addrType = Convert.ToInt32(cmb.SelectedIndex);
            int fillType = Convert.ToInt32(cmbFillType.SelectedIndex);
            LoadPanelByType(fillType, addrType);
        }

        /// <summary>
        /// FillType 타입선택에 따른 Type Define 화면 Load
        /// </summary>
        private void LoadPanelByType(int fillTyle, int addrType)
        {
            #region Panel 표시 및 숨기기
            // Fill type 0 shows pnlType0, and addrType then picks which of its two sub-panels is
            // visible. Fill type 1 shows pnlType1 whatever the address type is.
            switch (fillTyle)
            {
                case 0:
                    pnlType0.Visible = true;
                    pnlType0.Dock = DockStyle.Fill;
                    if (pnlType1.Visible)
                        pnlType1.Visible = false;

                    switch (addrType)
                    {
                        case 0:
                            pnlType0Ex0.Visible = true;
                            pnlType0Ex0.Dock = DockStyle.Fill;
                            if (pnlType0Ex1.Visible)
                                pnlType0Ex1.Visible = false;
                            break;

                        case 1:
                            pnlType0Ex0.Visible = false;
                            pnlType0Ex1.Visible = true;
                            pnlType0Ex1.Dock = DockStyle.Fill;
                            break;
                    }
                    break;

                case 1:
                    pnlType1.Visible = true;
                    pnlType1.Dock = DockStyle.Fill;
                    if (pnlType0.Visible)
                        pnlType0.Visible = false;
                    break;

                // Any other fill type leaves every panel as it was.
                default:
                    break;
            }
            #endregion

        }
        #endregion
        #endregion

        private void DvAddr_DataTypeChanged(object sender, EventArgs e)
        {
            // The line count of the address editor sets the cell count, so it too must stay within
            // 1 to 100.
            nudCtrlCount.Value = ((DataVar)sender).LineCount;
        }

        private void NudDecimal_ValueChanged(object sender, EventArgs e)
        {
            // The decimal count becomes a standard .NET numeric format for the sample, so a value
            // of 2 gives "N2" and displays 1234.5 as 1,234.50.
            ucDecimalSample.StringFormat = "N" + Convert.ToInt32(nudDecimal.Value); ;
        }
    }
}
