/*
 * Hosts the editor for a project's function-block macros. A tree on the left lists the project's
 * macros under a header category (index 0) and a source category (index 1). A second tree lists
 * HMI API functions whose HTML help is shown in the embedded browser. The field prjMacro is the
 * macro currently loaded into the script editor. Every handler that switches, creates, deletes or
 * compiles a macro first copies the editor text back into that macro's Context. Passwords of
 * encrypted macros are kept in funcPwds while the form is open and written back to their macros
 * when it closes. Compiler output goes to the list box, where selecting an error line highlights
 * that line in the editor.
 */
using Hmi.BaseTool;
using Hmi.Core;
using Hmi.Core.Tool;
using Hmi.Frame.Comm;
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.Project.Modules.Units.NewPrjModel;
using Hmi.UI.Forms.Macros;
using Hmi.UI.MainWin;
using Hmi.UI.Widget.Control.SettingForms.Macros;
using Hmi.OBVITEC.Tool;
using ICSharpCode.TextEditor;
using ICSharpCode.TextEditor.Document;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using static System.Collections.Specialized.BitVector32;
using Control = System.Windows.Forms.Control;
using DataFormats = System.Windows.Forms.DataFormats;
using DragDropEffects = System.Windows.Forms.DragDropEffects;
using Keys = System.Windows.Forms.Keys;

namespace Hmi.UI.Forms.Macros
{
    public partial class FunctionBlockForm : Form
    {
        /// <summary>
        /// Returns the text of whatever tree node is selected, which can also be the root or a
        /// category node, and null when nothing is selected.
        /// </summary>
        public string MacroName => tvwMacros.SelectedNode?.Text;

        /// <summary>
        /// The macro whose text is shown in the editor, or null when no macro is loaded. Handlers
        /// save the editor text into it before replacing it, so it must always point at the macro
        /// the editor text belongs to.
        /// </summary>
        private PrjMacro prjMacro = null;

        /// <summary>
        /// One dictionary per category, indexed like the category nodes (0 header, 1 source). Each
        /// maps an encrypted macro's name to its password. The dictionaries are filled in
        /// LoadProjectMacros and BtnNew_Click, and read back in FunctionBlockForm_FormClosed.
        /// </summary>
        private Dictionary<string, string>[] funcPwds = new Dictionary<string, string>[2];

        public FunctionBlockForm(PrjMacro prjMacro)
        {
            InitializeComponent();
            // Translation runs after InitializeComponent because it needs the created controls.
            // The two context menus are translated separately because they are not children of the
            // form.
            LanguageHelper.Ins.SetControlLaunguage(this);
            LanguageHelper.Ins.SetControlLaunguage(cmsMacroOpt);
            LanguageHelper.Ins.SetControlLaunguage(cmsMacroNew);

            if (prjMacro != null)
                this.prjMacro = prjMacro;

            // The editor is configured and events are wired before Load fires, so the text area's
            // key event is hooked before the user can type.
            TxtEditorAreaConfig();

            EventRegister();

            // The global Ctrl+S shortcut is removed while this form is open.
            // FunctionBlockForm_FormClosed adds it back bound to the project save command.
            Hmi.Core.Services.ShortCutKey.KeyMaps.RemoveShortKey(Keys.S | Keys.Control);

            // The add order fixes the image indices the tree code relies on: 0 block, 1 folder, 2
            // header, 3 source, 4 encrypted header, 5 encrypted source. An encrypted entry
            // therefore sits exactly 2 above its plain one.
            imageList.Images.Add(HMIService.Resource.GetUserPic("函数功能块.png"));
            imageList.Images.Add(HMIService.Resource.GetMacroIcon("文件夹.png"));
            imageList.Images.Add(HMIService.Resource.GetMacroIcon("头文件.png"));
            imageList.Images.Add(HMIService.Resource.GetMacroIcon("源文件.png"));
            imageList.Images.Add(HMIService.Resource.GetMacroIcon("加密头文件.png"));
            imageList.Images.Add(HMIService.Resource.GetMacroIcon("加密源文件.png"));

            MacroBuilder.Ins.LoadFuncTemplate();
        }

        /// <summary>
        /// Only wires form, tree and editor events. Toolbar and menu buttons are wired later in
        /// RegisterBtnEvent during Load.
        /// </summary>
        private void EventRegister()
        {
            Load += FunctionBlockForm_Load;
            KeyDown += FunctionBlockForm_KeyDown;
            FormClosed += FunctionBlockForm_FormClosed;

            tvwMacros.NodeMouseClick += TvwMacros_NodeMouseClick;
            tvwMacros.MouseDown += TvwMacros_MouseDown;
            tvwMacros.DrawNode += TvwMacros_DrawNode;

            tvFuncs.NodeMouseClick += TvFunc_NodeMouseClick;
            tvFuncs.NodeMouseDoubleClick += TvFuncs_NodeMouseDoubleClick;
            // Every character typed in the editor goes to ShowReadWriteConfigFrm, which opens a
            // parameter dialog after a known IO function name.
            txtEditorScript.ActiveTextAreaControl.TextArea.KeyInputEvent += ShowReadWriteConfigFrm;
        }

