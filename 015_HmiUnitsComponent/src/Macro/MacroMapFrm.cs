/*
 * Property dialog for a macro map unit: it shows the control description, map id, background color
 * and position, and writes them back into the unit it was given. Load fills the fields and takes a
 * snapshot of all macro map shapes. VerifyMapId searches that snapshot for another control already
 * using the entered id. OK and Apply share the write-back in OnOk; Apply also pushes the unit
 * through the update delegate and repaints the affected area.
 */
using Hmi.BaseTool;
using Hmi.Project.Control;
using Hmi.Project.Units.Comm;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.OBVITEC.Core.Tool;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Hmi.Project.Units;
using Hmi.OBVITEC.Core.Shape;

namespace Hmi.Units.Component.Macro
{
    public class MacroMapFrm : HMIBaseForm
    {
        /// <summary>
        /// Snapshot taken on Load; while it is null, VerifyMapId only checks that the text is a
        /// number.
        /// </summary>
        private List<BaseShape> macroMaps;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private OfficePickers.ColorPicker.ComboBoxColorPicker cmbColorBack;
        private System.Windows.Forms.TextBox txtId;
        private Hmi.UI.UserControls.LocationPanel locationPanel1;
        private Hmi.UI.ControlDescPanel ctrlDescPanel;

        public MacroMapUnit MacroMapUnit
        {
            get
            {
                return macroMapUnit;
            }
            set
            {
                macroMapUnit = value;
            }
        }
        private MacroMapUnit macroMapUnit = new MacroMapUnit();
        private System.ComponentModel.IContainer components = null;

        public MacroMapFrm(MacroMapUnit macroMapUnit, UpdatePropertyDel updateHandler, bool isOnCreate)
            : base(updateHandler, isOnCreate)
        {
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
            // The field is replaced by the caller's unit, so edits land in that object.
            this.macroMapUnit = macroMapUnit;
            this.Load += MacroMapFrm_Load;
            txtId.KeyUp += TxtId_KeyUp;
        }

        private void MacroMapFrm_Load(object sender, EventArgs e)
        {
            ctrlDescPanel.SetCtrlIdAndDesc(macroMapUnit);
            txtId.Text = macroMapUnit.MapId.ToString();
            cmbColorBack.Color = ConvertHelper.IntToColor(macroMapUnit.MapBgColor);
            locationPanel1.SetControlSize(macroMapUnit);
            macroMaps = MacroMapHelper.GetMacroMaps();
        }

        protected override void OnOk()
        {
            // The base step runs first, and the description is saved even if the id check below
            // fails.
            base.OnOk();
            macroMapUnit.CtrlDescription = ctrlDescPanel.CtrlDesc;
            if (!VerifyMapId())
            {
                // Setting DialogResult to None keeps the modal dialog open so the id can be
                // corrected.
                this.DialogResult = DialogResult.None;
                return;
            }
            // Parse succeeds here because VerifyMapId has already parsed the same text.
            macroMapUnit.MapId = int.Parse(txtId.Text);
            macroMapUnit.MapBgColor = ConvertHelper.ColorToInt(cmbColorBack.Color);
            locationPanel1.GetControlSize(macroMapUnit);
        }

        protected override void OnApply()
        {
            base.OnApply();
            // Invalidates the old bounds widened by 10 pixels on each side; for example, X 100, Y
            // 50 at 80 by 30 gives a rectangle at (90, 40) sized 100 by 50.
            Rectangle invalidRect = new Rectangle(macroMapUnit.X - 10, macroMapUnit.Y - 10, macroMapUnit.Width + 20, macroMapUnit.Height + 20);
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(invalidRect);
            this.OnOk();
            if (this.updatePropertyDel != null)
            {
                this.updatePropertyDel(macroMapUnit, 0);
            }
            // After handing the unit to the delegate, the form continues on a fresh clone, so
            // later edits here do not alter the object already applied.
            this.macroMapUnit = ObjectClone.DeepClone(macroMapUnit);
            // The new bounds are repainted without the margin.
            invalidRect = new Rectangle(macroMapUnit.X, macroMapUnit.Y, macroMapUnit.Width, macroMapUnit.Height);
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(invalidRect);
            this.SetBtnApplyEnable(false);
        }

        private void TxtId_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter checks the id at once instead of waiting for OK.
            if (e.KeyCode == Keys.Return)
            {
                VerifyMapId();
            }
        }

