namespace Hmi.Units.Component.ReportForm
{
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using OfficePickers.ColorPicker;
    using Hmi.UI;
    using Hmi.UI.UserControls;

    /// <summary>
    /// The dialog's layout, written anew (no designer file exists): the controls the code uses,
    /// each tab a top-down list of flowing groups.
    /// </summary>
    partial class ReportFrm
    {
        private TabControl tabReport = new TabControl();
        private TabPage tabBase = new TabPage(), tabColumn = new TabPage(), tabView = new TabPage(), tabAppearance = new TabPage(), tabSearch = new TabPage(), tabSecurity = new TabPage(), tabPos = new TabPage();
        private ControlDescPanel CtrlDesc = new ControlDescPanel();
        private GroupBox grpSample = new GroupBox(), grbChannel = new GroupBox(), grpSerial = new GroupBox(), grpSearchType = new GroupBox(), grpDate = new GroupBox(), grpPeriod = new GroupBox(), grpSearchReg = new GroupBox(), grpSearchCtrl = new GroupBox();
        private ComboBox cmbSimpleGroup = new ComboBox(), cmbSimpleNo = new ComboBox(), cmbEncode = new ComboBox(), cmbAlignStyle = new ComboBox(), cmbDateFormat = new ComboBox(), cmbTimeFormat = new ComboBox(),
            cmbLast = new ComboBox(), cmbNext = new ComboBox(), cmbFirst = new ComboBox(), cmbTail = new ComboBox(), cmbMutiElementTitle = new ComboBox(), cmbMutiPerColTitle = new ComboBox(), cmbElementTitleHeight = new ComboBox(), cmbPerColTitle = new ComboBox();
        private ComboBoxColorPicker cmbChannelColor = new ComboBoxColorPicker(), cmbSerialColor = new ComboBoxColorPicker(), cmbDateColor = new ComboBoxColorPicker(), cmbTimeColor = new ComboBoxColorPicker(),
            cmbStyleColor = new ComboBoxColorPicker(), cmbTableBgColor = new ComboBoxColorPicker(), cmbTitleBgColor = new ComboBoxColorPicker();
        private Button btnDataSimple = new Button(), btnLast = new Button(), btnNext = new Button(), btnFirst = new Button(), btnTail = new Button(), btnUpMove = new Button(), btnDownMove = new Button(), btnDefaultSort = new Button(), btnPicStyle = new Button(),
            btnSearchModeReg = new Button(), btnSearchDate = new Button(), btnSearchTimePeriod = new Button(), btnSearchReg = new Button(), btnSearchCtrl = new Button();
        private CheckBox chkAutoRowColWidth = new CheckBox(), chkLead = new CheckBox(), chkViewSerialNo = new CheckBox(), chkViewDate = new CheckBox(), chkViewTime = new CheckBox(), gbFlippingPages = new CheckBox(), chkViewElementTitle = new CheckBox(), chkViewPerColTitle = new CheckBox(),
            chkUseMultiLan = new CheckBox(), chkBorder = new CheckBox(), chkRowseparate = new CheckBox(), chkColseparate = new CheckBox(), chkUseSerach = new CheckBox(), chkSearchDateReg = new CheckBox(), chkSearchPeriodReg = new CheckBox();
        private RadioButton rdotimeOrder = new RadioButton(), rdotimeReverse = new RadioButton(), rdoPicStyle = new RadioButton(), rdoCustomStyle = new RadioButton(), rdoSerachByDate = new RadioButton(), rdoSearchByPeriod = new RadioButton(), rdoRegCtrl = new RadioButton();
        private NumericUpDown nudIntegerNum = new NumericUpDown(), nudDecimalNum = new NumericUpDown(), nudWordNum = new NumericUpDown(), numSerialNum = new NumericUpDown(), nudMaxRow = new NumericUpDown(), nudPerSceenRows = new NumericUpDown();
        private Panel pnlScaleTag = new Panel(), pnlInteger = new Panel(), pnlEncode = new Panel(), pnlSerial = new Panel(), pnlDate = new Panel(), pnlTime = new Panel(), pnlElementTitle = new Panel(), pnlTitleFontSet = new Panel(), pnlPicBorder = new Panel(), pnlcustom = new Panel(),
            pnlsearchDate = new Panel(), pnlPeriod = new Panel(), pnlSearchPeriod = new Panel();
        private TableLayoutPanel tableLayoutPanel1 = new TableLayoutPanel();
        private Label labDecimal = new Label(), labMutiElementTitle = new Label(), lblRowHeight = new Label(), labMutiPerColTitle = new Label(), labPerColTitle = new Label(), lbSearchNotice = new Label(),
            lblDateDescribe = new Label(), lblPeriodDescribe = new Label(), lblRegDescribe = new Label();
        private DataGridView ChannalLstdgv = new DataGridView(), TableTitleLst = new DataGridView();
        private MultiLanguagePanel multiLanElementTitle = new MultiLanguagePanel();
        private StringStylePanel pnlElementString = new StringStylePanel(), pnlTitleBarstr = new StringStylePanel(), pnlstTableStr = new StringStylePanel();
        private BorderStylePanel pnlTableBorderStyle = new BorderStylePanel(), pnlGridBorder = new BorderStylePanel();
        private DateTimePicker dtpSearchDate = new DateTimePicker(), dtpFrom = new DateTimePicker(), dtpto = new DateTimePicker();
        private TextBox txtFromHour = new TextBox(), txtFromMin = new TextBox(), txtFromSec = new TextBox(), txtToHour = new TextBox(), txtToMin = new TextBox(), txtToSec = new TextBox();
        private Hmi.UI.UI.UserControls.ExportSearchPanel exportSearchPanel = new Hmi.UI.UI.UserControls.ExportSearchPanel();
        private SecurityPanel securityPanel1 = new SecurityPanel();
        private LocationPanel locationPanel1 = new LocationPanel();

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // The time boxes are told apart by Name in txtFromPeriod_TextChanged.
            foreach (TextBox t in new[] { txtFromHour, txtFromMin, txtFromSec, txtToHour, txtToMin, txtToSec })
            {
                t.Width = 30;
                t.Text = "0";
            }
            txtFromHour.Name = "txtFromHour"; txtFromMin.Name = "txtFromMin"; txtFromSec.Name = "txtFromSec";
            txtToHour.Name = "txtToHour"; txtToMin.Name = "txtToMin"; txtToSec.Name = "txtToSec";
            foreach (ComboBox cmb in new[] { cmbSimpleGroup, cmbSimpleNo, cmbEncode, cmbAlignStyle, cmbDateFormat, cmbTimeFormat, cmbLast, cmbNext, cmbFirst, cmbTail, cmbMutiElementTitle, cmbMutiPerColTitle, cmbElementTitleHeight, cmbPerColTitle })
                cmb.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbEncode.Items.AddRange(System.Enum.GetNames(typeof(Hmi.Project.Enums.EncodeCode)));
            cmbAlignStyle.Items.AddRange(new object[] { "居左", "居右", "居中" });
            cmbDateFormat.Items.AddRange(Hmi.Project.Enums.DataSources.DateFormat.ToArray());
            cmbTimeFormat.Items.AddRange(Hmi.Project.Enums.DataSources.TimeFormat.ToArray());
            foreach (ComboBox cmb in new[] { cmbLast, cmbNext, cmbFirst, cmbTail })
                cmb.Items.AddRange(new object[] { "上升沿", "下降沿" });
            // One entry a language, as StringStyle.MutiStyles holds eight.
            cmbMutiElementTitle.Items.AddRange(Enumerable.Range(1, 8).Cast<object>().ToArray());
            cmbMutiPerColTitle.Items.AddRange(Enumerable.Range(1, 8).Cast<object>().ToArray());
            // Title heights run from 10 to 59, the range the view page clamps to.
            cmbElementTitleHeight.Items.AddRange(Enumerable.Range(10, 50).Select(i => i.ToString()).ToArray());
            cmbPerColTitle.Items.AddRange(Enumerable.Range(10, 50).Select(i => i.ToString()).ToArray());
            numSerialNum.Minimum = 1;
            numSerialNum.Maximum = 10;
            nudMaxRow.Maximum = nudPerSceenRows.Maximum = 100000;
            nudWordNum.Maximum = 1000;
            dtpSearchDate.Format = dtpFrom.Format = dtpto.Format = DateTimePickerFormat.Short;
            dtpSearchDate.Width = dtpFrom.Width = dtpto.Width = 110;
            // Shown by their check boxes and radio buttons when these turn on.
            foreach (Control c in new Control[] { grpSearchType, grpSearchCtrl, grpDate, grpPeriod, grpSearchReg, lbSearchNotice, btnSearchModeReg, btnSearchDate, pnlsearchDate, btnSearchTimePeriod, pnlSearchPeriod, pnlPicBorder, pnlcustom })
                c.Visible = false;
            chkViewSerialNo.CheckedChanged += chkViewSerialNo_Checked;
            chkViewDate.CheckedChanged += chkViewDate_Checked;
            chkViewTime.CheckedChanged += chkViewTime_Checked;

