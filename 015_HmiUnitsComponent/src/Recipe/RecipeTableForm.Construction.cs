/*
 * Sets up the recipe table property dialog and fills it from a RecipeTableUnit. The constructor
 * stores the unit, creates the per-recipe caches and wires most control events; the Load handler
 * then builds the cached item and column lists for the unit's recipe, binds the recipe combo, and
 * loads capacity, titles, columns, appearance, search, export, security and position from the
 * unit. Some handlers, such as the recipe combo's selection and the serial-number and row-title
 * boxes, are attached only in Load after their initial values are set, so loading does not run
 * them.
 */
using Hmi.BaseTool;
using Hmi.BaseTool.EventArg;
using Hmi.Core.Tool;
using Hmi.Project.Control;
using Hmi.Project.DataTables;
using Hmi.Project.Enums;
using Hmi.Project.Units;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Resource;
using Hmi.Project.Units.Style;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.UI.UI.UserControls;
using Hmi.UI.UserControls;
using Hmi.Units.Component.BasePanelHandle;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace Hmi.Units.Component.Recipe
{
    public partial class RecipeTableForm : HMIBaseForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// The unit the dialog edits; RecipeTableObject exposes it to the caller.
        /// </summary>
        private RecipeTableUnit recipeTableUnit;
        public RecipeTableUnit RecipeTableObject
        {
            get { return recipeTableUnit; }
            set { recipeTableUnit = value; }
        }
        /// <summary>
        /// Address infos for the search method, search control and search variable; Load fills them
        /// from the unit's refs.
        /// </summary>
        private Hmi.Project.Var.DataVarInfo searchMethodVarInfo = null;
        private Hmi.Project.Var.DataVarInfo searchCtrlVarInfo = null;
        private Hmi.Project.Var.DataVarInfo searchVarInfo = null;

        /// <summary>
        /// Recipe items per recipe tag, carrying the Show and Editable flags shown in the recipe
        /// grid; Load seeds only the unit's current recipe.
        /// </summary>
        private Dictionary<string, BindingList<RecipeItem>> recipeReses;
        /// <summary>
        /// Column attributes per recipe tag, copied from the unit's RecipeColAttrs for its current
        /// recipe.
        /// </summary>
        private Dictionary<string, BindingList<RecipeColAttr>> recipeAttrs;
        private int recipeRowCount = 0;
        /// <summary>
        /// Resource image config from the unit's key, or from a default resource when the key is
        /// empty.
        /// </summary>
        private ResImageConfig config;
        /// <summary>
        /// Created at the end of the title setup in Load; it ties the title text panel, the string
        /// style table and the multi-language box together.
        /// </summary>
        private TableMultiFontControl tableMultiFontControl;
        private int languageIndex = 0;

        /// <summary>
        /// 构造函数
        /// </summary>
        public RecipeTableForm(RecipeTableUnit recipeTableUnit, UpdatePropertyDel updateHandler, bool isOnCreate)
            : base(updateHandler, isOnCreate)
        {
            // Controls must exist before the language texts are applied and before handlers are
            // attached.
            InitializeComponent();

            LanguageHelper.Ins.SetControlLaunguage(this);
            this.recipeTableUnit = recipeTableUnit;
            recipeReses = new Dictionary<string, BindingList<RecipeItem>>();
            recipeAttrs = new Dictionary<string, BindingList<RecipeColAttr>>();
            // The recipe combo's SelectedIndexChanged is not attached here; Load attaches it after
            // the first selection is set and handled.
            this.Load += RecipeTableForm_Load;
            btnEditRecipe.Click += BtnEditRecipe_Click;
            chkAllDisplay.Click += ChkAllDisplay_Click;
            chkEditable.Click += ChkEditable_Click;
            dgvRecipe.CurrentCellDirtyStateChanged += DgvRecipe_CurrentCellDirtyStateChanged;
            dgvRecipe.CellValueChanged += DgvRecipe_CellValueChanged;
            dgvRecipe.CellFormatting += DgvRecipe_CellFormatting;
            dgvRecipe.DataError += DgvRecipe_DataError;
            nudTotalRows.ValueChanged += NudTotalRows_ValueChanged;
            chkTitleUsed.CheckedChanged += ChkTitleUsed_CheckedChanged;
            chkMultiLangs.CheckedChanged += ChkMultiLangs_CheckedChanged;
            chkColTitle.CheckedChanged += ChkColTitle_CheckedChanged;
            tableStringStyle.SelectedLanguageChanged += TableStringStyle_SelectedLanguageChanged;
            dgvTable.CellValidating += DgvTable_CellValidating;
            dgvTable.CellFormatting += DgvTable_CellFormatting;
            dgvTable.CellParsing += DgvTable_CellParsing;
            dgvTable.DataError += DgvTable_DataError;
            dgvTable.CellEnter += DgvTable_CellEnter;
            dgvTable.ColumnWidthChanged += DgvTable_ColumnWidthChanged;
            dgvTable.RowHeightChanged += DgvTable_RowHeightChanged;
            dgvTable.RowPostPaint += DgvTable_RowPostPaint;
            dgvTable.Scroll += DgvTable_Scroll;
            btnUp.Click += BtnUp_Click;
            btnDown.Click += BtnDown_Click;
            btnDefault.Click += BtnDefault_Click;
            rdoSource.CheckedChanged += RdoMode_CheckedChanged;
            rdoCustom.CheckedChanged += RdoMode_CheckedChanged;
            btnStyleChoose.Click += BtnStyleChoose_Click;
            chkDiffColor.CheckedChanged += ChkDiffColor_CheckedChangd;
            presetPanel.SelectedStyleChanged += PresetPanel_SelectedStyleChanged;
            chkSearchUsed.CheckedChanged += ChkSearchUsed_CheckedChanged;
            rdoByKeyword.CheckedChanged += RdoSearch_CheckedChanged;
            rdoByGroupNo.CheckedChanged += RdoSearch_CheckedChanged;
            rdoByVarInfo.CheckedChanged += RdoSearch_CheckedChanged;
            btnSearchCtrl.Click += BtnSearchCtrl_Click;
            vupKeyWord.ValueChanged += VupKeyWord_ValueChanged;
            btnSearchVar.Click += BtnSearchVar_Click;
            grpDataSrc.Paint += (sender, e) => { GrpHelper.Paint(grpDataSrc, Hmi.Core.Tool.GroupStyle.Border); };
            grpCapacity.Paint += (sender, e) => { GrpHelper.Paint(grpCapacity, Hmi.Core.Tool.GroupStyle.Border); };
            grpTitle.Paint += (sender, e) => { GrpHelper.Paint(grpTitle, chkTitleUsed, Hmi.Core.Tool.GroupStyle.Border); };
            grpTable.Paint += (sender, e) => { GrpHelper.Paint(grpTable, Hmi.Core.Tool.GroupStyle.Border); };
            grpSerialStyle.Paint += (sender, e) => { GrpHelper.Paint(grpSerialStyle, Hmi.Core.Tool.GroupStyle.Border); };
            grpSource.Paint += (sender, e) => { GrpHelper.Paint(grpSource, rdoSource, Hmi.Core.Tool.GroupStyle.Border); };
            grpCustom.Paint += (sender, e) => { GrpHelper.Paint(grpCustom, rdoCustom, Hmi.Core.Tool.GroupStyle.Border); };
            tlpDisplay.CellPaint += TlpDisplay_CellPaint;
            tlpCustom.CellPaint += TlpCustom_CellPaint;
            grpBorder.Paint += (sender, e) => { GrpHelper.Paint(grpBorder, Hmi.Core.Tool.GroupStyle.Border); };
            grpGrid.Paint += (sender, e) => { GrpHelper.Paint(grpGrid, Hmi.Core.Tool.GroupStyle.Border); };
            grpFocus.Paint += (sender, e) => { GrpHelper.Paint(grpFocus, Hmi.Core.Tool.GroupStyle.Border); };
            // With auto columns off, the grids show only their defined columns when a data source
            // is bound.
            dgvRecipe.AutoGenerateColumns = false;
            dgvTable.AutoGenerateColumns = false;
        }

        #region 私有方法
        private Dictionary<Button, int[]> btnInfo = new Dictionary<Button, int[]>();
        private System.Windows.Forms.TableLayoutPanel tlpBase;
        private TabControl tabRecipeTable;
        private TabPage tpBasic;
        private TabPage tpDIsplay;
        private TabPage tpSearch;
        private TabPage tpAppear;
        private TabPage tpSecurity;
        private TabPage tpPosition;
        private TableLayoutPanel tlpBasic;
        private GroupBox grpDataSrc;
        private TableLayoutPanel tlpDataSrc;
        private Label lblRecipe;
        private Button btnEditRecipe;
        private DataGridView dgvRecipe;
        private CheckBox chkAllDisplay;
        private TableLayoutPanel tlpDisplay;
        private GroupBox grpTable;
        private TableLayoutPanel tlpTable;
        private MultiLanguagePanel multiLangsPanel;
        private GroupBox grpCapacity;
        private Label lblPerPageRows;
        private Label lblTotalRows;
        private CheckBox chkEditable;
        private TableLayoutPanel tlpCapacity;
        private GroupBox grpTitle;
        private CheckBox chkMultiLangs;
        private CheckBox chkSerialNo;
        private CheckBox chkColTitle;
        private DataGridView dgvTable;
        private Button btnDefault;
        private Button btnDown;
        private Button btnUp;
        private ComboBox cmbRecipe;
        private TableLayoutPanel tlpAppear;
        private GroupBox grpSource;
        private GroupBox grpCustom;
        private TableLayoutPanel tlpSource;
        private Button btnStyleChoose;
        private TableLayoutPanel tlpCustom;
        private Label lblEvenColor;
        private Label lblOddColor;
        private OfficePickers.ColorPicker.ComboBoxColorPicker cmbEvenColor;
        private OfficePickers.ColorPicker.ComboBoxColorPicker cmbOddColor;
        private CheckBox chkDiffColor;
        private Label lblBack;
        private Label lblGrid;
        private TableLayoutPanel tlpSearch;
        private CheckBox chkSearchUsed;
        private GroupBox grpMethod;
        private RadioButton rdoByVarInfo;
        private RadioButton rdoByGroupNo;
        private RadioButton rdoByKeyword;
        private GroupBox grpSetting;
        private TableLayoutPanel tlpSetting;
        private TableLayoutPanel tlpMethod;
        private Label lblKeyword;
        private Label lblSearchCtrl;
        private Label lblGroupNo;
        private TableLayoutPanel tlpSecurity;
        private GroupBox grpFocus;
        private TableLayoutPanel tlpFocus;
        private Label lblForeColorFocus;
        private Label lblRowColorFocus;
        private Label lblCellColorFocus;
        private OfficePickers.ColorPicker.ComboBoxColorPicker cmbCellColorFocus;
        private OfficePickers.ColorPicker.ComboBoxColorPicker cmbRowColorFocus;
        private OfficePickers.ColorPicker.ComboBoxColorPicker cmbForeColorFocus;
        private Label lblGridLine;
        private Button btnSearchCtrl;
        private CheckBox chkTitleUsed;
        private Label lblSearchVar;
        private Button btnSearchVar;
        private Button btnMethodVar;
        private Label lblDesc;
        private Hmi.UI.ControlDescPanel ctrlDescPanel;
        private Hmi.UI.UserControls.LocationPanel localPanel;
        private System.Windows.Forms.GroupBox grpSerialStyle; 
        private Label lblSerialStyle;
        private System.Windows.Forms.ComboBox cmbSerialStyle;
        private Hmi.UI.SecurityPanel securityPanel;
        private TextBox txtKeyWord;
        private Hmi.UI.VarUsedPanel vupKeyWord;
        private Hmi.UI.ManualOrVarPanel movPanelGroupNo;
        private Hmi.UI.UserControls.GridPresetPanel presetPanel;
        private CheckBox chkRowTitle;
        private RadioButton rdoCustom;
        private RadioButton rdoSource;
        private DataGridViewTextBoxColumn colName; 
        private DataGridViewTextBoxColumn colDesc;
        private DataGridViewTextBoxColumn ColWidth;
        private TableStringStyle tableStringStyle;
        private GroupBox grpBorder;
        private GroupBox grpGrid; 
        private BorderStylePanel borderPanel;
        private BorderStylePanel gridPanel;
        private Label lblColorTitle;
        private Label lblColorColTitle;
        private OfficePickers.ColorPicker.ComboBoxColorPicker cmbColorColTitle;
        private OfficePickers.ColorPicker.ComboBoxColorPicker cmbColorTitle;
        private DataGridViewCheckBoxColumn choice;
        private DataGridViewTextBoxColumn recipeName;
        private DataGridViewTextBoxColumn titleName;
        private DataGridViewCheckBoxColumn EditEnable;
        private DataGridViewTextBoxColumn dataType;
        private DataGridViewTextBoxColumn usedNums;
        private DataGridViewTextBoxColumn integerNum;
        private DataGridViewTextBoxColumn decimalNum;
        private NumericUpDown nudTotalRows;
        private NumericUpDown nudPerPageRows;
        private Hmi.UI.UI.UserControls.ExportSearchPanel exportSearchPanel;
        private CheckBox chkIndexSync;

        /// <summary>
        /// 窗体绘制双缓冲模式
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // The flag is ORed into the base style, so any extended styles the base form sets
                // are kept.
                cp.ExStyle |= 33554432;
                return cp;
            }
        }
        #endregion
        #region 窗体加载
        private void RecipeTableForm_Load(object sender, EventArgs e)
        {
            ctrlDescPanel.SetCtrlIdAndDesc(recipeTableUnit);
            //控件配方绑定
            List<RecipeTable> recipeTableVos = ProjectControl.Instance.ProjectDataTableControl.RecipeTableControl.GetAllTable();
            // Null when the unit has no recipe or its tag is not among the tables; both caches
            // then stay empty.
            var recipeTableVo = recipeTableVos.Find(t => t.RecipeTag == recipeTableUnit.RecipeId);
            if (recipeTableVo != null)
            {
                // A BindingList copy of the unit's column attributes, so a grid bound to it sees
                // changes.
                var colAttrs = new BindingList<RecipeColAttr>();
                foreach (var recipeColAttr in recipeTableUnit.RecipeColAttrs)
                {
                    colAttrs.Add(recipeColAttr);
                }
                recipeAttrs.Add(recipeTableVo.RecipeTag, colAttrs);
                var items = new BindingList<RecipeItem>();
                foreach (var t in recipeTableVo.Get())
                {
                    // An item is shown when a column attribute has its tag as Title, and editable
                    // only if that attribute is editable. Example: attributes A (editable) and B
                    // (not) with items A, B, C give Show true, true, false and Editable true,
                    // false, false.
                    var colAttr = recipeTableUnit.RecipeColAttrs.Find(p => p.Title == t.Tag);
                    t.Show = colAttr != null;
                    t.Editable = colAttr != null && colAttr.Editable;
                    items.Add(t);
                }
                recipeReses.Add(recipeTableVo.RecipeTag, items);
            }
            // Binds every recipe table, displayed by its tag.
            cmbRecipe.DataSource = recipeTableVos;
            cmbRecipe.DisplayMember = "RecipeTag";
            if (!string.IsNullOrEmpty(recipeTableUnit.RecipeId))
            {
                var idx = recipeTableVos.FindIndex(t => t.RecipeTag == recipeTableUnit.RecipeId);
                // Index 0 is not assigned here; the combo keeps the selection the binding gave it.
                if (idx > 0)
                {
                    cmbRecipe.SelectedIndex = idx;
                }
            }
            if (recipeTableVos.Count > 0)
            {
                // Called by hand so the grid shows the current recipe on opening; it is skipped
                // when there are no recipes.
                CmbRecipe_SelectedIndexChanged(cmbRecipe, EventArgs.Empty);
            }
            // Attached only now, so the binding and the selection above do not run the handler
            // again.
            cmbRecipe.SelectedIndexChanged += CmbRecipe_SelectedIndexChanged;
            chkIndexSync.Checked = recipeTableUnit.IndexSync;
            //可对容量进行更改
            if (recipeTableUnit.TotalRowCount < nudTotalRows.Minimum) nudTotalRows.Value = nudTotalRows.Minimum;
            else if (recipeTableUnit.TotalRowCount > nudTotalRows.Maximum) nudTotalRows.Value = nudTotalRows.Maximum;
            else nudTotalRows.Value = recipeTableUnit.TotalRowCount;
            // The per-page limit follows the total, and it is set first so the per-page value
            // below is clamped against it.
            nudPerPageRows.Maximum = nudTotalRows.Value;
            if (recipeTableUnit.PerPageRowCount < nudPerPageRows.Minimum) nudPerPageRows.Value = nudPerPageRows.Minimum;
            else if (recipeTableUnit.PerPageRowCount > nudPerPageRows.Maximum) nudPerPageRows.Value = nudPerPageRows.Maximum;
            else nudPerPageRows.Value = recipeTableUnit.PerPageRowCount;
            //标题设置
            chkTitleUsed.Checked = recipeTableUnit.TitleUsed;
            multiLangsPanel.LoadMultiLanguagePanel(recipeTableUnit.TxtTitle, recipeTableUnit.TitleStyle, null);
            // An empty title with a recipe selected gets the recipe name as its first-language
            // text.
            if (recipeTableUnit.TxtTitle.IsEmpty && cmbRecipe.SelectedIndex>=0)
            {
                multiLangsPanel.SetString(0, cmbRecipe.Text);
            }
            chkMultiLangs.Checked = recipeTableUnit.IsUseMultiLan;
            // 栏位设置
            chkSerialNo.Checked = recipeTableUnit.SerialNoShown;
            // An out-of-range serial style falls back to the first item.
            if (recipeTableUnit.SerialStyle >= 0 && recipeTableUnit.SerialStyle < cmbSerialStyle.Items.Count) cmbSerialStyle.SelectedIndex = recipeTableUnit.SerialStyle;
            else cmbSerialStyle.SelectedIndex = 0;
            // Attached after the initial values so loading them does not run the handlers.
            chkSerialNo.CheckedChanged += ChkSerialNo_CheckedChanged;
            chkRowTitle.Checked = recipeTableUnit.RowTitleShown;
            chkRowTitle.CheckedChanged += ChkRowTitle_CheckedChanged;
            chkColTitle.Checked = recipeTableUnit.ColTitleShown;
            cmbColorTitle.Color = ConvertHelper.IntToColor(recipeTableUnit.TitleBackColor);
            cmbColorColTitle.Color = ConvertHelper.IntToColor(recipeTableUnit.ColTitleBackColor);

            // Styles and heights go in the same order: title, column title, then body text.
            var styles = new List<StringStyle>() { recipeTableUnit.TitleStyle, recipeTableUnit.ColTitleStyle, recipeTableUnit.TextStyle };
            // The body row height comes from the first column attribute, or is 25 when there are
            // no columns.
            var posY = 25;
            if (recipeTableUnit.RecipeColAttrs.Count > 0)
            {
                posY = recipeTableUnit.RecipeColAttrs[0].Height;
            }
            var heights = new List<int>() { recipeTableUnit.TitleHeight, recipeTableUnit.ColTitleHeight, posY };
            tableStringStyle.SetStyleAndHeight(styles, heights, recipeTableUnit.TitleUsed, recipeTableUnit.ColTitleShown, recipeTableUnit.TxtTitle.IsStringUsed, recipeTableUnit.IsUseMultiLan, false, true);
            tableStringStyle.SameStyleUsed = recipeTableUnit.SameStyleUsed;
            tableMultiFontControl = new TableMultiFontControl(multiLangsPanel, tableStringStyle, chkMultiLangs, null);

            //外观设置
            if (!recipeTableUnit.Key.IsEmpty)
            {
                // The unit's own resource key takes precedence.
                config = ProjectControl.Instance.ProjectResourceControl.GetResImageConfig(recipeTableUnit.Key);
            }
            else
            {
                var refx = ResIdRef.New();
                // With no key, the default resource for this control name and window number is
                // used.
                PartHelper.LoadDefault(ref refx, recipeTableUnit.CtrlName, recipeTableUnit.WinNo);
                config = ProjectControl.Instance.ProjectResourceControl.GetResImageConfig(refx);
            }
            // AppearMode 0 selects the source style; any other value selects the custom one.
            rdoSource.Checked = recipeTableUnit.AppearMode == 0;
            rdoCustom.Checked = !rdoSource.Checked;
            cmbOddColor.Color = ConvertHelper.IntToColor(recipeTableUnit.OddBackColor);
            chkDiffColor.Checked = recipeTableUnit.IsDiffColor;
            // The even-row color is loaded only when alternate colors are on; otherwise the picker
            // shows DarkGray.
            if (chkDiffColor.Checked) cmbEvenColor.Color = ConvertHelper.IntToColor(recipeTableUnit.EvenBackColor);
            else cmbEvenColor.Color = Color.DarkGray;
            borderPanel.SetBorderProperty(recipeTableUnit.Border);
            gridPanel.SetBorderProperty(recipeTableUnit.GridStyle);
            presetPanel.LoadGridPreset(recipeTableUnit.PresetBorder);
            // The border group shows for the Outer preset, and the grid group for Inner or
            // Horizontal.
            grpBorder.Visible = recipeTableUnit.PresetBorder.HasFlag(GridStyleEnum.Outer);
            grpGrid.Visible = recipeTableUnit.PresetBorder.HasFlag(GridStyleEnum.Inner) || recipeTableUnit.PresetBorder.HasFlag(GridStyleEnum.Horizontal);
            cmbForeColorFocus.Color = ConvertHelper.IntToColor(recipeTableUnit.FocusFontColor);
            cmbRowColorFocus.Color = ConvertHelper.IntToColor(recipeTableUnit.FocusRowColor);
            cmbCellColorFocus.Color = ConvertHelper.IntToColor(recipeTableUnit.FocusCellColor);

            //搜索条件初始化
            chkSearchUsed.Checked = recipeTableUnit.IsSearchUsed;
            SetSearchMethod(recipeTableUnit.SearchMethod);
            searchMethodVarInfo = recipeTableUnit.SearchMethodVarIdref.VarInfo;
            if (searchMethodVarInfo == null)
            {
                // A missing method variable falls back to a word variable at address 0, so the
                // button still shows a name.
                searchMethodVarInfo = DataVarInfo.WordVar(0);
            }
            btnMethodVar.Text = PartHelper.GetVarInfoName(searchMethodVarInfo);
            PartHelper.InitControlByVar(recipeTableUnit.SearchCtrlVarIdRef, ref searchCtrlVarInfo, 1, btnSearchCtrl);
            txtKeyWord.Text = recipeTableUnit.KeyWord;
            vupKeyWord.InitVarByRef(recipeTableUnit.MovKeyword, 2);
            // Group numbers default to signed 16-bit; a bound variable's type and format replace
            // this.
            DigitalTypes dt = DigitalTypes.Signed_16Bit;
            if (!recipeTableUnit.MovGroupNo.VarIdRef.IsEmpty)
            {
                string nType = recipeTableUnit.MovGroupNo.VarInfo.DataType.ToString();
                string fmt = recipeTableUnit.MovGroupNo.VarInfo.DataFmt.ToString();
                dt = PartHelper.GetDigitalTypes(nType, fmt);
            }
            movPanelGroupNo.InitPanel(recipeTableUnit.MovGroupNo, false, (int)dt);
            PartHelper.InitControlByVar(recipeTableUnit.SearchVarIdRef, ref searchVarInfo, 0, btnSearchVar);
            exportSearchPanel.LoadExportPanel(recipeTableUnit.PngExportUnit);
            securityPanel.SetSecureProperty(recipeTableUnit.Perm);
            localPanel.SetControlSize(recipeTableUnit);
            // Called last, once every control holds the unit's values.
            PartHelper.UpdateEvent(this);
        }
        #endregion
    }
}