        private void FunctionBlockForm_Load(object sender, EventArgs e)
        {
            // The API tree is root node, then one "HMI API" node, then one leaf per function file.
            // The click handlers therefore treat only Level 2 nodes as functions.
            tvFuncs.Nodes.Add(new TreeNode(LanguageHelper.Ins.GetValueFromText("目录")));
            tvFuncs.Nodes[0].Nodes.Add(GetFuncNodes(HMIEnv.Ins.AppRootDir + "Tool\\Macro\\Chinese"));
            tvFuncs.ExpandAll();
            LoadProjectMacros();

            RegisterBtnEvent();

            AddDefaultIcon();
        }

        /// <summary>
        /// Rebuilds the macro tree from the project and reselects the macro passed to the
        /// constructor. Editor state follows that macro.
        /// </summary>
        private void LoadProjectMacros()
        {
            tvwMacros.Nodes.Clear();
            TreeNode tvMacro = tvwMacros.Nodes.Add(LanguageHelper.Ins.GetValueFromText("函数功能块"));
            tvMacro.ImageIndex = 0;
            tvMacro.SelectedImageIndex = 0;

            TreeNode tvXnode = tvMacro.Nodes.Add(LanguageHelper.Ins.GetValueFromText("头文件"));
            tvXnode.ImageIndex = 1;
            tvXnode.SelectedImageIndex = 1;
            tvXnode.ContextMenuStrip = cmsMacroNew;

            TreeNode tvCnode = tvMacro.Nodes.Add(LanguageHelper.Ins.GetValueFromText("源文件"));
            tvCnode.ImageIndex = 1;
            tvCnode.SelectedImageIndex = 1;
            tvCnode.ContextMenuStrip = cmsMacroNew;

            // The loop count is the number of category nodes just created, 2. That count matches
            // the length of funcPwds and the category argument passed to GetMacros.
            for (int i = 0; i < tvMacro.Nodes.Count; i++)
            {
                // Each reload replaces a category's password dictionary, so no stale names survive
                // from an earlier build.
                funcPwds[i] = new Dictionary<string, string>();
                var macros = ProjectControl.Instance.ProjectMacrosControl.GetMacros(i);
                foreach (var kv in macros)
                {
                    TreeNode tn = tvMacro.Nodes[i].Nodes.Add(kv.Key);
                    // The icon index is the category plus 2 for no password or 4 for a password.
                    // For example, a password-protected source macro (i = 1) gets 4 + 1 = 5.
                    tn.ImageIndex = (string.IsNullOrEmpty(kv.Value.Password) ? 2 : 4) + i;
                    tn.SelectedImageIndex = tn.ImageIndex;
                    tn.Tag = kv.Value;
                    // Encrypted macros get no context menu, so they cannot be deleted from the
                    // tree's right-click menu. Their passwords are kept so they can be restored on
                    // close.
                    if (kv.Value.IsEncrypt)
                    {
                        funcPwds[i].Add(kv.Key, kv.Value.Password);
                    }
                    else
                    {
                        tn.ContextMenuStrip = cmsMacroOpt;
                    }
                }
                // The constructor's macro is matched by Name. The search stops after the first hit
                // and is skipped in later categories once a node is selected.
                if (prjMacro != null && tvwMacros.SelectedNode == null)
                {
                    foreach (TreeNode tn in tvMacro.Nodes[i].Nodes)
                    {
                        if ((tn.Tag as PrjMacro).Name == prjMacro.Name)
                        {
                            tvwMacros.SelectedNode = tn;
                            break;
                        }
                    }
                }
            }
            tvwMacros.ExpandAll();

            // Encrypted macros never have their text put in the editor. The editor stays disabled
            // for them and when no macro was given.
            if (prjMacro != null && !prjMacro.IsEncrypt)
            {
                txtEditorScript.Text = prjMacro.Context;
            }
            //当没有函数功能块时, 不能让光标进入文本框
            txtEditorScript.Enabled = prjMacro != null && !prjMacro.IsEncrypt;
        }

        private void FunctionBlockForm_KeyDown(object sender, KeyEventArgs e)
        {
            // The form has KeyPreview on, so F5 reaches this handler even while the editor has
            // focus, and it runs the same path as the Compile button.
            if (e.KeyCode == Keys.F5)
                btnCompile.PerformClick();
        }