            // 基本属性
            btnDataSimple.Text = "数据采样";
            Box(grpSample, "数据采样", Caption("采样组"), cmbSimpleGroup, Caption("采样编号"), cmbSimpleNo, btnDataSimple);
            chkAutoRowColWidth.Text = "自动列宽";
            labDecimal.Text = "小数位";
            chkLead.Text = "前导零";
            Box(pnlInteger, null, Caption("整数位"), nudIntegerNum, labDecimal, nudDecimalNum, chkLead);
            Box(pnlEncode, null, Caption("编码"), cmbEncode, Caption("字数"), nudWordNum);
            Box(pnlScaleTag, null, pnlInteger, pnlEncode, Caption("对齐"), cmbAlignStyle, Caption("颜色"), cmbChannelColor);
            Box(grbChannel, "通道属性", pnlScaleTag);
            chkViewSerialNo.Text = "序号";
            chkViewDate.Text = "日期";
            chkViewTime.Text = "时间";
            Box(pnlSerial, null, Caption("位数"), numSerialNum, cmbSerialColor);
            Box(pnlDate, null, cmbDateFormat, cmbDateColor);
            Box(pnlTime, null, cmbTimeFormat, cmbTimeColor);
            Box(grpSerial, "序号/日期/时间", chkViewSerialNo, pnlSerial, chkViewDate, pnlDate, chkViewTime, pnlTime, Caption("最大行数"), nudMaxRow, Caption("每屏行数"), nudPerSceenRows);
            gbFlippingPages.Text = "翻页";
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.Controls.AddRange(new Control[] { Caption("上一页"), btnLast, cmbLast, Caption("下一页"), btnNext, cmbNext, Caption("首页"), btnFirst, cmbFirst, Caption("尾页"), btnTail, cmbTail });
            Page(tabBase, "基本属性", CtrlDesc, grpSample, chkAutoRowColWidth, ChannalLstdgv, grbChannel, grpSerial, gbFlippingPages, tableLayoutPanel1);