        /// <summary>
        /// Returns true when the text is an integer not used by any other macro map. Another
        /// control means a different CtrlName or a different WinNo, so the control being edited
        /// never conflicts with itself.
        /// </summary>
        private bool VerifyMapId()
        {
            int mapId;
            if (int.TryParse(txtId.Text, out mapId))
            {
                if (macroMaps != null)
                {
                    var macroMap = macroMaps.Find(shape => 
                    {
                        var unionShape = shape as UnionShape;
                        if (unionShape != null)
                        {
                            // For a union shape, any member with the id counts, and Find returns
                            // the union itself, so the message names the union's window and name.
                            foreach (var item in unionShape.shapes)
                            {
                                MacroMapControl control = item as MacroMapControl;
                                if (control != null)
                                {
                                    if ((control.Property as MacroMapUnit).MapId == mapId &&
                                    (control.CtrlName != macroMapUnit.CtrlName
                                    || control.WinNo != macroMapUnit.WinNo
                                    )) return true;
                                }
                            }
                        }
                        else
                        {
                            var macroMapControl = shape as MacroMapControl;
                            if (macroMapControl != null)
                            {
                                return (macroMapControl.Property as MacroMapUnit).MapId == mapId &&
                                    (
                                    macroMapControl.CtrlName != macroMapUnit.CtrlName
                                    || macroMapControl.WinNo != macroMapUnit.WinNo
                                    );
                            }
                        }
                        return false;
                    });
                    if (macroMap != null)
                    {
                        MessageBox.Show(string.Format(LanguageHelper.Ins.GetValueFromText("画布编号[{0}]已存在于窗口{1}控件{2}, 请重新输入"), mapId, 
                            macroMap.WinNo, macroMap.CtrlName),
                            LanguageHelper.Ins.GetValueFromText("提示"),
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Undo reverts the text box's last edit before the id is reported as
                        // rejected.
                        txtId.Undo();
                        return false;
                    }
                    
                }
            }
            else
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("画布编号只能输入数值, 请重新输入"),
                    LanguageHelper.Ins.GetValueFromText("提示"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtId.Undo();
                return false;
            }
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent
        /// <summary>
        /// Designer layout: the first tab holds the description panel, id box and background color
        /// picker; the second holds the location panel, with scaling on and a minimum of 15 by 15.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.ctrlDescPanel = new Hmi.UI.ControlDescPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbColorBack = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.txtId = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.locationPanel1 = new Hmi.UI.UserControls.LocationPanel();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControl1.ItemSize = new System.Drawing.Size(80, 24);
            this.tabControl1.Location = new System.Drawing.Point(5, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(499, 301);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.ctrlDescPanel);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Location = new System.Drawing.Point(4, 28);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(491, 269);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "基本属性";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // ctrlDescPanel
            // 
            this.ctrlDescPanel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ctrlDescPanel.Location = new System.Drawing.Point(23, 6);
            this.ctrlDescPanel.Name = "ctrlDescPanel";
            this.ctrlDescPanel.Size = new System.Drawing.Size(363, 60);
            this.ctrlDescPanel.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbColorBack);
            this.groupBox1.Controls.Add(this.txtId);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(6, 72);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(479, 84);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // cmbColorBack
            // 
            this.cmbColorBack.BackColor = System.Drawing.Color.Black;
            this.cmbColorBack.Color = System.Drawing.Color.Black;
            this.cmbColorBack.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbColorBack.DropDownHeight = 1;
            this.cmbColorBack.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbColorBack.DropDownWidth = 1;
            this.cmbColorBack.FormattingEnabled = true;
            this.cmbColorBack.IntegralHeight = false;
            this.cmbColorBack.ItemHeight = 16;
            this.cmbColorBack.Items.AddRange(new object[] {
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
            this.cmbColorBack.Location = new System.Drawing.Point(72, 52);
            this.cmbColorBack.Name = "cmbColorBack";
            this.cmbColorBack.Size = new System.Drawing.Size(120, 22);
            this.cmbColorBack.TabIndex = 2;
            // 
            // txtId
            // 
            this.txtId.Location = new System.Drawing.Point(72, 18);
            this.txtId.Name = "txtId";
            this.txtId.Size = new System.Drawing.Size(120, 23);
            this.txtId.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 17);
            this.label2.TabIndex = 0;
            this.label2.Text = "背景色";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "编   号";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.locationPanel1);
            this.tabPage2.Location = new System.Drawing.Point(4, 28);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(491, 269);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "位置";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // locationPanel1
            // 
            this.locationPanel1.CanScale = true;
            this.locationPanel1.CanScaleH = true;
            this.locationPanel1.CanScaleW = true;
            this.locationPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.locationPanel1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.locationPanel1.Location = new System.Drawing.Point(0, 0);
            this.locationPanel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.locationPanel1.MinHeight = 15;
            this.locationPanel1.MinWidth = 15;
            this.locationPanel1.Name = "locationPanel1";
            this.locationPanel1.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.locationPanel1.Size = new System.Drawing.Size(491, 269);
            this.locationPanel1.TabIndex = 0;
            // 
            // MacroMapFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(509, 341);
            this.Controls.Add(this.tabControl1);
            this.Name = "MacroMapFrm";
            this.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.Text = "函数画布";
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