        private void FunctionBlockForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Saves pending edits to the current macro before closing, as the other switch points
            // do. Encrypted macros are skipped because their text was never loaded.
            if (prjMacro != null && !prjMacro.IsEncrypt && txtEditorScript != null)
            {
                prjMacro.Context = txtEditorScript.Text;
            }
            // A macro decrypted in this session has Password null. This loop gives it back the
            // password recorded when the tree was built, while macros that already have a password
            // are left alone.
            for(int i=0;i< funcPwds.Length; i++)
            {
                foreach (KeyValuePair<string,string> funcPwd in funcPwds[i])
                {
                    PrjMacro macro = ProjectControl.Instance.ProjectMacrosControl.GetMacro(funcPwd.Key, i);
                    if (macro != null && macro.Password == null)
                    {
                        macro.Password = funcPwd.Value;
                    }
                }
            }
            // Restores the global Ctrl+S removed in the constructor, bound to the project's save
            // command. The two handlers are then told that project editing and compiling are
            // enabled again.
            Hmi.Core.Services.ShortCutKey.KeyMaps.AddShortKey(Keys.S | Keys.Control, ReflectHelper.GetClassInstance<IMenuCommand>("Hmi.UI", "Hmi.UI.Menu.File.SaveProjectCmd"));
            GlobalAction.Ins.OnPrjEditHandler?.Invoke(true);
            GlobalAction.Ins.OnComplieHandler?.Invoke(true);
        }

        private void TvwMacros_MouseDown(object sender, MouseEventArgs e)
        {
            // Selects the node under the pointer on any button, including right-click, so the
            // context-menu commands act on the clicked node. Clicking empty space sets the
            // selection to null.
            TreeNode tn = tvwMacros.GetNodeAt(e.Location);
            tvwMacros.SelectedNode = tn;
        }
        private void TvwMacros_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Root and category nodes carry no PrjMacro in Tag, so clicking them leaves the editor
            // unchanged.
            PrjMacro macro = e.Node.Tag as PrjMacro;
            if (macro == null) return;
            if (prjMacro != null)
            {
                if (!prjMacro.IsEncrypt)
                {
                    prjMacro.Context = txtEditorScript.Text;
                }
                //保存的时候, 并不会更新 tvwMacros中的函数的(prjMacro对象的) context、password, 固在更换selectednode时, 会把里面的值更新进去，如果没有，则可能出现一些情况：
                //在onedit加载的时候就属性就发生改变, 则此处系统保存的时候会把, 由于没有更新, 那么保存出取的是初始的属性值
                int index = e.Node.Parent.Index;
                // Finds which category holds the outgoing macro by matching the Tag reference. If
                // no Tag matches, the clicked node's category is used.
                for (int c = 0; c < tvwMacros.Nodes[0].Nodes.Count; c++)
                {
                    foreach (TreeNode tn in tvwMacros.Nodes[0].Nodes[c].Nodes)
                    {
                        if (tn.Tag == prjMacro) index = c;
                    }
                }
                foreach (TreeNode tn in tvwMacros.Nodes[0].Nodes[index].Nodes)
                {
                    if(tn.Text == prjMacro.Name)
                    { 
                        tn.Tag = prjMacro;
                        break;
                    }
                }
            }
            // From here the clicked macro becomes the current one, and the editor is loaded or
            // cleared for it.
            prjMacro = macro;
            if (!prjMacro.IsEncrypt)
            {
                txtEditorScript.Text = prjMacro.Context;
            }
            else
            {
                DialogResult result = MessageBox.Show(LanguageHelper.Ins.GetValueFromText("加密文件无法打开, 是否解密?(Y/N)"), LanguageHelper.Ins.GetValueFromText("提示"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                if (result == DialogResult.Yes)
                {
                    // Only when the decrypt dialog returns OK is the macro treated as unlocked.
                    // Its password is cleared, its icon drops by 2 from encrypted to plain (for
                    // example 4 to 2), and it gets the delete menu.
                    using (MacroEncryptForm macroEncryptForm = new MacroEncryptForm(prjMacro, false))
                    {
                        if (macroEncryptForm.ShowDialog() == DialogResult.OK)
                        {
                            prjMacro.Password = null;
                            e.Node.ImageIndex -= 2;
                            e.Node.SelectedImageIndex -= 2;
                            e.Node.ContextMenuStrip = cmsMacroOpt;
                            txtEditorScript.Text = prjMacro.Context;
                        }
                    }
                }
                else
                {
                    // Declining decryption clears the editor, so the previous macro's text is not
                    // left showing under the encrypted one.
                    txtEditorScript.Text = string.Empty;
                }
            }
            // The editor's enabled state follows the macro's IsEncrypt value as it stands after
            // any decryption.
            txtEditorScript.Enabled = !prjMacro.IsEncrypt;
            txtEditorScript.Refresh();
        }

        /// <summary>
        /// The tree uses OwnerDrawText, so this draws only the label area. A node that is selected
        /// but not focused (state lacks Selected while it is still SelectedNode) is drawn light
        /// gray, so the current macro stays visible after focus moves to the editor.
        /// </summary>
        private void TvwMacros_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            if (e.Node == null || e.Bounds.Width <= 0 || e.Bounds.Height <= 0) return;
            Brush backbrush = SystemBrushes.Window;
            Color forecolor = SystemColors.WindowText;
            if ((e.State & TreeNodeStates.Selected) == TreeNodeStates.Selected)
            {
                backbrush = SystemBrushes.Highlight;
                forecolor = SystemColors.HighlightText;
            }
            else if (tvwMacros.SelectedNode != null && tvwMacros.SelectedNode == e.Node)
            {
                backbrush = Brushes.LightGray;
                forecolor = SystemColors.HotTrack;
            }
            e.Graphics.FillRectangle(backbrush, e.Bounds);

            Font nodeFont = e.Node.NodeFont;
            if (nodeFont == null) nodeFont = tvwMacros.Font;
            Point point = new Point(e.Bounds.Left, e.Bounds.Top + 2);
            // The text is drawn 2 pixels below the top to sit inside the 22-pixel item height.
            // NoPrefix keeps an ampersand in a macro name from being drawn as an underline marker.
            TextRenderer.DrawText(e.Graphics, e.Node.Text, nodeFont, point, forecolor, TextFormatFlags.NoPrefix);
        }