            // 列
            btnUpMove.Text = "上移";
            btnDownMove.Text = "下移";
            btnDefaultSort.Text = "默认排序";
            Page(tabColumn, "列", TableTitleLst, btnUpMove, btnDownMove, btnDefaultSort);

            // 查看
            chkViewElementTitle.Text = "显示标题";
            labMutiElementTitle.Text = "语言";
            lblRowHeight.Text = "标题行高";
            Box(pnlElementTitle, null, labMutiElementTitle, cmbMutiElementTitle, lblRowHeight, cmbElementTitleHeight);
            chkViewPerColTitle.Text = "显示列标题";
            chkUseMultiLan.Text = "多语言";
            labMutiPerColTitle.Text = "语言";
            labPerColTitle.Text = "列标题行高";
            Box(pnlTitleFontSet, null, Caption("列标题字体"), chkUseMultiLan, labMutiPerColTitle, cmbMutiPerColTitle, labPerColTitle, cmbPerColTitle);
            rdotimeOrder.Text = "时间顺序";
            rdotimeReverse.Text = "时间倒序";
            Page(tabView, "查看", chkViewElementTitle, multiLanElementTitle, pnlElementString, pnlElementTitle, chkViewPerColTitle, pnlTitleFontSet, pnlTitleBarstr, Caption("列表字体"), pnlstTableStr, rdotimeOrder, rdotimeReverse);

            // 外观
            rdoPicStyle.Text = "图片";
            btnPicStyle.Text = "选择图片";
            Box(pnlPicBorder, null, btnPicStyle);
            rdoCustomStyle.Text = "自定义";
            chkBorder.Text = "边框";
            chkRowseparate.Text = "行分隔线";
            chkColseparate.Text = "列分隔线";
            Box(pnlcustom, null, Caption("风格颜色"), cmbStyleColor, Caption("表格背景色"), cmbTableBgColor, Caption("标题背景色"), cmbTitleBgColor, chkBorder, pnlTableBorderStyle, Caption("网格"), pnlGridBorder, chkRowseparate, chkColseparate);
            Page(tabAppearance, "外观", rdoPicStyle, pnlPicBorder, rdoCustomStyle, pnlcustom);

