/*
 * Edits a VarStringUnit in a dialog. The constructor copies the unit's settings into the controls
 * and subscribes to the grid handler's events. Picking a string key in the grid loads that item's
 * text and style into the preview list and records the key in lblEditStringKey. Font edits then
 * write back into that item's entry in StringsTrans, while border edits go straight onto the
 * unit's own StyleAttr. Load sets IsEditState. OK and Apply each run SetProperty, stop if it
 * returns false, and otherwise call the update delegate; OK also clears IsEditState and makes
 * every item's style raise a change notification.
 */
using Hmi.BaseTool.EventArg;
using Hmi.Project.Res;
using Hmi.Project.Units;
using Hmi.Project.Units.Style;
using Hmi.UI;
using Hmi.UI.Forms;
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Hmi.Units.Component.VarString
{
    public partial class VarStringForm : HMIBaseForm
    {
        public VarStringUnit VarStringObject { get; set; }


        /// <summary>
        /// InitializeComponent must run first because every later line writes to designer-created
        /// controls. The two grid-handler subscriptions drive the selection preview and the status
        /// view.
        /// </summary>
        public VarStringForm(VarStringUnit varStringUnit, UpdatePropertyDel updateHandler, bool isOnCreate)
        {
            this.InitializeComponent();
            this.VarStringObject = varStringUnit;
            this._gridViewHandler.SelectedItemChanged += new EventHandler<StringEventArgs>(this._gridViewHandler_SelectedItemChanged);
            this._gridViewHandler.NumberSourcesChanged += new EventHandler(this._gridViewHandler_NumberSourcesChanged);
            this.tbxUnit.Text = varStringUnit.Unit;
            this.nudFromPrecision.Value = varStringUnit.Decimals;
            this.tbxMask.Text = varStringUnit.DataMask;
            this.tbxEnumText.Text = varStringUnit.EnumString;
            this.dvRead.DataNode = varStringUnit.ReadNode;
            // With no ReadNode the editor falls back to TestDataNode; if both are null the
            // precision lookup below is skipped.
            if (null == this.dvRead.DataNode)
            {
                this.dvRead.DataNode = varStringUnit.TestDataNode;
            }
            // nudToPrecision is enabled and given DataDecimals only when the node type equals one
            // of HmiUtil.IntegerTypes. Otherwise it keeps its designer state, and any exception
            // raised during the lookup is swallowed.
            if (null != this.dvRead.DataNode && null != this.dvRead.DataNode.NodeType)
            {
                try
                {
                    Type[] integerTypes = HmiUtil.IntegerTypes;
                    for (int i = 0; i < integerTypes.Length; i++)
                    {
                        Type type = integerTypes[i];
                        if (type.Equals(this.dvRead.DataNode.NodeType))
                        {
                            this.nudToPrecision.Enabled = true;
                            this.nudToPrecision.Value = varStringUnit.DataDecimals;
                            break;
                        }
                    }
                }
                catch
                {
                }
            }
            // CyclicType is nullable, so the box is checked for any assigned value, including
            // zero.
            this.cbxCycle.Checked = varStringUnit.CyclicType.HasValue;
            this.ckbxCloseAll.Checked = varStringUnit.IsTips;
            this.gridViewSources.DataSetSources = varStringUnit.DataTable;
            this.Read.Checked = varStringUnit.EnableRead;
            // The delegate is stored before the view setup so that OK and Apply can call it later.
            this.OnUpdateProperty = updateHandler;
            this.SetStatusView();
            this.SetBorderView();
            this.dgvData.AutoGenerateColumns = false;
            this.dgvData.SuspendLayout();
            this.dgvData.ReadOnly = false;
        }

        /// <summary>
        /// e.Value is the string key. It indexes StringsTrans directly and is kept in
        /// lblEditStringKey, which Font_ValueUpdated later reads to find the entry to change.
        /// </summary>
        void _gridViewHandler_SelectedItemChanged(object sender, StringEventArgs e)
        {
            var cssa = this.VarStringObject.StringsTrans[e.Value];
            this.lbxStringList.SetText(cssa.LanguageTest);
            this.lbxStringList.ItemStyle = cssa.Style;
            // A style with no background colour gets a new StyleAttrColor flagged transparent, so
            // the preview has a colour attribute to draw with.
            if (this.lbxStringList.ItemStyle != null && null == this.lbxStringList.ItemStyle.BackColorAttr)
            {
                this.lbxStringList.ItemStyle.BackColorAttr = (StyleAttrColor)TypeFactory.GetObject(typeof(StyleAttrColor));
                this.lbxStringList.ItemStyle.BackColorAttr.IsTrans = true;
            }
            this.tbxEnumText.Text = this.VarStringObject.EnumString;
            this.lblEditStringKey.Text = e.Value;
            // This follows the same rule as CmbStatus_SelectedIndexChanged: the font editor is
            // active only while status index 0 is selected.
            if (this.cmbStatus.SelectedIndex == 0)
            {
                this.Font.Enabled = true;
            }
            else
            {
                this.Font.Enabled = false;
            }
        }

        private void _gridViewHandler_NumberSourcesChanged(object sender, EventArgs e)
        {
            this.SetStatusView();
        }


        /// <summary>
        /// IsEditState stays true from Load until OK clears it. Cancel and Apply leave it set.
        /// </summary>
        private void VarStringForm_Load(object sender, EventArgs e)
        {
            this.ModuleName = base.Text;
            this.SetRel(1f, 0f);
            this.VarStringObject.IsEditState = true;
        }


        /// <summary>
        /// A false result from SetProperty returns before base.OnOk, so the dialog stays open and
        /// nothing else runs. The finally block means every item's style still raises its change
        /// notification even if clearing IsEditState throws, and a failure in one style does not
        /// stop the rest. Errors from the update delegate are swallowed so that base.OnOk always
        /// runs last.
        /// </summary>
        protected override void OnOk()
        {
            if (!this.SetProperty())
            {
                return;
            }
            try
            {
                this.VarStringObject.IsEditState = false;
            }
            catch
            {
            }
            finally
            {
                foreach (var step in this.VarStringObject.StringsTrans.Values)
                {
                    try
                    {
                        if (step.Style != null)
                        {
                            step.Style.RaiseProperyChanged();
                        }
                    }
                    catch
                    {
                    }
                }
            }
            try
            {
                this.OnUpdateProperty();
            }
            catch
            {
            }
            base.OnOk();
        }

        /// <summary>
        /// Same validation and update as OnOk, but IsEditState is left untouched and no style
        /// notifications are raised.
        /// </summary>
        protected override void OnApply()
        {
            if (!this.SetProperty())
            {
                return;
            }
            try
            {
                this.OnUpdateProperty();
            }
            catch
            {
            }
            base.OnApply();
        }

        /// <summary>
        /// Reads NodeType without a null check, so it depends on dvRead having a data node whenever
        /// this event fires.
        /// </summary>
        private void DvRead_DataTypeChanged(object sender, EventArgs e)
        {
            this.oltbxEnumType.Text = this.dvRead.DataNode.NodeType.Name;
        }

        private void CmbStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cmbStatus.SelectedIndex == 0)
            {
                this.Font.Enabled = true;
                return;
            }
            this.Font.Enabled = false;
        }


        private void BtnSync_MouseClick(object sender, MouseEventArgs e)
        {
            // Passes the enum type name currently shown in oltbxEnumType to the sync button.
            this.btnSync.EnumValue = this.oltbxEnumType.Text;
        }

        private void BtnAdd_Click(object sender, EventArgs e)
        {
            this.gridViewSources.ButtonClickAdd();
        }

        private void BtnDel_Click(object sender, EventArgs e)
        {
            this.gridViewSources.ButtonClickDelete();
        }

        private void BtnUp_Click(object sender, EventArgs e)
        {
            this.gridViewSources.ButtonClickHandleUp(2);
        }

        private void BtnDown_Click(object sender, EventArgs e)
        {
            this.gridViewSources.ButtonClickHandleDown(3);
        }

        /// <summary>
        /// Presence is tested in EditStringList, but the new entry is added to StringsTrans. An
        /// exception from Add, such as a key already in StringsTrans, is swallowed.
        /// </summary>
        private void Font_ValueUpdated(object sender, EventArgs e)
        {
            try
            {
                if (!this.VarStringObject.EditStringList.ContainsKey(this.lblEditStringKey.Text))
                {
                    this.VarStringObject.StringsTrans.Add(this.lblEditStringKey.Text, new StringItem());
                }
            }
            catch
            {
            }
            // A fresh StringStyle is used only when the key is not in StringsTrans; otherwise the
            // item's own style object receives the font copy.
            var stringStyle = (StringStyle)TypeFactory.GetObject(typeof(StringStyle));
            if (this.VarStringObject.StringsTrans.ContainsKey(this.lblEditStringKey.Text))
            {
                stringStyle = this.VarStringObject.StringsTrans[this.lblEditStringKey.Text].Style;
            }
            try
            {
                stringStyle.FontAttr.Copy(this.Font.StyleAttr);
            }
            finally
            {
                if (this.VarStringObject.StringsTrans.ContainsKey(this.lblEditStringKey.Text))
                {
                    this.VarStringObject.StringsTrans[this.lblEditStringKey.Text].Style = stringStyle;
                }
                this.lbxStringList.StyleAttr = this.Font.StyleAttr;
                this.lbxStringList.ItemStyle.Attribute = this.Font.StyleAttr;
            }
        }

        /// <summary>
        /// Border settings go onto the unit's StyleAttr as soon as they change, shared by all
        /// string items, rather than waiting for OK.
        /// </summary>
        private void Border_ValueUpdated(object sender, EventArgs e)
        {
            this.VarStringObject.StyleAttr.BorderAttr.BorderWidth = this.cmbBorder.BorderWidth;
            this.VarStringObject.StyleAttr.BorderAttr.BorderType = this.cmbBorder.BorderType;
            this.VarStringObject.StyleAttr.BorderAttr.BorderColorAttr.FillColor = this.cmbBorder.BorderColor;
        }

        /// <summary>
        /// Sets the status to index 0, which enables the font editor, then loads the given style's
        /// font into the editor and into both preview attributes.
        /// </summary>
        private void InitMuti(StringStyle css)
        {
            this.cmbStatus.SelectedIndex = 0;
            this.Font.StyleAttr.CopyProperty(css.FontAttr);
            this.lbxStringList.Attribute.CopyProperty(css.FontAttr);
            this.lbxStringList.ItemStyle.Attribute.CopyProperty(css.FontAttr);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fills two rectangles in the border colour: a 5x5 square at (17,19) and a 35x14 bar at
        /// (2,4). Pixels 17..21 horizontally lie inside the bar's span of 2..36.
        /// </summary>
        private void BorderPreview1_Paint(object sender, PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            using (var brush = new SolidBrush(this.cmbBorder.BorderColor))
            {
                var graphicsPath = new GraphicsPath();
                graphicsPath.AddRectangle(new Rectangle(17, 19, 5, 5));
                graphicsPath.AddRectangle(new Rectangle(2, 4, 35, 14));
                graphics.FillPath(brush, graphicsPath);
            }
        }

        private void BorderPreview2_Paint(object sender, PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            using (var brush = new SolidBrush(this.cmbBorder.BorderColor))
            {
                var graphicsPath = new GraphicsPath();
                graphicsPath.AddRectangle(new Rectangle(17, 19, 5, 5));
                graphicsPath.AddRectangle(new Rectangle(1, 7, 33, 7));
                graphics.FillPath(brush, graphicsPath);
            }
        }

        /// <summary>
        /// The first fill paints 2..33 by 4..17 in the border colour. The white fill at
        /// (19,7,32,14) is painted afterwards, so it covers the overlapping area 19..33 by 7..17.
        /// FillPath uses only the brush, so the width set on the second pen does not change the
        /// result.
        /// </summary>
        private void BorderPreview3_Paint(object sender, PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            using (var pen = new Pen(this.cmbBorder.BorderColor))
            {
                var graphicsPath = new GraphicsPath();
                graphicsPath.AddRectangle(new Rectangle(17, 19, 5, 5));
                graphicsPath.AddRectangle(new Rectangle(2, 4, 32, 14));
                graphics.FillPath(pen.Brush, graphicsPath);
            }
            using (var pen = new Pen(Color.White))
            {
                pen.Width = (float)this.cmbBorder.BorderWidth;
                var graphicsPath = new GraphicsPath();
                graphicsPath.AddRectangle(new Rectangle(19, 7, 32, 14));
                graphics.FillPath(pen.Brush, graphicsPath);
            }
        }

        /// <summary>
        /// Only the ellipse and the final outline use BorderWidth. The white 27x10 block at (1,9)
        /// is mostly covered by the 35x7 border-colour bar painted over it, leaving a white strip
        /// at rows 16..18 for columns 1..27.
        /// </summary>
        private void BorderPreview4_Paint(object sender, PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            using (var pen = new Pen(this.cmbBorder.BorderColor))
            {
                pen.Width = (float)this.cmbBorder.BorderWidth;
                graphics.DrawEllipse(pen, new Rectangle(20, 23, 20, 8));
            }
            using (var solidBrush = new SolidBrush(Color.White))
            {
                var graphicsPath = new GraphicsPath();
                graphicsPath.AddRectangle(new Rectangle(1, 9, 27, 10));
                graphics.FillPath(solidBrush, graphicsPath);
            }
            using (var solidBrush = new SolidBrush(this.cmbBorder.BorderColor))
            {
                var graphicsPath = new GraphicsPath();
                graphicsPath.AddRectangle(new Rectangle(1, 9, 35, 7));
                graphics.FillPath(solidBrush, graphicsPath);
            }
            using (var solidBrush = new SolidBrush(this.cmbBorder.BorderColor))
            {
                var graphicsPath = new GraphicsPath();
                graphicsPath.AddRectangle(new Rectangle(1, 4, 10, 5));
                graphics.FillPath(solidBrush, graphicsPath);
            }
            // Outlines the same 10x5 box that was just filled, so a wider border shows as a
            // thicker frame around it.
            using (var pen = new Pen(this.cmbBorder.BorderColor))
            {
                pen.Width = (float)this.cmbBorder.BorderWidth;
                graphics.DrawRectangle(pen, 1, 4, 10, 5);
            }
        }
    }
}