        private void TvFunc_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeNode tn = e.Node;
            // Levels 0 and 1 are the two container nodes and have no help page. A Level 2 node's
            // text is the help file name without its extension.
            if (tn.Level < 2)
            {
                webOutPut.DocumentText = string.Empty;
            }
            else
            {
                string path = HMIEnv.Ins.AppRootDir + @"Tool\Macro\Chinese\" + tn.Text + ".html";
                webOutPut.DocumentText = File.ReadAllText(path);
            }
        }

        private void TvFuncs_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeNode tn = e.Node;
            // Inserting is refused when the editor is disabled, which happens for encrypted macros
            // or when no macro is loaded. The browser is cleared in that case.
            if (tn.Level < 2 || !txtEditorScript.Enabled)
            {
                webOutPut.DocumentText = string.Empty;
            }
            else
            {
                var caret = txtEditorScript.ActiveTextAreaControl.Caret;
                // The function name is inserted at the caret's document offset, then its help page
                // is shown as a single click would show it.
                txtEditorScript.ActiveTextAreaControl.TextArea.Document.Insert(caret.Offset, tn.Text);

                //保证光标的位置是在双击函数的行
                int line = caret.Line;
                int offSet = caret.Offset + tn.Text.Length;
                txtEditorScript.ActiveTextAreaControl.Caret.Position = new TextLocation(offSet, line);

                string path = HMIEnv.Ins.AppRootDir + @"Tool\Macro\Chinese\" + tn.Text + ".html";
                webOutPut.DocumentText = File.ReadAllText(path);
            }
        }

        /// <summary>
        /// Builds the "HMI API" node with one child per file in the folder, named by the file name
        /// without its extension. Files whose path contains "CodeSys" are skipped when the
        /// project's device description does not support CodeSys. A missing folder yields the node
        /// with no children.
        /// </summary>
        private TreeNode GetFuncNodes(string funcPath)
        {
            TreeNode rootNode = new TreeNode(LanguageHelper.Ins.GetValueFromText("HMI API 函数"));
            if (Directory.Exists(funcPath))
            {
                HMIDesc hmiDesc = ProjectControl.Instance.ProjectSettingControl.GetDesc();
                string[] files = Directory.GetFiles(funcPath);
                foreach (string s in files)
                {
                    if (!hmiDesc.IsSupportCodeSys && s.Contains("CodeSys"))
                    {
                        continue;
                    }

                    TreeNode node = new TreeNode(Path.GetFileNameWithoutExtension(s));
                    rootNode.Nodes.Add(node);
                }
            }
            return rootNode;
        }

        private void TxtEditorAreaConfig()
        {
            // The scripts are highlighted with the editor's built-in C++ mode.
            txtEditorScript.Document.HighlightingStrategy = HighlightingStrategyFactory.CreateHighlightingStrategy("C++.NET");
            txtEditorScript.Encoding = System.Text.Encoding.Default;
        }

        private void RegisterBtnEvent()
        {
            btNew.Click += BtnNew_Click;
            // Save only copies the editor text into the current macro's Context. Nothing else is
            // done here.
            btnSave.Click += (sender, e) =>
            {
                if (prjMacro != null && !prjMacro.IsEncrypt)
                {
                    prjMacro.Context = txtEditorScript.Text;
                }
            };
            // These buttons send the matching Ctrl+key chord to the editor's key action handler.
            // Each button does whatever the editor binds to that chord, for example Ctrl+Z for
            // undo.
            RegisterBtnClickEvent(btnCut, Keys.X);
            RegisterBtnClickEvent(btnCopy, Keys.C);
            RegisterBtnClickEvent(btnPaste, Keys.V);
            btndel.Click += BtnDel_Click;
            RegisterBtnClickEvent(btnUndo, Keys.Z);
            RegisterBtnClickEvent(btnReform, Keys.Y);

            btnCompile.Click += BtnComplie_click;
            btnSearchReplace.Click += BtnSearch_Click;
            RegisterBtnClickEvent(btnComment, Keys.K);
            RegisterBtnClickEvent(btnCancelComment, Keys.L);

            txtOutPut.SelectedIndexChanged += TxtOutPut_SelectIndexChanged;

            // The tree's context-menu items share handlers with the toolbar buttons, so both paths
            // act on the tree's selected node.
            tsBtnNew.Click += BtnNew_Click;
            tsBtnDelete.Click += BtnDel_Click;
        }

        private void RegisterBtnClickEvent(ToolStripButton btn, Keys keyboard)
        {
            btn.Click += (sender, e) =>
            {
                txtEditorScript.ActiveTextAreaControl.TextArea.KeyActionEventHandler.Invoke(keyboard | Keys.Control);
            };
        }

        private void BtnNew_Click(object sender, EventArgs e)
        {   
            // A category or macro node must be selected, because it decides the category of the
            // new macro. A Level 1 node gives its own index and a Level 2 node gives its parent's
            // index.
            if (tvwMacros.SelectedNode == null || tvwMacros.SelectedNode.Level == 0) return;
            if (prjMacro != null)
            {
                if (!prjMacro.IsEncrypt)
                {
                    prjMacro.Context = txtEditorScript.Text;
                }
            }
            TreeNode selNode = tvwMacros.SelectedNode;
            int selType = 0;
            if (selNode.Level == 1) selType = selNode.Index;
            else if (selNode.Level == 2) selType = selNode.Parent.Index;

            PrjMacro macro = new PrjMacro();
            // The property dialog fills in the new PrjMacro. Nothing is added to the tree unless
            // the dialog returns OK.
            using (MacrosPropertyFrm macroPropertyFrm = new MacrosPropertyFrm(macro, selType))
            {
                if (macroPropertyFrm.ShowDialog() == DialogResult.OK)
                {
                    // The node text is the dialog's name without its extension. BtnDel_Click
                    // strips the extension the same way before removing from funcPwds.
                    string name = Path.GetFileNameWithoutExtension(macro.Name);
                    TreeNode tn = null;
                    if (selNode.Level == 1)
                        tn = selNode.Nodes.Add(name);
                    else if (selNode.Level == 2)
                        tn = selNode.Parent.Nodes.Add(name);
                    if (tn != null)
                    {
                        // The icon is chosen only by category, 2 for header and 3 for source.
                        tn.ImageIndex = selType == 0 ? 2 : 3;
                        tn.SelectedImageIndex = tn.ImageIndex;
                        tn.Tag = macro;
                        if (macro.IsEncrypt)
                        {
                            // Dictionary.Add throws if an encrypted macro with the same name
                            // already exists in this category.
                            funcPwds[selType].Add(name, macro.Password);
                        }
                        else
                        {
                            tn.ContextMenuStrip = cmsMacroOpt;
                        }
                        tvwMacros.SelectedNode = tn;
                        txtEditorScript.Text = macro.IsEncrypt ? string.Empty : macro.Context;
                        // The project window is told about the new function under its category.
                        // Afterwards the new macro becomes the current one, so later edits go to
                        // it.
                        var MainForm = HMICore.Ins.Frame.IMainForm.GetWin<IWinProject>();
                        MainForm.UpdateFunction(tn.Text, macro, selType);
                        prjMacro = macro;
                    }
                    txtEditorScript.Enabled = prjMacro != null && !prjMacro.IsEncrypt;
                    txtEditorScript.Refresh();
                }
            }
        }

        private void BtnDel_Click(object sender, EventArgs e)
        {
            // Only macro nodes can be deleted. Nodes without a parent or without a PrjMacro tag
            // are ignored.
            if (!(tvwMacros.SelectedNode != null && tvwMacros.SelectedNode.Parent != null) || (tvwMacros.SelectedNode.Tag as PrjMacro) == null) return;
            PrjMacro macro = tvwMacros.SelectedNode.Tag as PrjMacro;
            if (macro == null) return;
            if(macro.IsEncrypt)
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("无法删除加密函数"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The category index is read before the node is removed, because the parent is no
            // longer reachable afterwards.
            int type = tvwMacros.SelectedNode.Parent.Index;
            var MainForm = HMICore.Ins.Frame.IMainForm.GetWin<IWinProject>();
            MainForm.RemoveFunction(tvwMacros.SelectedNode.Text, type);
            tvwMacros.SelectedNode.Remove();
            funcPwds[type].Remove(Path.GetFileNameWithoutExtension(macro.Name));
            // After Remove, the tree may select another node. If that node is an unencrypted macro
            // it is loaded into the editor; otherwise the editor is cleared, disabled and prjMacro
            // set to null.
            if (tvwMacros.SelectedNode != null && (tvwMacros.SelectedNode.Tag as PrjMacro) != null && !((tvwMacros.SelectedNode.Tag as PrjMacro).IsEncrypt))
            {
                PrjMacro macroNext = tvwMacros.SelectedNode.Tag as PrjMacro;
                txtEditorScript.Text = macroNext.Context;
                txtEditorScript.Refresh();
                prjMacro = macroNext;
            }
            else
            {
                txtEditorScript.Text = string.Empty;
                txtEditorScript.Enabled = false;
                prjMacro = null;
            }
        }

        private void TsBtnProperty_Click(object sender, EventArgs e)
        {
            if (!(tvwMacros.SelectedNode != null && tvwMacros.SelectedNode.Parent != null) || (tvwMacros.SelectedNode.Tag as PrjMacro) == null) return;
            int type = tvwMacros.SelectedNode.Parent.Index;
            PrjMacro macro = tvwMacros.SelectedNode.Tag as PrjMacro;
            if (macro == null) return;
            using (MacrosPropertyFrm macroPropertyFrm = new MacrosPropertyFrm(macro, type))
            {
                if (macroPropertyFrm.ShowDialog() == DialogResult.OK)
                {

                }
            }
        }

        private void BtnComplie_click(object sender, EventArgs e)
        {
            // Nothing is compiled when no macro is loaded.
            if (prjMacro == null) return;
            txtOutPut.Items.Clear();//清空编译信息
            // The editor text is written into every tree macro whose Name equals the current
            // macro's. This includes the tag object itself, so the tree holds the latest text
            // before building.
            for(int i=0;i< tvwMacros.Nodes[0].Nodes.Count; i++)
            {
                foreach(TreeNode tn in tvwMacros.Nodes[0].Nodes[i].Nodes)
                {
                    PrjMacro macro = tn.Tag as PrjMacro;
                    if (macro != null)
                    {
                        if(macro.Name == prjMacro.Name)
                        {
                            if (!prjMacro.IsEncrypt)
                            {
                                macro.Context = txtEditorScript.Text;
                            }
                        }
                    }
                }
            }
            ComplieJscript();
        }

        private void BtnSearch_Click(object sender, EventArgs e)
        {
            ReplaceForm replaceForm = new ReplaceForm(txtEditorScript);
            replaceForm.ShowDialog();
        }

        /// <summary>
        /// Called on each keystroke with a character and an offset. The text up to offset - 1 with
        /// trailing spaces removed is checked to see whether it ends with an IOFuncs member name.
        /// If so, the matching dialog's result is inserted at offset.
        /// </summary>
        public void ShowReadWriteConfigFrm(char ch, int offset)
        {
            //获取上一个在 offset都前面非空格符
            string strTemp = txtEditorScript.Text.Substring(0, offset - 1).TrimEnd(' ');
            if (string.IsNullOrEmpty(strTemp)) return;
            for (int i = 0; i < (int)IOFuncs.Count; i++)
            {
                // LastIndexOf plus the end check accepts a name only as the tail of the text. For
                // "a=Reads", "Read" is found at 2 but 2 + 4 = 6 is not 7, so it is skipped.
                // "Reads" at 2 gives 2 + 5 = 7 and matches.
                int matchIndex = strTemp.LastIndexOf(((IOFuncs)i).ToString());
                //确保写入的字符串与 IOFuncs 中的函数名一样
                if (matchIndex == -1 || matchIndex + ((IOFuncs)i).ToString().Length != strTemp.Length) continue;
                //确保是完全匹配  IOFuncs 中的某个函数
                if ((matchIndex > 0) && ((strTemp[matchIndex - 1] >= 'a' && strTemp[matchIndex - 1] <= 'z') ||
                    (strTemp[matchIndex - 1] >= 'A' && strTemp[matchIndex - 1] <= 'Z')))
                    continue;
                // The preceding-letter check keeps shorter names from matching inside longer ones.
                // In "CodeSysRead", "Read" ends the text but follows the letter 's', so it is
                // skipped and the loop reaches CodeSysRead.
                if (i == (int)IOFuncs.CodeSysRead || i == (int)IOFuncs.CodeSysWrite
                    || i == (int)IOFuncs.CodeSysReadString || i == (int)IOFuncs.CodeSysWriteString)
                {
                    // The string variants pass 4 to the dialog and the numeric ones pass 2. The
                    // dialog title is the read text for the two read variants and the write text
                    // otherwise.
                    using (ReadWriteCodeSysFrm rwcodeSysFrm = new ReadWriteCodeSysFrm((i == (int)IOFuncs.CodeSysReadString || i == (int)IOFuncs.CodeSysWriteString) ? 4 : 2))
                    {
                        rwcodeSysFrm.Text = i == (int)IOFuncs.CodeSysRead || i == (int)IOFuncs.CodeSysReadString ?
                            LanguageHelper.Ins.GetValueFromText("读取CodeSys标签") : LanguageHelper.Ins.GetValueFromText("写入CodeSys标签");
                        if (rwcodeSysFrm.ShowDialog() == DialogResult.OK)
                        {
                            txtEditorScript.ActiveTextAreaControl.TextArea.Document.Insert(offset, rwcodeSysFrm.FuncStr);
                            //保证光标的位置是在双击函数的行
                            int line = txtEditorScript.ActiveTextAreaControl.Caret.Line;
                            int offSet = offset + rwcodeSysFrm.FuncStr.Length;
                            txtEditorScript.ActiveTextAreaControl.Caret.Position = new TextLocation(offSet, line);
                        }
                    }
                }
                else if (i == (int)IOFuncs.COMReceive || i == (int)IOFuncs.COMSend)
                {
                    // The serial dialog receives the enum member's name, COMReceive or COMSend, to
                    // tell the two apart.
                    using (ReadWriteComFrm readWriteCOMFrm = new ReadWriteComFrm(((IOFuncs)i).ToString()))
                    {
                        if (readWriteCOMFrm.ShowDialog() == DialogResult.OK)
                        {
                            txtEditorScript.ActiveTextAreaControl.TextArea.Document.Insert(offset, readWriteCOMFrm.Func);
                            //保证光标的位置是在双击函数的行
                            int line = txtEditorScript.ActiveTextAreaControl.Caret.Line;
                            int offSet = offset + readWriteCOMFrm.Func.Length;
                            txtEditorScript.ActiveTextAreaControl.Caret.Position = new TextLocation(offSet, line);
                        }
                    }
                }
                else
                {
                    // The first flag is true for Reads and Writes, and the second only for WriteF.
                    // Read and Reads get the read-property title; Write, Writes and WriteF get the
                    // write-property title.
                    using (ReadWriteFuncCfgFrm readWriteFuncCfgForm = new ReadWriteFuncCfgFrm((i == (int)IOFuncs.Reads || i == (int)IOFuncs.Writes), (i == (int)IOFuncs.WriteF)))
                    {
                        readWriteFuncCfgForm.Text = i == (int)IOFuncs.Read || i == (int)IOFuncs.Reads ? "读属性" : "写属性";
                        if (readWriteFuncCfgForm.ShowDialog() == DialogResult.OK)
                        {
                            txtEditorScript.ActiveTextAreaControl.TextArea.Document.Insert(offset, readWriteFuncCfgForm.ParamConfig);
                            //保证光标的位置是在双击函数的行
                            int line = txtEditorScript.ActiveTextAreaControl.Caret.Line;
                            int offSet = offset + readWriteFuncCfgForm.ParamConfig.Length;
                            txtEditorScript.ActiveTextAreaControl.Caret.Position = new TextLocation(offSet, line);
                        }
                    }
                }

                // Only the first matching function is handled, even when its dialog is cancelled.
                break;
            }
        }
        //跳转到错误定位行
        private void TxtOutPut_SelectIndexChanged(object sender, EventArgs e)
        {

            try
            {

                string selectStr = (sender as ListBox).SelectedItem.ToString();
                int macIndex = (prjMacro.Name + ".c:").Length;

                // Lines for other files or without a line:column prefix are ignored. Any
                // exception, such as a null selection after Clear, no current macro or a line past
                // the end, is swallowed and leaves the editor unchanged.
                if (selectStr.StartsWith(prjMacro.Name + ".c:"))
                {
                    string strSub = selectStr.Remove(0, macIndex);
                    Regex regex = new Regex("^[0-9]{1,}:[0-9]{1,}");
                    if (regex.IsMatch(strSub))
                    {
                        string[] strArr = strSub.Split(':');
                        int Line = int.Parse(strArr[0]);
                        //选取文本区的这一行
                        LineSegment ls = txtEditorScript.ActiveTextAreaControl.TextArea.Document.GetLineSegment(Line - 1);
                        int endColumn = ls.TotalLength;
                        //选择文本
                        TextLocation selectionStart = new TextLocation() { Line = Line - 1, Column = 0 };
                        TextLocation selectionEnd = new TextLocation() { Line = Line - 1, Column = endColumn };
                        txtEditorScript.ActiveTextAreaControl.TextArea.SelectionManager.SetSelection(selectionStart, selectionEnd);
                    }
                }


            }
            catch (Exception)
            {
            }

        }

        #region jscript 解析
        private void ComplieJscript()
        {
            // The build receives the current editor text and the project, and returns a directory.
            // Its 1.log holds the compiler messages.
            string path = MacroBuilder.Ins.Build(prjMacro.Name, txtEditorScript.Text, UIHelper.Ins.Project);
            string file = Path.Combine(path, "1.log");
            string body = DotNet.Utilities.FileOperate.ReadFile(file);
            // Every log line is listed. The success message is added only when the log is empty,
            // and the builder's temporary folder is cleared afterwards in both cases.
            MatchRowMark(body, 0);
            if (string.IsNullOrEmpty(body))
            {
                AppendLog(LanguageHelper.Ins.GetValueFromText("编译成功"));
            }

            MacroBuilder.Ins.ClearTempPath();
        }
        /// <summary>
        /// 获取标识的行
        /// </summary>
        /// <param name="markStr">标识str</param>
        /// <param name="path">路径</param>
        /// <returns></returns>
        private int GetViewLine(string markStr, string path)
        {
            string[] arrStr = System.IO.File.ReadAllLines(path);
            int lineNum = 0;
            foreach (var str in arrStr)
            {
                lineNum++;
                if (str.StartsWith("int " + markStr))
                {
                    break;
                }
            }
            return lineNum;
        }

        /// <summary>
        /// 根据函数名称获取行号
        /// </summary>
        /// <param name="macroName">宏名</param>
        /// <returns></returns>
        private int GetLineNo(string macroName)
        {
            string[] arrStr = System.IO.File.ReadAllLines(ConstValueBase.MacroContextPath, Encoding.Default);
            int lineNum = 0;
            foreach (var str in arrStr)
            {
                if (str.StartsWith("int " + macroName + "()"))
                {
                    lineNum++;
                    break;
                }
                lineNum++;
            }
            return lineNum;
        }
        /// <summary>
        /// 输出一行编译信息
        /// </summary>
        /// <param name="str">信息</param>
        private void AppendLog(string str)
        {
            txtOutPut.Items.Add(str);
        }

        /// <summary>
        /// 匹配行号
        /// </summary>
        /// <param name="str">匹配字符串</param>
        /// <param name="offLine">行偏移量</param>
        private string MatchRowMark(string str, int offLine = 0)
        {
            string matchStr = "";
            string[] arrStr = System.Text.RegularExpressions.Regex.Split(str, "\r\n", RegexOptions.IgnoreCase);
            foreach (var line in arrStr)
            {
                AppendLog(line);
            }
            return matchStr;
        }

        private static void RunExternProgram(string programFullPath, string argument)
        {
            ProcessStartInfo processStartInfo = new ProcessStartInfo()
            {
                FileName = Path.GetFileName(programFullPath),
                Arguments = argument,
                WindowStyle = ProcessWindowStyle.Hidden,
                WorkingDirectory = Path.GetDirectoryName(programFullPath),
            };

            Process process = new Process() { StartInfo = processStartInfo };
            process.Start();
            process.WaitForExit();
        }
        #endregion


        /// <summary>
        /// The member names are the exact text ShowReadWriteConfigFrm searches for, so renaming a
        /// member changes what typing detects. Count is not a function; it bounds the detection
        /// loop.
        /// </summary>
        private enum IOFuncs
        {
            Read = 0,
            Reads,
            Write,
            Writes,
            WriteF,
            CodeSysRead,
            CodeSysWrite,          
            CodeSysReadString,
            CodeSysWriteString,
            COMReceive,
            COMSend,
            Count
        }

        /// <summary>
        /// Icons are looked up by each item's Name key. The first missing item or resource throws,
        /// and the catch leaves the remaining items without icons.
        /// </summary>
        private void AddDefaultIcon()
        {
            try
            {
                FunToolStrip.Items["btNew"].Image = HMIService.Resource.GetMacroIcon("新建.png");
                FunToolStrip.Items["btnSave"].Image = HMIService.Resource.GetMacroIcon("保存.png");
                FunToolStrip.Items["btnCut"].Image = HMIService.Resource.GetMacroIcon("剪切.png");
                FunToolStrip.Items["btnCopy"].Image = HMIService.Resource.GetMacroIcon("复制.png");
                FunToolStrip.Items["btnPaste"].Image = HMIService.Resource.GetMacroIcon("粘贴.png");
                FunToolStrip.Items["btnUndo"].Image = HMIService.Resource.GetMacroIcon("撤销.png");
                FunToolStrip.Items["btnReform"].Image = HMIService.Resource.GetMacroIcon("重做.png");
                FunToolStrip.Items["btnSearchReplace"].Image = HMIService.Resource.GetMacroIcon("查找替换.png");
                FunToolStrip.Items["btnCompile"].Image = HMIService.Resource.GetMacroIcon("编译.png");
                FunToolStrip.Items["btnHelp"].Image = HMIService.Resource.GetMacroIcon("帮助.png");
                FunToolStrip.Items["btnComment"].Image = HMIService.Resource.GetMacroIcon("标注.png");
                FunToolStrip.Items["btnCancelComment"].Image = HMIService.Resource.GetMacroIcon("取消标注.png");
                FunToolStrip.Items["btndel"].Image = HMIService.Resource.GetMacroIcon("删除.png");

                tsBtnNew.Image = HMIService.Resource.GetMacroIcon("新建.png");
                tsBtnDelete.Image = HMIService.Resource.GetMacroIcon("删除.png");
            }
            catch (Exception)
            {

            }
        }
    }
}
