/*
 * Edits one GTable in a dialog. Form_load copies the table's values into the controls and into the
 * picBoxTableFadeout preview. OnOk writes the controls back into the same table object and
 * enforces a minimum size. OnApply commits the edits, hands the table to updatePropertyDel and
 * then continues editing a deep clone. The event handlers keep the preview, the location panel
 * minimums and the spinner maximums in step with each control. Position must be read back before
 * the object properties, because the row and column split uses the table's width and height.
 */
using Hmi.BaseTool;
using Hmi.Core;
using Hmi.Core.Tool;
using Hmi.Informationize;
using Hmi.Project;
using Hmi.Project.Units.Comm;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.Units.Component;
using Hmi.OBVITEC.Core.Tool;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Hmi.Units.Component.GraphicTable
{
  /// <summary>
  /// Property dialog for a GTable, with basic properties, security and position tabs.
  /// </summary>
  public class GTableForm : HMIBaseForm
  {
    /// <summary>
    /// The table being edited in place. OnApply replaces it with a deep clone after the committed
    /// object has been passed on.
    /// </summary>
    private GTable table;
    public GTable Table 
    { 
      get { return table; }
      set { table = value; }
    }
    /// <summary>
    /// When isoncreat is true, the apply button is disabled and PartHelper.UpdateEvent is not
    /// called. The group boxes are repainted through GrpHelper on every Paint.
    /// </summary>
    public GTableForm(GTable table, UpdatePropertyDel del,bool isoncreat)
    {
      this.table = table;
      this.InitializeComponent();
      LanguageHelper.Ins.SetControlLaunguage(this);
      #region 事件
      this.Load += new EventHandler(Form_load);
      #endregion
      updatePropertyDel = del;
      SetBtnApplyEnable(!isoncreat);
      if (!isoncreat)
      {
        PartHelper.UpdateEvent(this);
      }
      groupBox1.Paint += delegate { GrpHelper.Paint(groupBox1); };
      groupBox2.Paint += delegate { GrpHelper.Paint(groupBox2); };
      groupBox3.Paint += delegate { GrpHelper.Paint(groupBox3); };
    }

    /// <summary>
    /// Each spinner's first ValueChanged is not treated as a user edit. Only later changes set
    /// isResetRowAndCol on the preview.
    /// </summary>
    private bool isFirstAssignmentRow = true;
    private bool isFirstAssignmentCol = true;
    /// <summary>
    /// Working row and column units. SetObject fills them from the table and gives the same list
    /// objects to the preview. GetObject rebuilds them only when the count changed.
    /// </summary>
    public List<GTableUnit> TableRows = new List<GTableUnit>();
    public List<GTableUnit> TableCols = new List<GTableUnit>();
    public void Form_load(object sender, EventArgs e)
    {      
      this.SetPosition();
      this.SetObject();
      this.SetSecurity();
      // Minimum size is the cell count times the inner line size, but never below 16. For example,
      // 3 columns × 2 px = 6 gives 16, while 10 × 2 = 20 gives 20.
      locationPanel1.MinWidth = table.Col * table.InnerBorderCol.Size > 16 ? table.Col * table.InnerBorderCol.Size : 16;
      locationPanel1.MinHeight = table.Row * table.InnerBorderRow.Size > 16 ? table.Row * table.InnerBorderRow.Size : 16;

    }
    /// <summary>
    /// GetPosition runs first so that GetObject splits rows and columns using the new width and
    /// height. The minimum is computed last, after GetObject has overwritten the inner border
    /// sizes.
    /// </summary>
    protected override void OnOk()
    {
      this.GetPosition();
      this.GetObject();
      this.GetSecurity();
      int minWidth = table.Col * table.InnerBorderCol.Size > 16 ? table.Col * table.InnerBorderCol.Size : 16;
      int minHeight = table.Row * table.InnerBorderRow.Size > 16 ? table.Row * table.InnerBorderRow.Size : 16;
      table.MinSize = new Size(minWidth, minHeight);
      if (table.Width < minWidth)
      {
        table.Width = minWidth;
      }
      if (table.Height < minHeight)
      {
        table.Height = minHeight;
      }
      base.OnOk();
    }
    protected override void OnApply()
    {
      base.OnApply();
      // The invalidated area covers 10 px beyond each edge of the old bounds, before any changes
      // are written.
      Rectangle invalidtable = new Rectangle(table.X - 10, table.Y - 10, table.Width + 20, table.Height + 20);
      HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(invalidtable);
      // OnOk commits the control values into the current table before it is handed to
      // updatePropertyDel.
      this.OnOk();
      updatePropertyDel(this.table, 0);
      // From here on the form edits a separate copy, so further edits do not touch the object just
      // passed to updatePropertyDel.
      table = ObjectClone.DeepClone<GTable>(table);
      // Reloads every control from the clone. Only the new bounds are invalidated afterwards.
      Form_load(this, new EventArgs());
      invalidtable = new Rectangle(table.X, table.Y, table.Width, table.Height);
      HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(invalidtable);
      SetBtnApplyEnable(false);
    }
    /// <summary>
    /// 读取
    /// </summary>
    private void SetObject()
    {
      ctrlDescPanel.SetCtrlIdAndDesc(table);
      nupRow.Value = table.Row;
      nupCol.Value = table.Col;
      chkEqualHeight.Checked = table.EqualHeight;
      chkEqualWidth.Checked = table.EqualWidth;
      chkRow.Checked = table.HaveRowBorder;
      innerBorderStylePanelRow.SetBorderProperty(table.InnerBorderRow);
      chkCol.Checked = table.HaveColBorder;
      innerBorderStylePanelCol.SetBorderProperty(table.InnerBorderCol);
      outerBorderStylePanel.SetBorderProperty(table.OuterBorder);
      chkFill.Checked = table.Fill.UseFillin;
      comboBoxColorPicker.Color = ConvertHelper.IntToColor(table.Fill.BackColor);
      cmbBorderSize.SelectedItem = Convert.ToString(table.OuterBorder.Size);

      // The preview receives every setting individually before SetUnit and the unit lists are
      // given to it.
      picBoxTableFadeout.SetFillinSettings(table.Fill);
      picBoxTableFadeout.SetInnerBorderRowProperty(table.InnerBorderRow);
      picBoxTableFadeout.SetInnerBorderColProperty(table.InnerBorderCol);
      picBoxTableFadeout.SetOuterBorderProperty(table.OuterBorder);
      picBoxTableFadeout.Row = table.Row;
      picBoxTableFadeout.Col = table.Col;
      picBoxTableFadeout.EqualWidth = table.EqualWidth;
      picBoxTableFadeout.EqualHeight = table.EqualHeight;
      picBoxTableFadeout.HaveColBorder = table.HaveColBorder;
      picBoxTableFadeout.HaveRowBorder = table.HaveRowBorder;

      picBoxTableFadeout.SetUnit(table);


      // Copies the unit references, not the units, into the form's lists.
      TableCols.Clear();
      foreach (GTableUnit unit in table.TableCols)
      {
        TableCols.Add(unit);
      }
      TableRows.Clear();
      foreach (GTableUnit unit in table.TableRows)
      {
        TableRows.Add(unit);
      }
      picBoxTableFadeout.SetTableColList(TableCols);
      picBoxTableFadeout.SetTableRowList(TableRows);
      picBoxTableFadeout.SetBorderSize(table.OuterBorder.Size);
    }
    /// <summary>
    /// 获取页面的属性
    /// </summary>
    private void GetObject()
    {
      table.CtrlDescription = ctrlDescPanel.CtrlDesc;
      // The comparison uses the old Row, because table.Row is updated only after the arrays are
      // rebuilt. Rows are split with rounding and the last row takes the remainder. For example,
      // height 100 and 6 rows gives 16.67 → 17 × 5 = 85, so the last row is 15.
      if (table.Row != (int)nupRow.Value)
      {
        TableRows.Clear();
        int start = 0;
        for (int i = 0; i < (int)nupRow.Value; i++)
        {
          GTableUnit unit;
          double height = ((double)table.Height / (int)nupRow.Value);

          if (i != (int)nupRow.Value - 1)
          {
            unit = new GTableUnit(i, table.Width, (int)Math.Round(height));
          }
          else
          {
            unit = new GTableUnit(i, table.Width, table.Height - start);
          }
          start += unit.Height;
          TableRows.Add(unit);
        }
      }
      // If the count did not change, the list as loaded by SetObject is written back unchanged.
      table.TableRows = TableRows.ToArray();

      table.Row = (int)nupRow.Value;
      // Columns use integer division instead of rounding. For example, width 100 and 6 columns
      // gives 16 × 5 = 80, so the last column is 20.
      if (table.Col != (int)nupCol.Value)
      {
        TableCols.Clear();
        int start = 0;
        for (int i = 0; i < (int)nupCol.Value; i++)
        {
          GTableUnit unit;
          int width = table.Width / (int)nupCol.Value;

          if (i != (int)nupCol.Value - 1)
          {
            unit = new GTableUnit(i, width, table.Height);
          }
          else
          {
            unit = new GTableUnit(i, table.Width - start, table.Height);
          }
          start += unit.Width;
          TableCols.Add(unit);
        }
      }
      table.TableCols = TableCols.ToArray();
      table.Col = (int)nupCol.Value;
      table.EqualHeight = chkEqualHeight.Checked;
      table.EqualWidth = chkEqualWidth.Checked;
      table.HaveRowBorder = chkRow.Checked;
      table.InnerBorderRow = innerBorderStylePanelRow.GetBorderProperty();
      table.HaveColBorder = chkCol.Checked;
      table.InnerBorderCol = innerBorderStylePanelCol.GetBorderProperty();
      table.OuterBorder = outerBorderStylePanel.GetBorderProperty();
      table.Fill.UseFillin = chkFill.Checked;
      table.Fill.BackColor = ConvertHelper.ColorToInt(comboBoxColorPicker.Color);
      // The single line-width combo overrides the sizes read from all three border panels, so
      // outer and inner lines always end up equal here.
      table.OuterBorder.Size = Convert.ToInt32(cmbBorderSize.SelectedItem);
      table.InnerBorderRow.Size = Convert.ToInt32(cmbBorderSize.SelectedItem);
      table.InnerBorderCol.Size = Convert.ToInt32(cmbBorderSize.SelectedItem);
    }
    #region 事件
    /// <summary>
    /// Updates the preview and the minimum height. SelectedIndex + 1 equals the chosen line width
    /// because the items run from "1" to "8". For example, 5 rows at index 2 gives 15, which
    /// becomes 16.
    /// </summary>
    private void nupRow_ValueChanged(object sender, EventArgs e)
    {
      picBoxTableFadeout.Row = (int)nupRow.Value;
      if (!isFirstAssignmentRow)
        picBoxTableFadeout.isResetRowAndCol = true;
      isFirstAssignmentRow = false;
      this.picBoxTableFadeout.Refresh();
      locationPanel1.MinHeight = (int)nupRow.Value * (cmbBorderSize.SelectedIndex + 1) > 16 ? (int)nupRow.Value * (cmbBorderSize.SelectedIndex + 1) : 16;
      Table.MinSize.Height = locationPanel1.MinHeight;
    }
    private void nupCol_ValueChanged(object sender, EventArgs e)
    {
      picBoxTableFadeout.Col = (int)nupCol.Value;
      if (!isFirstAssignmentCol)
        picBoxTableFadeout.isResetRowAndCol = true;
      isFirstAssignmentCol = false;
      this.picBoxTableFadeout.Refresh();
      locationPanel1.MinWidth = (int)nupCol.Value * (cmbBorderSize.SelectedIndex + 1) > 16 ? (int)nupCol.Value * (cmbBorderSize.SelectedIndex + 1) : 16;
      Table.MinSize.Width = locationPanel1.MinWidth;
    }
    /// <summary>
    /// Border panel changes only push the new property to the preview, without an explicit Refresh.
    /// </summary>
    private void outerBorderStylePanel_BorderValueUpdatedEvent(object sender, EventArgs e)
    {
      picBoxTableFadeout.SetOuterBorderProperty(outerBorderStylePanel.GetBorderProperty());
    }
    private void chkRow_CheckedChanged(object sender, EventArgs e)
    {
      picBoxTableFadeout.HaveRowBorder = chkRow.Checked;
      this.picBoxTableFadeout.Refresh();
    }
    private void innerBorderStylePanelRow_BorderValueUpdatedEvent(object sender, EventArgs e)
    {
      picBoxTableFadeout.SetInnerBorderRowProperty(innerBorderStylePanelRow.GetBorderProperty());
    }
    private void chkCol_CheckedChanged(object sender, EventArgs e)
    {
      picBoxTableFadeout.HaveColBorder = chkCol.Checked;
      this.picBoxTableFadeout.Refresh();
    }
    private void innerBorderStylePanelCol_BorderValueUpdatedEvent(object sender, EventArgs e)
    {
      picBoxTableFadeout.SetInnerBorderColProperty(innerBorderStylePanelCol.GetBorderProperty());
    }
    private void chkFill_CheckedChanged(object sender, EventArgs e)
    {
      picBoxTableFadeout.BUseFillin = chkFill.Checked;
      this.picBoxTableFadeout.Refresh();
    }
    private void comboBoxColorPicker_SelectedColorChanged(object sender, EventArgs e)
    {
      picBoxTableFadeout.ImgColor = comboBoxColorPicker.Color;
      this.picBoxTableFadeout.Refresh();
    }
    /// <summary>
    /// The maximum rows and columns is the size of the location rectangle divided by the line
    /// width, rounded down and capped at 255. For example, width 120 and width setting 4 allows 30
    /// columns.
    /// </summary>
    private void cmbBorderSize_SelectedIndexChanged(object sender, EventArgs e)
    {
      picBoxTableFadeout.SetBorderSize(Convert.ToInt32(cmbBorderSize.SelectedItem));
      int width = locationPanel1.GetRectangleWidth();
      int height = locationPanel1.GetRectangleHeight();
      Int32 temp = Convert.ToInt32(cmbBorderSize.SelectedItem);
      nupCol.Maximum = (decimal)(Math.Floor(width * 1.0 / temp) < 255 ? Math.Floor(width * 1.0 / temp) : 255);
      nupRow.Maximum = (decimal)(Math.Floor(height * 1.0 / temp) < 255 ? Math.Floor(height * 1.0 / temp) : 255);
      // Recomputes both minimums with the new line width, the same way the spinner handlers do.
      locationPanel1.MinHeight = (int)nupRow.Value * (cmbBorderSize.SelectedIndex + 1) > 16 ? (int)nupRow.Value * (cmbBorderSize.SelectedIndex + 1) : 16;
      locationPanel1.MinWidth = (int)nupCol.Value * (cmbBorderSize.SelectedIndex + 1) > 16 ? (int)nupCol.Value * (cmbBorderSize.SelectedIndex + 1) : 16;
    }
    /// <summary>
    /// Only checking the box updates the preview. Unchecking leaves the preview's EqualWidth as it
    /// was.
    /// </summary>
    private void chkEqualWidth_CheckedChanged(object sender, EventArgs e)
    {
      if (chkEqualWidth.Checked)
      {
        picBoxTableFadeout.EqualWidth = chkEqualWidth.Checked;
        this.picBoxTableFadeout.Refresh();
      }
    }
    /// <summary>
    /// As with equal width, unchecking does not reach the preview.
    /// </summary>
    private void chkEqualHeight_CheckedChanged(object sender, EventArgs e)
    {
      if (chkEqualHeight.Checked)
      {
        picBoxTableFadeout.EqualHeight = chkEqualHeight.Checked;
        this.picBoxTableFadeout.Refresh();
      }
    }
    #endregion

    #region 安全
    private void SetSecurity()
    {
      this.securityPanel.SetSecureProperty(this.table.Perm);
    }
    /// <summary>
    /// Writes the panel's settings into the table's Perm object, passing the control name.
    /// </summary>
    private void GetSecurity()
    {
      this.securityPanel.GetSecureProperty(this.table.Perm, table.CtrlName);
    }
    #endregion

    #region 位置
    private void SetPosition()
    {
      this.locationPanel1.SetControlSize(this.table);
    }
    /// <summary>
    /// Copies the location panel's position and size into the table. OnOk calls this before
    /// GetObject.
    /// </summary>
    private void GetPosition()
    {
      this.locationPanel1.GetControlSize(this.table);
    }
    #endregion

    

    /// <summary>
    /// The preview's unit size follows the rectangle currently set on the position tab.
    /// </summary>
    private void locationPanel1_SizeChangedEvent(object sender, EventArgs e)
    {
      picBoxTableFadeout.UnitHeight = locationPanel1.GetRectangleHeight();
      picBoxTableFadeout.UnitWidth = locationPanel1.GetRectangleWidth();
      this.picBoxTableFadeout.Refresh();
    }

    #region 窗体布局

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Event handlers are attached after each control's initial value is set, so the designer
    /// defaults (3 rows, 3 columns, checked equal boxes) do not fire them.
    /// </summary>
    private void InitializeComponent()
    {
      this.tlpObject = new System.Windows.Forms.TableLayoutPanel();
      this.panel2 = new System.Windows.Forms.Panel();
      this.ctrlDescPanel = new Hmi.UI.ControlDescPanel();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.outerBorderStylePanel = new Hmi.UI.TableBorderStyle();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.label1 = new System.Windows.Forms.Label();
      this.chkEqualHeight = new System.Windows.Forms.CheckBox();
      this.nupRow = new System.Windows.Forms.NumericUpDown();
      this.nupCol = new System.Windows.Forms.NumericUpDown();
      this.chkEqualWidth = new System.Windows.Forms.CheckBox();
      this.label2 = new System.Windows.Forms.Label();
      this.groupBox5 = new System.Windows.Forms.GroupBox();
      this.picBoxTableFadeout = new Hmi.UI.PictureBoxTableFadeout();
      this.groupBox3 = new System.Windows.Forms.GroupBox();
      this.chkRow = new System.Windows.Forms.CheckBox();
      this.innerBorderStylePanelCol = new Hmi.UI.TableBorderStyle();
      this.innerBorderStylePanelRow = new Hmi.UI.TableBorderStyle();
      this.chkCol = new System.Windows.Forms.CheckBox();
      this.panel7 = new System.Windows.Forms.Panel();
      this.cmbBorderSize = new System.Windows.Forms.ComboBox();
      this.label9 = new System.Windows.Forms.Label();
      this.panel6 = new System.Windows.Forms.Panel();
      this.comboBoxColorPicker = new OfficePickers.ColorPicker.ComboBoxColorPicker();
      this.chkFill = new System.Windows.Forms.CheckBox();
      this.label8 = new System.Windows.Forms.Label();
      this.tlpBase = new System.Windows.Forms.TableLayoutPanel();
      this.tabControl1 = new System.Windows.Forms.TabControl();
      this.tabPage1 = new System.Windows.Forms.TabPage();
      this.tabPage2 = new System.Windows.Forms.TabPage();
      this.tlpSecurity = new System.Windows.Forms.TableLayoutPanel();
      this.securityPanel = new Hmi.UI.SecurityPanel();
      this.tabPage3 = new System.Windows.Forms.TabPage();
      this.locationPanel1 = new Hmi.UI.UserControls.LocationPanel();
      this.tlpObject.SuspendLayout();
      this.panel2.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.groupBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nupRow)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nupCol)).BeginInit();
      this.groupBox5.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picBoxTableFadeout)).BeginInit();
      this.groupBox3.SuspendLayout();
      this.panel7.SuspendLayout();
      this.panel6.SuspendLayout();
      this.tlpBase.SuspendLayout();
      this.tabControl1.SuspendLayout();
      this.tabPage1.SuspendLayout();
      this.tabPage2.SuspendLayout();
      this.tlpSecurity.SuspendLayout();
      this.tabPage3.SuspendLayout();
      this.SuspendLayout();
      // 
      // tlpObject
      // 
      this.tlpObject.ColumnCount = 1;
      this.tlpObject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tlpObject.Controls.Add(this.panel2, 0, 0);
      this.tlpObject.Controls.Add(this.groupBox3, 0, 1);
      this.tlpObject.Controls.Add(this.panel7, 0, 2);
      this.tlpObject.Controls.Add(this.panel6, 0, 2);
      this.tlpObject.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tlpObject.Location = new System.Drawing.Point(0, 8);
      this.tlpObject.Name = "tlpObject";
      this.tlpObject.RowCount = 4;
      this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 256F));
      this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
      this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
      this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
      this.tlpObject.Size = new System.Drawing.Size(495, 666);
      this.tlpObject.TabIndex = 0;
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this.ctrlDescPanel);
      this.panel2.Controls.Add(this.groupBox2);
      this.panel2.Controls.Add(this.groupBox1);
      this.panel2.Controls.Add(this.groupBox5);
      this.panel2.Location = new System.Drawing.Point(3, 3);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(474, 247);
      this.panel2.TabIndex = 22;
      // 
      // ctrlDescPanel
      // 
      this.ctrlDescPanel.Location = new System.Drawing.Point(3, 3);
      this.ctrlDescPanel.Name = "ctrlDescPanel";
      this.ctrlDescPanel.Size = new System.Drawing.Size(468, 60);
      this.ctrlDescPanel.TabIndex = 21;
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.outerBorderStylePanel);
      this.groupBox2.Location = new System.Drawing.Point(3, 153);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(245, 90);
      this.groupBox2.TabIndex = 20;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "外框";
      // 
      // outerBorderStylePanel
      // 
      this.outerBorderStylePanel.Location = new System.Drawing.Point(11, 15);
      this.outerBorderStylePanel.Name = "outerBorderStylePanel";
      this.outerBorderStylePanel.Size = new System.Drawing.Size(205, 73);
      this.outerBorderStylePanel.Style = Hmi.UI.TableBorderStyle.Type.TopBottom;
      this.outerBorderStylePanel.TabIndex = 0;
      this.outerBorderStylePanel.BorderValueUpdatedEvent += new Hmi.UI.TableBorderStyle.ValueChangedDelegate(this.outerBorderStylePanel_BorderValueUpdatedEvent);
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.label1);
      this.groupBox1.Controls.Add(this.chkEqualHeight);
      this.groupBox1.Controls.Add(this.nupRow);
      this.groupBox1.Controls.Add(this.nupCol);
      this.groupBox1.Controls.Add(this.chkEqualWidth);
      this.groupBox1.Controls.Add(this.label2);
      this.groupBox1.Location = new System.Drawing.Point(3, 70);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(245, 80);
      this.groupBox1.TabIndex = 19;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "间隔";
      // 
      // label1
      // 
      this.label1.Font = new System.Drawing.Font("微软雅黑", 9F);
      this.label1.Location = new System.Drawing.Point(9, 16);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(55, 17);
      this.label1.TabIndex = 0;
      this.label1.Text = "行：";
      // 
      // chkEqualHeight
      // 
      this.chkEqualHeight.AutoSize = true;
      this.chkEqualHeight.Checked = true;
      this.chkEqualHeight.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkEqualHeight.Font = new System.Drawing.Font("微软雅黑", 9F);
      this.chkEqualHeight.Location = new System.Drawing.Point(145, 16);
      this.chkEqualHeight.Name = "chkEqualHeight";
      this.chkEqualHeight.Size = new System.Drawing.Size(51, 21);
      this.chkEqualHeight.TabIndex = 5;
      this.chkEqualHeight.Text = "等高";
      this.chkEqualHeight.UseVisualStyleBackColor = true;
      this.chkEqualHeight.CheckedChanged += new System.EventHandler(this.chkEqualHeight_CheckedChanged);
      // 
      // nupRow
      // 
      this.nupRow.Font = new System.Drawing.Font("微软雅黑", 9F);
      this.nupRow.Location = new System.Drawing.Point(67, 13);
      this.nupRow.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
      this.nupRow.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.nupRow.Name = "nupRow";
      this.nupRow.Size = new System.Drawing.Size(65, 23);
      this.nupRow.TabIndex = 2;
      this.nupRow.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
      this.nupRow.ValueChanged += new System.EventHandler(this.nupRow_ValueChanged);
      // 
      // nupCol
      // 
      this.nupCol.Font = new System.Drawing.Font("微软雅黑", 9F);
      this.nupCol.Location = new System.Drawing.Point(67, 47);
      this.nupCol.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
      this.nupCol.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.nupCol.Name = "nupCol";
      this.nupCol.Size = new System.Drawing.Size(65, 23);
      this.nupCol.TabIndex = 3;
      this.nupCol.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
      this.nupCol.ValueChanged += new System.EventHandler(this.nupCol_ValueChanged);
      // 
      // chkEqualWidth
      // 
      this.chkEqualWidth.AutoSize = true;
      this.chkEqualWidth.Checked = true;
      this.chkEqualWidth.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkEqualWidth.Font = new System.Drawing.Font("微软雅黑", 9F);
      this.chkEqualWidth.Location = new System.Drawing.Point(145, 50);
      this.chkEqualWidth.Name = "chkEqualWidth";
      this.chkEqualWidth.Size = new System.Drawing.Size(51, 21);
      this.chkEqualWidth.TabIndex = 4;
      this.chkEqualWidth.Text = "等宽";
      this.chkEqualWidth.UseVisualStyleBackColor = true;
      this.chkEqualWidth.CheckedChanged += new System.EventHandler(this.chkEqualWidth_CheckedChanged);
      // 
      // label2
      // 
      this.label2.Font = new System.Drawing.Font("微软雅黑", 9F);
      this.label2.Location = new System.Drawing.Point(9, 51);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(55, 17);
      this.label2.TabIndex = 1;
      this.label2.Text = "列：";
      // 
      // groupBox5
      // 
      this.groupBox5.Controls.Add(this.picBoxTableFadeout);
      this.groupBox5.Location = new System.Drawing.Point(278, 70);
      this.groupBox5.Name = "groupBox5";
      this.groupBox5.Size = new System.Drawing.Size(168, 160);
      this.groupBox5.TabIndex = 5;
      this.groupBox5.TabStop = false;
      // 
      // picBoxTableFadeout
      // 
      this.picBoxTableFadeout.BUseFillin = false;
      this.picBoxTableFadeout.BUseHatchStyle = false;
      this.picBoxTableFadeout.ChoosenHatchStyle = System.Drawing.Drawing2D.HatchStyle.Horizontal;
      this.picBoxTableFadeout.Col = 3;
      this.picBoxTableFadeout.EqualHeight = true;
      this.picBoxTableFadeout.EqualWidth = true;
      this.picBoxTableFadeout.FadeoutPecent = 50;
      this.picBoxTableFadeout.FillInStyleColor = 0;
      this.picBoxTableFadeout.HaveColBorder = true;
      this.picBoxTableFadeout.HaveRowBorder = true;
      this.picBoxTableFadeout.ImgColor = System.Drawing.Color.White;
      this.picBoxTableFadeout.Location = new System.Drawing.Point(4, 10);
      this.picBoxTableFadeout.Name = "picBoxTableFadeout";
      this.picBoxTableFadeout.PreUnitHeight = 0;
      this.picBoxTableFadeout.PreUnitWidth = 0;
      this.picBoxTableFadeout.Row = 3;
      this.picBoxTableFadeout.Size = new System.Drawing.Size(160, 144);
      this.picBoxTableFadeout.TabIndex = 0;
      this.picBoxTableFadeout.TabStop = false;
      this.picBoxTableFadeout.UnitHeight = 0;
      this.picBoxTableFadeout.UnitWidth = 0;
      // 
      // groupBox3
      // 
      this.groupBox3.Controls.Add(this.chkRow);
      this.groupBox3.Controls.Add(this.innerBorderStylePanelCol);
      this.groupBox3.Controls.Add(this.innerBorderStylePanelRow);
      this.groupBox3.Controls.Add(this.chkCol);
      this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupBox3.Location = new System.Drawing.Point(6, 259);
      this.groupBox3.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.Padding = new System.Windows.Forms.Padding(10, 3, 3, 3);
      this.groupBox3.Size = new System.Drawing.Size(483, 144);
      this.groupBox3.TabIndex = 21;
      this.groupBox3.TabStop = false;
      this.groupBox3.Text = "网格";
      // 
      // chkRow
      // 
      this.chkRow.AutoSize = true;
      this.chkRow.Font = new System.Drawing.Font("微软雅黑", 9F);
      this.chkRow.Location = new System.Drawing.Point(11, 20);
      this.chkRow.Name = "chkRow";
      this.chkRow.Size = new System.Drawing.Size(99, 21);
      this.chkRow.TabIndex = 3;
      this.chkRow.Text = "显示行分隔线";
      this.chkRow.UseVisualStyleBackColor = true;
      this.chkRow.CheckedChanged += new System.EventHandler(this.chkRow_CheckedChanged);
      // 
      // innerBorderStylePanelCol
      // 
      this.innerBorderStylePanelCol.Location = new System.Drawing.Point(8, 102);
      this.innerBorderStylePanelCol.Name = "innerBorderStylePanelCol";
      this.innerBorderStylePanelCol.Size = new System.Drawing.Size(421, 36);
      this.innerBorderStylePanelCol.Style = Hmi.UI.TableBorderStyle.Type.LeftRight;
      this.innerBorderStylePanelCol.TabIndex = 5;
      this.innerBorderStylePanelCol.BorderValueUpdatedEvent += new Hmi.UI.TableBorderStyle.ValueChangedDelegate(this.innerBorderStylePanelCol_BorderValueUpdatedEvent);
      // 
      // innerBorderStylePanelRow
      // 
      this.innerBorderStylePanelRow.Location = new System.Drawing.Point(8, 36);
      this.innerBorderStylePanelRow.Name = "innerBorderStylePanelRow";
      this.innerBorderStylePanelRow.Size = new System.Drawing.Size(421, 43);
      this.innerBorderStylePanelRow.Style = Hmi.UI.TableBorderStyle.Type.LeftRight;
      this.innerBorderStylePanelRow.TabIndex = 0;
      this.innerBorderStylePanelRow.BorderValueUpdatedEvent += new Hmi.UI.TableBorderStyle.ValueChangedDelegate(this.innerBorderStylePanelRow_BorderValueUpdatedEvent);
      // 
      // chkCol
      // 
      this.chkCol.AutoSize = true;
      this.chkCol.Font = new System.Drawing.Font("微软雅黑", 9F);
      this.chkCol.Location = new System.Drawing.Point(11, 81);
      this.chkCol.Name = "chkCol";
      this.chkCol.Size = new System.Drawing.Size(99, 21);
      this.chkCol.TabIndex = 4;
      this.chkCol.Text = "显示列分隔线";
      this.chkCol.UseVisualStyleBackColor = true;
      this.chkCol.CheckedChanged += new System.EventHandler(this.chkCol_CheckedChanged);
      // 
      // panel7
      // 
      this.panel7.Controls.Add(this.cmbBorderSize);
      this.panel7.Controls.Add(this.label9);
      this.panel7.Location = new System.Drawing.Point(3, 489);
      this.panel7.Name = "panel7";
      this.panel7.Size = new System.Drawing.Size(479, 59);
      this.panel7.TabIndex = 18;
      // 
      // cmbBorderSize
      // 
      this.cmbBorderSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbBorderSize.Font = new System.Drawing.Font("微软雅黑", 9F);
      this.cmbBorderSize.FormattingEnabled = true;
      this.cmbBorderSize.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
      this.cmbBorderSize.Location = new System.Drawing.Point(81, 12);
      this.cmbBorderSize.Name = "cmbBorderSize";
      this.cmbBorderSize.Size = new System.Drawing.Size(131, 25);
      this.cmbBorderSize.TabIndex = 5;
      this.cmbBorderSize.SelectedIndexChanged += new System.EventHandler(this.cmbBorderSize_SelectedIndexChanged);
      // 
      // label9
      // 
      this.label9.Font = new System.Drawing.Font("微软雅黑", 9F);
      this.label9.Location = new System.Drawing.Point(8, 15);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(70, 17);
      this.label9.TabIndex = 4;
      this.label9.Text = "线条宽度";
      // 
      // panel6
      // 
      this.panel6.Controls.Add(this.comboBoxColorPicker);
      this.panel6.Controls.Add(this.chkFill);
      this.panel6.Controls.Add(this.label8);
      this.panel6.Location = new System.Drawing.Point(3, 409);
      this.panel6.Name = "panel6";
      this.panel6.Size = new System.Drawing.Size(479, 69);
      this.panel6.TabIndex = 17;
      // 
      // comboBoxColorPicker
      // 
      this.comboBoxColorPicker.BackColor = System.Drawing.Color.Black;
      this.comboBoxColorPicker.Color = System.Drawing.Color.Black;
      this.comboBoxColorPicker.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBoxColorPicker.DropDownHeight = 1;
      this.comboBoxColorPicker.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxColorPicker.DropDownWidth = 1;
      this.comboBoxColorPicker.Font = new System.Drawing.Font("微软雅黑", 9F);
      this.comboBoxColorPicker.FormattingEnabled = true;
      this.comboBoxColorPicker.IntegralHeight = false;
      this.comboBoxColorPicker.ItemHeight = 16;
      this.comboBoxColorPicker.Items.AddRange(new object[] {
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color"});
      this.comboBoxColorPicker.Location = new System.Drawing.Point(84, 29);
      this.comboBoxColorPicker.Name = "comboBoxColorPicker";
      this.comboBoxColorPicker.Size = new System.Drawing.Size(131, 22);
      this.comboBoxColorPicker.TabIndex = 5;
      this.comboBoxColorPicker.SelectedColorChanged += new System.EventHandler(this.comboBoxColorPicker_SelectedColorChanged);
      // 
      // chkFill
      // 
      this.chkFill.AutoSize = true;
      this.chkFill.Font = new System.Drawing.Font("微软雅黑", 9F);
      this.chkFill.Location = new System.Drawing.Point(10, 4);
      this.chkFill.Name = "chkFill";
      this.chkFill.Size = new System.Drawing.Size(51, 21);
      this.chkFill.TabIndex = 4;
      this.chkFill.Tag = "";
      this.chkFill.Text = "填充";
      this.chkFill.UseVisualStyleBackColor = true;
      this.chkFill.CheckedChanged += new System.EventHandler(this.chkFill_CheckedChanged);
      // 
      // label8
      // 
      this.label8.AutoSize = true;
      this.label8.Font = new System.Drawing.Font("微软雅黑", 9F);
      this.label8.Location = new System.Drawing.Point(23, 32);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(44, 17);
      this.label8.TabIndex = 3;
      this.label8.Text = "填充色";
      // 
      // tlpBase
      // 
      this.tlpBase.ColumnCount = 3;
      this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
      this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
      this.tlpBase.Controls.Add(this.tabControl1, 1, 1);
      this.tlpBase.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tlpBase.Location = new System.Drawing.Point(0, 0);
      this.tlpBase.Name = "tlpBase";
      this.tlpBase.RowCount = 2;
      this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
      this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tlpBase.Size = new System.Drawing.Size(519, 713);
      this.tlpBase.TabIndex = 5;
      // 
      // tabControl1
      // 
      this.tabControl1.Controls.Add(this.tabPage1);
      this.tabControl1.Controls.Add(this.tabPage2);
      this.tabControl1.Controls.Add(this.tabPage3);
      this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControl1.ItemSize = new System.Drawing.Size(100, 20);
      this.tabControl1.Location = new System.Drawing.Point(8, 8);
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.SelectedIndex = 0;
      this.tabControl1.Size = new System.Drawing.Size(503, 702);
      this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
      this.tabControl1.TabIndex = 1;
      // 
      // tabPage1
      // 
      this.tabPage1.Controls.Add(this.tlpObject);
      this.tabPage1.Location = new System.Drawing.Point(4, 24);
      this.tabPage1.Name = "tabPage1";
      this.tabPage1.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
      this.tabPage1.Size = new System.Drawing.Size(495, 674);
      this.tabPage1.TabIndex = 0;
      this.tabPage1.Text = "基本属性";
      this.tabPage1.UseVisualStyleBackColor = true;
      // 
      // tabPage2
      // 
      this.tabPage2.Controls.Add(this.tlpSecurity);
      this.tabPage2.Location = new System.Drawing.Point(4, 24);
      this.tabPage2.Name = "tabPage2";
      this.tabPage2.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
      this.tabPage2.Size = new System.Drawing.Size(495, 674);
      this.tabPage2.TabIndex = 1;
      this.tabPage2.Text = "安全设置";
      this.tabPage2.UseVisualStyleBackColor = true;
      // 
      // tlpSecurity
      // 
      this.tlpSecurity.ColumnCount = 1;
      this.tlpSecurity.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tlpSecurity.Controls.Add(this.securityPanel, 0, 0);
      this.tlpSecurity.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tlpSecurity.Location = new System.Drawing.Point(0, 8);
      this.tlpSecurity.Name = "tlpSecurity";
      this.tlpSecurity.RowCount = 1;
      this.tlpSecurity.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 666F));
      this.tlpSecurity.Size = new System.Drawing.Size(495, 666);
      this.tlpSecurity.TabIndex = 5;
      // 
      // securityPanel
      // 
      this.securityPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.securityPanel.ConfirmDelayUsed = false;
      this.securityPanel.EnabledControlUsed = false;
      this.securityPanel.HideConfirmTime = false;
      this.securityPanel.IsChkHide = true;
      this.securityPanel.IsComfirm = false;
      this.securityPanel.IskeyDelay = false;
      this.securityPanel.IsPopwin = false;
      this.securityPanel.Location = new System.Drawing.Point(3, 3);
      this.securityPanel.Name = "securityPanel";
      this.securityPanel.ShownControlUsed = true;
      this.securityPanel.Size = new System.Drawing.Size(489, 660);
      this.securityPanel.TabIndex = 0;
      this.securityPanel.UserPermUsed = true;
      // 
      // tabPage3
      // 
      this.tabPage3.Controls.Add(this.locationPanel1);
      this.tabPage3.Location = new System.Drawing.Point(4, 24);
      this.tabPage3.Name = "tabPage3";
      this.tabPage3.Size = new System.Drawing.Size(495, 674);
      this.tabPage3.TabIndex = 2;
      this.tabPage3.Text = "位置";
      this.tabPage3.UseVisualStyleBackColor = true;
      // 
      // locationPanel1
      // 
      this.locationPanel1.AllowPicMove = true;
      this.locationPanel1.CanScale = true;
      this.locationPanel1.CanScaleH = true;
      this.locationPanel1.CanScaleW = true;
      this.locationPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.locationPanel1.Location = new System.Drawing.Point(0, 0);
      this.locationPanel1.MinHeight = 1;
      this.locationPanel1.MinWidth = 1;
      this.locationPanel1.Name = "locationPanel1";
      this.locationPanel1.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
      this.locationPanel1.Size = new System.Drawing.Size(495, 674);
      this.locationPanel1.SupportOddNumber = true;
      this.locationPanel1.TabIndex = 2;
      this.locationPanel1.SizeChangedEvent += new System.EventHandler(this.locationPanel1_SizeChangedEvent);
      // 
      // GTableForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(519, 753);
      this.Controls.Add(this.tlpBase);
      this.Name = "GTableForm";
      this.Text = "表格";
      this.Controls.SetChildIndex(this.tlpBase, 0);
      this.tlpObject.ResumeLayout(false);
      this.panel2.ResumeLayout(false);
      this.groupBox2.ResumeLayout(false);
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nupRow)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nupCol)).EndInit();
      this.groupBox5.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.picBoxTableFadeout)).EndInit();
      this.groupBox3.ResumeLayout(false);
      this.groupBox3.PerformLayout();
      this.panel7.ResumeLayout(false);
      this.panel6.ResumeLayout(false);
      this.panel6.PerformLayout();
      this.tlpBase.ResumeLayout(false);
      this.tabControl1.ResumeLayout(false);
      this.tabPage1.ResumeLayout(false);
      this.tabPage2.ResumeLayout(false);
      this.tlpSecurity.ResumeLayout(false);
      this.tabPage3.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    private TabPage tabPage1;
    private Panel panel2;
    private Label label1;
    private Label label2;
    private NumericUpDown nupCol;
    private NumericUpDown nupRow;
    private TableLayoutPanel tlpObject;
    private TableLayoutPanel tlpSecurity;
    private SecurityPanel securityPanel;
    private Hmi.UI.UserControls.LocationPanel locationPanel1;
    private TabPage tabPage2;
    private TabControl tabControl1;
    private TableLayoutPanel tlpBase;
    private TabPage tabPage3;
    private TableBorderStyle innerBorderStylePanelRow;
    private TableBorderStyle outerBorderStylePanel;
    private Label label8;
    private GroupBox groupBox5;
    private PictureBoxTableFadeout picBoxTableFadeout;
    private CheckBox chkEqualHeight;
    private CheckBox chkEqualWidth;
    private Panel panel6;
    private Panel panel7;
    private TableBorderStyle innerBorderStylePanelCol;
    private CheckBox chkCol;
    private CheckBox chkRow;
    private Label label9;
    private ComboBox cmbBorderSize;
    private GroupBox groupBox1;
    private GroupBox groupBox2;
    private GroupBox groupBox3;
    private OfficePickers.ColorPicker.ComboBoxColorPicker comboBoxColorPicker;
    private CheckBox chkFill;
    /// <summary>
    /// Holds designer-created components. Dispose releases it only when disposing is true.
    /// </summary>
    private IContainer components = null;
    private ControlDescPanel ctrlDescPanel;
  }
}