            // 查询
            chkUseSerach.Text = "使用查询";
            rdoSerachByDate.Text = "按日期";
            rdoSearchByPeriod.Text = "按时间段";
            rdoRegCtrl.Text = "寄存器控制";
            lbSearchNotice.Text = "模式寄存器: 0 按日期, 1 按时间段";
            Box(grpSearchType, "查询方式", rdoSerachByDate, rdoSearchByPeriod, rdoRegCtrl, btnSearchModeReg, lbSearchNotice);
            chkSearchDateReg.Text = "寄存器";
            Box(pnlsearchDate, null, lblDateDescribe);
            Box(grpDate, "日期", dtpSearchDate, chkSearchDateReg, btnSearchDate, pnlsearchDate);
            chkSearchPeriodReg.Text = "寄存器";
            Box(pnlPeriod, null, dtpFrom, txtFromHour, txtFromMin, txtFromSec, Caption("-"), dtpto, txtToHour, txtToMin, txtToSec);
            Box(pnlSearchPeriod, null, lblPeriodDescribe);
            Box(grpPeriod, "时间段", pnlPeriod, chkSearchPeriodReg, btnSearchTimePeriod, pnlSearchPeriod);
            Box(grpSearchReg, "寄存器", btnSearchReg, lblRegDescribe);
            Box(grpSearchCtrl, "查询控制", btnSearchCtrl);
            Page(tabSearch, "查询", chkUseSerach, grpSearchType, grpDate, grpPeriod, grpSearchReg, grpSearchCtrl, exportSearchPanel);
            Page(tabSecurity, "安全", securityPanel1);
            Page(tabPos, "位置", locationPanel1);

            ChannalLstdgv.Columns.AddRange(new DataGridViewColumn[] {
                Column(new DataGridViewCheckBoxColumn(), "IsSelect", "选择"), Column(new DataGridViewTextBoxColumn(), "Channel", "通道"),
                Column(new DataGridViewTextBoxColumn(), "ChannelName", "通道名称"), Column(new DataGridViewTextBoxColumn(), "DataStyle", "数据类型"),
                Column(new DataGridViewTextBoxColumn(), "DataFormat", "数据格式"), Column(new DataGridViewTextBoxColumn(), "IntegerNum", "整数位"),
                Column(new DataGridViewTextBoxColumn(), "DecimalNum", "小数位"), Column(new DataGridViewTextBoxColumn(), "EncodeMode", "编码"),
                Column(new DataGridViewTextBoxColumn(), "WordNum", "字数") });
            for (int i = 1; i < ChannalLstdgv.Columns.Count; i++)
                ChannalLstdgv.Columns[i].ReadOnly = true;
            // Column 1 holds the title's StringRes, shown and parsed by the grid's handlers; the
            // width column is found by its name 列间距.
            TableTitleLst.Columns.AddRange(new DataGridViewColumn[] {
                Column(new DataGridViewTextBoxColumn(), "Project", "项目"), Column(new DataGridViewTextBoxColumn(), "TitleDescribe", "标题"),
                Column(new DataGridViewTextBoxColumn(), "ColSpace", "列间距") });
            TableTitleLst.Columns[0].ReadOnly = true;
            TableTitleLst.Columns[2].Name = "列间距";
            foreach (DataGridView dgv in new[] { ChannalLstdgv, TableTitleLst })
            {
                dgv.AutoGenerateColumns = false;
                dgv.Size = new Size(620, 220);
                dgv.AllowUserToAddRows = dgv.AllowUserToDeleteRows = dgv.RowHeadersVisible = false;
                dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                dgv.MultiSelect = false;
            }
            tabReport.Dock = DockStyle.Fill;
            tabReport.TabPages.AddRange(new[] { tabBase, tabColumn, tabView, tabAppearance, tabSearch, tabSecurity, tabPos });
            this.ClientSize = new Size(700, 640);
            this.Controls.Add(tabReport);
            this.Controls.SetChildIndex(tabReport, 0);
            this.Name = "ReportFrm";
            this.Text = "报表";
            this.ResumeLayout(false);
        }

        private static Label Caption(string text)
        {
            return new Label { Text = text, AutoSize = true, Margin = new Padding(3, 7, 0, 0) };
        }

        /// <summary>
        /// Puts the children in a flow inside the group box or panel, which sizes to them.
        /// </summary>
        private static void Box(Control box, string text, params Control[] children)
        {
            FlowLayoutPanel flow = new FlowLayoutPanel { AutoSize = true, MaximumSize = new Size(640, 0), Location = new Point(3, text == null ? 0 : 18) };
            foreach (Control c in children)
            {
                if (c is CheckBox || c is RadioButton || c is Label || c is Button) c.AutoSize = true;
            }
            flow.Controls.AddRange(children);
            box.Text = text;
            box.AutoSize = true;
            box.Controls.Add(flow);
        }

        private static void Page(TabPage page, string text, params Control[] children)
        {
            FlowLayoutPanel flow = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            foreach (Control c in children)
            {
                if (c is CheckBox || c is RadioButton || c is Label || c is Button) c.AutoSize = true;
            }
            flow.Controls.AddRange(children);
            page.Text = text;
            page.Controls.Add(flow);
        }

        private static DataGridViewColumn Column(DataGridViewColumn column, string property, string header)
        {
            column.DataPropertyName = property;
            column.HeaderText = header;
            column.Name = property;
            return column;
        }
    }
}
