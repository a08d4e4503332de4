/*
 * A user control that pairs a checkbox with a button for choosing a register variable. Checking
 * the box shows the button, and clicking the button opens an address dialog whose result replaces
 * the held variable and the button text. InitVarByRef loads a variable from an existing reference
 * or builds a default one. OnOk then produces a new reference that carries the variable only while
 * the box is checked, stamped with a control name and window number. ValueChanged fires when the
 * checkbox toggles and after a confirmed dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Hmi.Project;
using Hmi.BaseTool;
using Hmi.OBVITEC.Core.Shape;

namespace Hmi.UI
{
    public class VarUsedPanel : UserControl
    {
        public delegate void ValueHandler(object sender, EventArgs e);

        private Button btnVar;
        private CheckBox chkVar;
        /// <summary>
        /// Raised both when the checkbox changes and when a new address is picked in the dialog.
        /// </summary>
        public event ValueHandler ValueChanged;

        [Category("外观"), Browsable(true)]
        public string Title
        {
            get => chkVar.Text;
            set => chkVar.Text = value;
        }

        [Browsable(false)]
        public bool Used
        {
            get => chkVar.Checked;
            set => chkVar.Checked = value;
        }

        [Browsable(false)]
        public Hmi.Project.Var.DataVarInfo VarInfo => chkVar.Checked ? varInfo : null;

        private Hmi.Project.Var.DataVarInfo varInfo = null;

        /// <summary>
        /// A value of 1 selects a bit variable; any other value selects a word variable. The same
        /// value is passed to the address dialog.
        /// </summary>
        private int varType = 0;

        private System.ComponentModel.IContainer components = null;

        public VarUsedPanel()
        {
            // Must run first, because the lines after it use chkVar and btnVar.
            InitializeComponent();

            LanguageHelper.Ins.SetControlLaunguage(this);

            Load += VarUsedPanel_Load;
            chkVar.CheckedChanged += ChkVar_CheckedChanged;
            btnVar.MouseClick += BtnVar_MouseClick;

            btnVar.AutoEllipsis = true;
        }

        /// <summary>
        /// A null reference leaves the panel unchanged. A non-empty reference supplies its variable
        /// through Clone. An empty reference keeps any variable from an earlier call, and only when
        /// none is held does it build a default: a bit variable when varType is 1, otherwise a word
        /// variable.
        /// </summary>
        public void InitVarByRef(Hmi.Project.Var.DataVarIdRef varIdRef, int varType = 0)
        {
            if (varIdRef == null) return;

            this.varType = varType;

            if (!varIdRef.IsEmpty)
            {
                varInfo = varIdRef.VarInfo.Clone();
            }

            if (varInfo == null)
            {
                varInfo = varType == 1
                    ? Hmi.Project.Var.DataVarInfo.BitVar(0, 0, -1, true)
                    : Hmi.Project.Var.DataVarInfo.WordVar(0);
            }

            btnVar.Text = Hmi.Project.Control.ProjectControl.Instance.ProjectDeviceControl.GetVarName(varInfo);

            // Set last, so if the value changes, the CheckedChanged handler sees the updated
            // button text while it toggles visibility and raises ValueChanged.
            chkVar.Checked = !varIdRef.IsEmpty;
        }

        /// <summary>
        /// Returns an empty reference when unchecked. A negative winNo falls back to the current
        /// view's ObvitecId; the placeholder view's -1 becomes 65535 when cast to ushort.
        /// </summary>
        public Hmi.Project.Var.DataVarIdRef OnOk(string ctrlName, int winNo = -1)
        {
            var varIdRef = new Hmi.Project.Var.DataVarIdRef();

            if (chkVar.Checked)
            {
                varInfo.CtrlName = ctrlName;
                varInfo.WinNo = winNo >= 0 ? (ushort)winNo : (ushort)HMIApp.Ins.CurObvitec.ObvitecId;
                // An offset variable receives the same control name and window, and RawAddr is set
                // from Addr.
                if (varInfo.OffsetDataVar != null)
                {
                    varInfo.OffsetDataVar.CtrlName = ctrlName;
                    varInfo.OffsetDataVar.WinNo = varInfo.WinNo;
                    varInfo.RawAddr = varInfo.Addr;
                }

                varIdRef.VarInfo = varInfo;
            }

            return varIdRef;
        }

        /// <summary>
        /// A null title leaves the text unchanged. The width is the measured title width plus 20
        /// pixels.
        /// </summary>
        public void SetTitle(string title)
        {
            if (title != null)
                chkVar.Text = title;
            Graphics g = CreateGraphics();
            var size = g.MeasureString(title, chkVar.Font);
            Width = (int)size.Width + 20;
        }

        private void VarUsedPanel_Load(object sender, EventArgs e)
        {
            // The button is placed 3 pixels into the checkbox's right edge, and the panel width
            // ends 73 pixels past the button's left side, leaving 3 pixels beyond the 70-pixel
            // button.
            btnVar.Location = new Point(chkVar.Right - 3, 0);
            this.Width = btnVar.Left + 73;
        }

        private void ChkVar_CheckedChanged(object sender, EventArgs e)
        {
            // The button is shown only while a variable is in use.
            btnVar.Visible = chkVar.Checked;

            ValueChanged?.Invoke(this, e);
        }


        //点击按钮调出地址数据页面。
        private void BtnVar_MouseClick(object sender, MouseEventArgs e)
        {
            // An empty result means the dialog was cancelled, so the text stays and no event is
            // raised.
            var btnName = ApplyForVarForm(ref varInfo, varType);
            if (string.IsNullOrEmpty(btnName)) return;
            btnVar.Text = btnName;

            ValueChanged?.Invoke(this, e);
        }

        /// <summary>
        /// The ref parameter shadows the field. Because the click handler passes the field itself,
        /// a confirmed dialog replaces the field; on cancel it is left as it was.
        /// </summary>
        private string ApplyForVarForm(ref Hmi.Project.Var.DataVarInfo varInfo, int type)
        {
            String addrvalue = string.Empty;
            using (var indirectAddrInfo = new Hmi.Units.CommUI.SettingForms.SetAddress.IndirectAddrInfo(varInfo, type))
            {
                if (indirectAddrInfo.ShowDialog() == DialogResult.OK)
                {
                    varInfo = indirectAddrInfo.IndirectVarInfo;
                    addrvalue = indirectAddrInfo.BtnName;
                }
            }

            return addrvalue;
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when managed resources are being released and the
            // container exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnVar = new System.Windows.Forms.Button();
            this.chkVar = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // btnVar
            // 
            this.btnVar.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnVar.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnVar.Location = new System.Drawing.Point(87, 0);
            this.btnVar.Name = "btnVar";
            this.btnVar.Size = new System.Drawing.Size(70, 24);
            this.btnVar.TabIndex = 3;
            this.btnVar.UseVisualStyleBackColor = true;
            this.btnVar.Visible = false;
            // 
            // chkVar
            // 
            this.chkVar.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.chkVar.AutoSize = true;
            this.chkVar.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.chkVar.Location = new System.Drawing.Point(3, 2);
            this.chkVar.Name = "chkVar";
            this.chkVar.Size = new System.Drawing.Size(87, 21);
            this.chkVar.TabIndex = 2;
            this.chkVar.Text = "使用寄存器";
            this.chkVar.UseVisualStyleBackColor = true;
            // 
            // VarUsedPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnVar);
            this.Controls.Add(this.chkVar);
            this.Name = "VarUsedPanel";
            this.Size = new System.Drawing.Size(160, 24);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


    }
}
