namespace Hmi.OBVITEC.View
{
    partial class ObvitecView
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObvitecView));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panelx = new Hmi.OBVITEC.View.XPanel();
            this.canvas1 = new Hmi.OBVITEC.Core.Canvas();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.BtnRestrore = new System.Windows.Forms.PictureBox();
            this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.RightMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnMultiCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCombin = new System.Windows.Forms.ToolStripMenuItem();
            this.btnUnUnion = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCut = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.btnPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.btnDel = new System.Windows.Forms.ToolStripMenuItem();
            this.btnLock = new System.Windows.Forms.ToolStripMenuItem();
            this.btnUnLock = new System.Windows.Forms.ToolStripMenuItem();
            this.btnLevel = new System.Windows.Forms.ToolStripMenuItem();
            this.btnTop = new System.Windows.Forms.ToolStripMenuItem();
            this.btnBottom = new System.Windows.Forms.ToolStripMenuItem();
            this.btnUpper = new System.Windows.Forms.ToolStripMenuItem();
            this.btnLower = new System.Windows.Forms.ToolStripMenuItem();
            this.btnAnimProperty = new System.Windows.Forms.ToolStripMenuItem();
            this.btnProperty = new System.Windows.Forms.ToolStripMenuItem();
            this.spaceMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnSpacePaste = new System.Windows.Forms.ToolStripMenuItem();
            this.btnPublic = new System.Windows.Forms.ToolStripMenuItem();
            this.btnPrivate = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelx.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BtnRestrore)).BeginInit();
            this.RightMenu.SuspendLayout();
            this.spaceMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.panelx, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel4, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.hScrollBar1, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.vScrollBar1, 2, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(844, 633);
            this.tableLayoutPanel1.TabIndex = 0;
            this.tableLayoutPanel1.SizeChanged += new System.EventHandler(this.tableLayoutPanel1_SizeChanged);
            // 
            // panelx
            // 
            this.panelx.Controls.Add(this.canvas1);
            this.panelx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelx.Location = new System.Drawing.Point(19, 19);
            this.panelx.Name = "panelx";
            this.panelx.Size = new System.Drawing.Size(802, 591);
            this.panelx.TabIndex = 7;
            // 
            // canvas1
            // 
            this.canvas1.CursorPoint = new System.Drawing.Point(0, 0);
            this.canvas1.Location = new System.Drawing.Point(0, 0);
            this.canvas1.Name = "canvas1";
            this.canvas1.Size = new System.Drawing.Size(793, 582);
            this.canvas1.TabIndex = 8;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(16, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(808, 16);
            this.panel2.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 16);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(16, 597);
            this.panel3.TabIndex = 2;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.BtnRestrore);
            this.panel4.Location = new System.Drawing.Point(3, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(10, 10);
            this.panel4.TabIndex = 3;
            // 
            // BtnRestrore
            // 
            this.BtnRestrore.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnRestrore.Image = ((System.Drawing.Image)(resources.GetObject("BtnRestrore.Image")));
            this.BtnRestrore.Location = new System.Drawing.Point(0, 0);
            this.BtnRestrore.Margin = new System.Windows.Forms.Padding(0);
            this.BtnRestrore.Name = "BtnRestrore";
            this.BtnRestrore.Size = new System.Drawing.Size(10, 10);
            this.BtnRestrore.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.BtnRestrore.TabIndex = 0;
            this.BtnRestrore.TabStop = false;
            this.BtnRestrore.Click += new System.EventHandler(this.BtnRestrore_Click);
            // 
            // hScrollBar1
            // 
            this.hScrollBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hScrollBar1.Location = new System.Drawing.Point(16, 613);
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.Size = new System.Drawing.Size(808, 20);
            this.hScrollBar1.TabIndex = 5;
            this.hScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar1_Scroll);
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vScrollBar1.Location = new System.Drawing.Point(824, 16);
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(20, 597);
            this.vScrollBar1.TabIndex = 6;
            this.vScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar1_Scroll);
            this.vScrollBar1.VisibleChanged += new System.EventHandler(this.vScrollBar1_VisibleChanged);
            // 
            // RightMenu
            // 
            this.RightMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnMultiCopy,
            this.btnCombin,
            this.btnUnUnion,
            this.btnPublic,
            this.btnPrivate,
            this.btnCut,
            this.btnCopy,
            this.btnPaste,
            this.btnDel,
            this.btnLock,
            this.btnUnLock,
            this.btnLevel,
            this.btnAnimProperty,
            this.btnProperty});
            this.RightMenu.Name = "RightMenu";
            this.RightMenu.Size = new System.Drawing.Size(181, 334);
            // 
            // btnMultiCopy
            // 
            this.btnMultiCopy.Name = "btnMultiCopy";
            this.btnMultiCopy.Size = new System.Drawing.Size(180, 22);
            this.btnMultiCopy.Text = "批量复制";
            // 
            // btnCombin
            // 
            this.btnCombin.Image = global::Hmi.OBVITEC.Properties.Resources.组合_常规;
            this.btnCombin.Name = "btnCombin";
            this.btnCombin.Size = new System.Drawing.Size(180, 22);
            this.btnCombin.Text = "组合";
            // 
            // btnUnUnion
            // 
            this.btnUnUnion.Image = global::Hmi.OBVITEC.Properties.Resources.取消组合_常规;
            this.btnUnUnion.Name = "btnUnUnion";
            this.btnUnUnion.Size = new System.Drawing.Size(180, 22);
            this.btnUnUnion.Text = "解组合";
            // 
            // btnCut
            // 
            this.btnCut.Image = global::Hmi.OBVITEC.Properties.Resources.剪切_常规;
            this.btnCut.Name = "btnCut";
            this.btnCut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.btnCut.Size = new System.Drawing.Size(180, 22);
            this.btnCut.Text = "剪切";
            // 
            // btnCopy
            // 
            this.btnCopy.Image = global::Hmi.OBVITEC.Properties.Resources.复制_常规;
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.btnCopy.Size = new System.Drawing.Size(180, 22);
            this.btnCopy.Text = "复制";
            // 
            // btnPaste
            // 
            this.btnPaste.Image = global::Hmi.OBVITEC.Properties.Resources.粘贴_常规;
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.btnPaste.Size = new System.Drawing.Size(180, 22);
            this.btnPaste.Text = "粘贴";
            // 
            // btnDel
            // 
            this.btnDel.Image = global::Hmi.OBVITEC.Properties.Resources.删除_常规;
            this.btnDel.Name = "btnDel";
            this.btnDel.ShortcutKeyDisplayString = "Del";
            this.btnDel.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.btnDel.Size = new System.Drawing.Size(180, 22);
            this.btnDel.Text = "删除";
            // 
            // btnLock
            // 
            this.btnLock.Image = global::Hmi.OBVITEC.Properties.Resources.锁定_常规;
            this.btnLock.Name = "btnLock";
            this.btnLock.Size = new System.Drawing.Size(180, 22);
            this.btnLock.Text = "锁定";
            // 
            // btnUnLock
            // 
            this.btnUnLock.Image = global::Hmi.OBVITEC.Properties.Resources.解锁_常规;
            this.btnUnLock.Name = "btnUnLock";
            this.btnUnLock.Size = new System.Drawing.Size(180, 22);
            this.btnUnLock.Text = "解锁";
            // 
            // btnLevel
            // 
            this.btnLevel.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnTop,
            this.btnBottom,
            this.btnUpper,
            this.btnLower});
            this.btnLevel.Name = "btnLevel";
            this.btnLevel.Size = new System.Drawing.Size(180, 22);
            this.btnLevel.Text = "层次";
            // 
            // btnTop
            // 
            this.btnTop.Image = global::Hmi.OBVITEC.Properties.Resources.移至顶层_常规;
            this.btnTop.Name = "btnTop";
            this.btnTop.Size = new System.Drawing.Size(180, 22);
            this.btnTop.Text = "置顶";
            // 
            // btnBottom
            // 
            this.btnBottom.Image = global::Hmi.OBVITEC.Properties.Resources.移至底层_常规;
            this.btnBottom.Name = "btnBottom";
            this.btnBottom.Size = new System.Drawing.Size(180, 22);
            this.btnBottom.Text = "置底";
            // 
            // btnUpper
            // 
            this.btnUpper.Image = global::Hmi.OBVITEC.Properties.Resources.向上一层_常规;
            this.btnUpper.Name = "btnUpper";
            this.btnUpper.Size = new System.Drawing.Size(180, 22);
            this.btnUpper.Text = "上一层";
            // 
            // btnLower
            // 
            this.btnLower.Image = global::Hmi.OBVITEC.Properties.Resources.向下一层_常规;
            this.btnLower.Name = "btnLower";
            this.btnLower.Size = new System.Drawing.Size(180, 22);
            this.btnLower.Text = "下一层";
            // 
            // btnAnimProperty
            // 
            this.btnAnimProperty.Name = "btnAnimProperty";
            this.btnAnimProperty.Size = new System.Drawing.Size(180, 22);
            this.btnAnimProperty.Text = "动画属性";
            // 
            // btnProperty
            // 
            this.btnProperty.Name = "btnProperty";
            this.btnProperty.Size = new System.Drawing.Size(180, 22);
            this.btnProperty.Text = "属性";
            // 
            // spaceMenu
            // 
            this.spaceMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSpacePaste});
            this.spaceMenu.Name = "RightMenu";
            this.spaceMenu.Size = new System.Drawing.Size(101, 26);
            // 
            // btnSpacePaste
            // 
            this.btnSpacePaste.Name = "btnSpacePaste";
            this.btnSpacePaste.Size = new System.Drawing.Size(100, 22);
            this.btnSpacePaste.Text = "粘贴";
            // 
            // btnPublic
            // 
            this.btnPublic.Name = "btnPublic";
            this.btnPublic.Size = new System.Drawing.Size(180, 22);
            this.btnPublic.Text = "元件公用";
            // 
            // btnPrivate
            // 
            this.btnPrivate.Name = "btnPrivate";
            this.btnPrivate.Size = new System.Drawing.Size(180, 22);
            this.btnPrivate.Text = "元件专用";
            this.btnPrivate.Visible = false;
            // 
            // ObvitecView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ObvitecView";
            this.Size = new System.Drawing.Size(844, 633);
            this.Load += new System.EventHandler(this.ObvitecView_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panelx.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BtnRestrore)).EndInit();
            this.RightMenu.ResumeLayout(false);
            this.spaceMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private ObvitecView obvitecView1;
        private System.Windows.Forms.PictureBox BtnRestrore;
        private System.Windows.Forms.HScrollBar hScrollBar1;
        private System.Windows.Forms.VScrollBar vScrollBar1;
        private XPanel panelx;
        private Hmi.OBVITEC.Core.Canvas canvas1;
        private System.Windows.Forms.ContextMenuStrip RightMenu;
        private System.Windows.Forms.ToolStripMenuItem btnMultiCopy;
        private System.Windows.Forms.ToolStripMenuItem btnCombin;
        private System.Windows.Forms.ToolStripMenuItem btnCopy;
        private System.Windows.Forms.ToolStripMenuItem btnPaste;
        private System.Windows.Forms.ToolStripMenuItem btnCut;
        private System.Windows.Forms.ToolStripMenuItem btnDel;
        private System.Windows.Forms.ToolStripMenuItem btnProperty;
        private System.Windows.Forms.ToolStripMenuItem btnAnimProperty;
        private System.Windows.Forms.ContextMenuStrip spaceMenu;
        private System.Windows.Forms.ToolStripMenuItem btnSpacePaste;
        private System.Windows.Forms.ToolStripMenuItem btnUnUnion;
        private System.Windows.Forms.ToolStripMenuItem btnLock;
        private System.Windows.Forms.ToolStripMenuItem btnLevel;
        private System.Windows.Forms.ToolStripMenuItem btnTop;
        private System.Windows.Forms.ToolStripMenuItem btnBottom;
        private System.Windows.Forms.ToolStripMenuItem btnUpper;
        private System.Windows.Forms.ToolStripMenuItem btnLower;
        private System.Windows.Forms.ToolStripMenuItem btnUnLock;
        private System.Windows.Forms.ToolStripMenuItem btnPublic;
        private System.Windows.Forms.ToolStripMenuItem btnPrivate;
    }
}
