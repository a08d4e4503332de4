namespace Hmi.UI.Forms.Macros
{
    partial class FunctionBlockForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FunctionBlockForm));
            this.toolTipFunc = new System.Windows.Forms.ToolTip(this.components);
            this.miniToolStrip = new System.Windows.Forms.ToolStrip();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpMacros = new System.Windows.Forms.TabPage();
            this.tvwMacros = new System.Windows.Forms.TreeView();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.tpFuncs = new System.Windows.Forms.TabPage();
            this.tvFuncs = new System.Windows.Forms.TreeView();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.txtEditorScript = new ICSharpCode.TextEditor.TextEditorControl();
            this.webOutPut = new System.Windows.Forms.WebBrowser();
            this.txtOutPut = new System.Windows.Forms.ListBox();
            this.FunToolStrip = new System.Windows.Forms.ToolStrip();
            this.btNew = new System.Windows.Forms.ToolStripButton();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.btnCut = new System.Windows.Forms.ToolStripButton();
            this.btnCopy = new System.Windows.Forms.ToolStripButton();
            this.btnPaste = new System.Windows.Forms.ToolStripButton();
            this.btndel = new System.Windows.Forms.ToolStripButton();
            this.btnUndo = new System.Windows.Forms.ToolStripButton();
            this.btnReform = new System.Windows.Forms.ToolStripButton();
            this.btnCompile = new System.Windows.Forms.ToolStripButton();
            this.btnHelp = new System.Windows.Forms.ToolStripButton();
            this.btnSearchReplace = new System.Windows.Forms.ToolStripButton();
            this.btnComment = new System.Windows.Forms.ToolStripButton();
            this.btnCancelComment = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.cmbMacro = new System.Windows.Forms.ToolStripComboBox();
            this.cmsMacroOpt = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsBtnDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBtnProperty = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsMacroNew = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsBtnNew = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tpMacros.SuspendLayout();
            this.tpFuncs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.FunToolStrip.SuspendLayout();
            this.cmsMacroOpt.SuspendLayout();
            this.cmsMacroNew.SuspendLayout();
            this.SuspendLayout();
            // 
            // miniToolStrip
            // 
            this.miniToolStrip.AccessibleName = "新项选择";
            this.miniToolStrip.AccessibleRole = System.Windows.Forms.AccessibleRole.ButtonDropDown;
            this.miniToolStrip.AutoSize = false;
            this.miniToolStrip.CanOverflow = false;
            this.miniToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.miniToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.miniToolStrip.Location = new System.Drawing.Point(9, 1);
            this.miniToolStrip.Name = "miniToolStrip";
            this.miniToolStrip.Size = new System.Drawing.Size(982, 21);
            this.miniToolStrip.TabIndex = 3;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.splitContainer1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.FunToolStrip, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(940, 639);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 49);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.txtOutPut);
            this.splitContainer1.Size = new System.Drawing.Size(934, 587);
            this.splitContainer1.SplitterDistance = 499;
            this.splitContainer1.TabIndex = 6;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.tabControl1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer2.Size = new System.Drawing.Size(934, 499);
            this.splitContainer2.SplitterDistance = 221;
            this.splitContainer2.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabControl1.Controls.Add(this.tpMacros);
            this.tabControl1.Controls.Add(this.tpFuncs);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(221, 499);
            this.tabControl1.TabIndex = 0;
            // 
            // tpMacros
            // 
            this.tpMacros.Controls.Add(this.tvwMacros);
            this.tpMacros.Location = new System.Drawing.Point(4, 4);
            this.tpMacros.Name = "tpMacros";
            this.tpMacros.Padding = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.tpMacros.Size = new System.Drawing.Size(213, 469);
            this.tpMacros.TabIndex = 1;
            this.tpMacros.Text = "函数功能块";
            this.tpMacros.UseVisualStyleBackColor = true;
            // 
            // tvwMacros
            // 
            this.tvwMacros.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvwMacros.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvwMacros.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.tvwMacros.ImageIndex = 0;
            this.tvwMacros.ImageList = this.imageList;
            this.tvwMacros.ItemHeight = 22;
            this.tvwMacros.Location = new System.Drawing.Point(3, 3);
            this.tvwMacros.Name = "tvwMacros";
            this.tvwMacros.SelectedImageIndex = 0;
            this.tvwMacros.Size = new System.Drawing.Size(210, 466);
            this.tvwMacros.TabIndex = 0;
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tpFuncs
            // 
            this.tpFuncs.Controls.Add(this.tvFuncs);
            this.tpFuncs.Location = new System.Drawing.Point(4, 4);
            this.tpFuncs.Name = "tpFuncs";
            this.tpFuncs.Padding = new System.Windows.Forms.Padding(3);
            this.tpFuncs.Size = new System.Drawing.Size(213, 469);
            this.tpFuncs.TabIndex = 0;
            this.tpFuncs.Text = "API函数";
            this.tpFuncs.UseVisualStyleBackColor = true;
            // 
            // tvFuncs
            // 
            this.tvFuncs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvFuncs.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tvFuncs.Location = new System.Drawing.Point(3, 3);
            this.tvFuncs.Name = "tvFuncs";
            this.tvFuncs.Size = new System.Drawing.Size(207, 463);
            this.tvFuncs.TabIndex = 1;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.txtEditorScript);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.webOutPut);
            this.splitContainer3.Size = new System.Drawing.Size(709, 499);
            this.splitContainer3.SplitterDistance = 376;
            this.splitContainer3.TabIndex = 0;
            // 
            // txtEditorScript
            // 
            this.txtEditorScript.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtEditorScript.IsReadOnly = false;
            this.txtEditorScript.Location = new System.Drawing.Point(0, 0);
            this.txtEditorScript.Name = "txtEditorScript";
            this.txtEditorScript.ShowVRuler = false;
            this.txtEditorScript.Size = new System.Drawing.Size(709, 376);
            this.txtEditorScript.TabIndex = 2;
            // 
            // webOutPut
            // 
            this.webOutPut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webOutPut.Location = new System.Drawing.Point(0, 0);
            this.webOutPut.MinimumSize = new System.Drawing.Size(20, 20);
            this.webOutPut.Name = "webOutPut";
            this.webOutPut.Size = new System.Drawing.Size(709, 119);
            this.webOutPut.TabIndex = 9;
            // 
            // txtOutPut
            // 
            this.txtOutPut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtOutPut.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtOutPut.FormattingEnabled = true;
            this.txtOutPut.ItemHeight = 17;
            this.txtOutPut.Location = new System.Drawing.Point(0, 0);
            this.txtOutPut.Name = "txtOutPut";
            this.txtOutPut.Size = new System.Drawing.Size(934, 84);
            this.txtOutPut.TabIndex = 0;
            // 
            // FunToolStrip
            // 
            this.FunToolStrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FunToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.FunToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btNew,
            this.btnSave,
            this.btnCut,
            this.btnCopy,
            this.btnPaste,
            this.btndel,
            this.btnUndo,
            this.btnReform,
            this.btnCompile,
            this.btnHelp,
            this.btnSearchReplace,
            this.btnComment,
            this.btnCancelComment,
            this.toolStripLabel1,
            this.cmbMacro});
            this.FunToolStrip.Location = new System.Drawing.Point(3, 3);
            this.FunToolStrip.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.FunToolStrip.Name = "FunToolStrip";
            this.FunToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.FunToolStrip.Size = new System.Drawing.Size(934, 43);
            this.FunToolStrip.TabIndex = 7;
            this.FunToolStrip.Text = "toolStrip2";
            // 
            // btNew
            // 
            this.btNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btNew.Name = "btNew";
            this.btNew.Size = new System.Drawing.Size(36, 40);
            this.btNew.Text = "新建";
            this.btNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // btnSave
            // 
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(36, 40);
            this.btnSave.Text = "保存";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // btnCut
            // 
            this.btnCut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCut.Name = "btnCut";
            this.btnCut.Size = new System.Drawing.Size(36, 40);
            this.btnCut.Text = "剪切";
            this.btnCut.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // btnCopy
            // 
            this.btnCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(36, 40);
            this.btnCopy.Text = "复制";
            this.btnCopy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // btnPaste
            // 
            this.btnPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.Size = new System.Drawing.Size(36, 40);
            this.btnPaste.Text = "粘贴";
            this.btnPaste.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // btndel
            // 
            this.btndel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btndel.Name = "btndel";
            this.btndel.Size = new System.Drawing.Size(36, 40);
            this.btndel.Text = "删除";
            this.btndel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // btnUndo
            // 
            this.btnUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Size = new System.Drawing.Size(36, 40);
            this.btnUndo.Text = "撤销";
            this.btnUndo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // btnReform
            // 
            this.btnReform.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnReform.Name = "btnReform";
            this.btnReform.Size = new System.Drawing.Size(36, 40);
            this.btnReform.Text = "重做";
            this.btnReform.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // btnCompile
            // 
            this.btnCompile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCompile.Name = "btnCompile";
            this.btnCompile.Size = new System.Drawing.Size(36, 40);
            this.btnCompile.Text = "编译";
            this.btnCompile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // btnHelp
            // 
            this.btnHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(36, 40);
            this.btnHelp.Text = "帮助";
            this.btnHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnHelp.Visible = false;
            // 
            // btnSearchReplace
            // 
            this.btnSearchReplace.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSearchReplace.Name = "btnSearchReplace";
            this.btnSearchReplace.Size = new System.Drawing.Size(60, 40);
            this.btnSearchReplace.Text = "查找替换";
            this.btnSearchReplace.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // btnComment
            // 
            this.btnComment.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnComment.Name = "btnComment";
            this.btnComment.Size = new System.Drawing.Size(36, 40);
            this.btnComment.Text = "注释";
            this.btnComment.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // btnCancelComment
            // 
            this.btnCancelComment.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCancelComment.Name = "btnCancelComment";
            this.btnCancelComment.Size = new System.Drawing.Size(60, 40);
            this.btnCancelComment.Text = "取消注释";
            this.btnCancelComment.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCancelComment.ToolTipText = "btnCancelComment";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Margin = new System.Windows.Forms.Padding(13, 1, 0, 2);
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(68, 40);
            this.toolStripLabel1.Text = "函数功能块";
            this.toolStripLabel1.Visible = false;
            // 
            // cmbMacro
            // 
            this.cmbMacro.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMacro.Name = "cmbMacro";
            this.cmbMacro.Size = new System.Drawing.Size(121, 43);
            this.cmbMacro.Visible = false;
            // 
            // cmsMacroOpt
            // 
            this.cmsMacroOpt.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnDelete,
            this.tsBtnProperty});
            this.cmsMacroOpt.Name = "cmsMacro";
            this.cmsMacroOpt.Size = new System.Drawing.Size(101, 48);
            // 
            // tsBtnDelete
            // 
            this.tsBtnDelete.Name = "tsBtnDelete";
            this.tsBtnDelete.Size = new System.Drawing.Size(100, 22);
            this.tsBtnDelete.Text = "删除";
            // 
            // tsBtnProperty
            // 
            this.tsBtnProperty.Name = "tsBtnProperty";
            this.tsBtnProperty.Size = new System.Drawing.Size(100, 22);
            this.tsBtnProperty.Text = "属性";
            this.tsBtnProperty.Visible = false;
            // 
            // cmsMacroNew
            // 
            this.cmsMacroNew.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnNew});
            this.cmsMacroNew.Name = "cmsMacroNew";
            this.cmsMacroNew.Size = new System.Drawing.Size(101, 26);
            // 
            // tsBtnNew
            // 
            this.tsBtnNew.Name = "tsBtnNew";
            this.tsBtnNew.Size = new System.Drawing.Size(100, 22);
            this.tsBtnNew.Text = "新建";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "MacroName";
            this.dataGridViewTextBoxColumn1.HeaderText = "函数功能块";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 108;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "MacroDesc";
            this.dataGridViewTextBoxColumn2.HeaderText = "描述";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 107;
            // 
            // FunctionBlockForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(940, 642);
            this.Controls.Add(this.tableLayoutPanel1);
            this.KeyPreview = true;
            this.Name = "FunctionBlockForm";
            this.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "函数功能块";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tpMacros.ResumeLayout(false);
            this.tpFuncs.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.FunToolStrip.ResumeLayout(false);
            this.FunToolStrip.PerformLayout();
            this.cmsMacroOpt.ResumeLayout(false);
            this.cmsMacroNew.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolTip toolTipFunc;
        private System.Windows.Forms.ToolStrip miniToolStrip;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private ICSharpCode.TextEditor.TextEditorControl txtEditorScript;
        private System.Windows.Forms.ToolStrip FunToolStrip;
        private System.Windows.Forms.ToolStripButton btNew;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.ToolStripButton btnCut;
        private System.Windows.Forms.ToolStripButton btnCopy;
        private System.Windows.Forms.ToolStripButton btnPaste;
        private System.Windows.Forms.ToolStripButton btnUndo;
        private System.Windows.Forms.ToolStripButton btnReform;
        private System.Windows.Forms.ToolStripButton btnCompile;
        private System.Windows.Forms.ToolStripButton btnHelp;
        private System.Windows.Forms.WebBrowser webOutPut;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpMacros;
        private System.Windows.Forms.TabPage tpFuncs;
        private System.Windows.Forms.TreeView tvFuncs;
        private System.Windows.Forms.ToolStripComboBox cmbMacro;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.ToolStripButton btnSearchReplace;
        private System.Windows.Forms.ToolStripButton btnComment;
        private System.Windows.Forms.ToolStripButton btnCancelComment;
        private System.Windows.Forms.ListBox txtOutPut;
        private System.Windows.Forms.ToolStripButton btndel;
        private System.Windows.Forms.TreeView tvwMacros;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ContextMenuStrip cmsMacroOpt;
        private System.Windows.Forms.ToolStripMenuItem tsBtnDelete;
        private System.Windows.Forms.ToolStripMenuItem tsBtnProperty;
        private System.Windows.Forms.ContextMenuStrip cmsMacroNew;
        private System.Windows.Forms.ToolStripMenuItem tsBtnNew;
    }
}
