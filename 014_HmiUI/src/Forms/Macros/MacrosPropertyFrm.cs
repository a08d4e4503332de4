/*
 * The dialog changes the given block in place, and only when OK passes Check, so Cancel leaves it
 * unchanged. Check validates the typed name. BtnOk_Click then writes the name with its extension,
 * the author and the description. A block with no name so far is treated as new: it also gets its
 * creation time and its text built from the template, with fields filled in.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Project;
using Hmi.Project.Control;

namespace Hmi.UI.Widget.Control.SettingForms.Macros
{
    /// <summary>
    /// A function block's properties: name, author and description. The name gets the type's
    /// extension (type 0 header ".h", type 1 source ".c"); a new block (no name yet) also gets
    /// its creation time and the block template as its text.
    /// </summary>
    public class MacrosPropertyFrm : Form
    {
        private readonly PrjMacro macro;
        private readonly int type;
        private readonly TextBox txtName = new TextBox { Location = new Point(90, 12), Width = 220 };
        private readonly TextBox txtAuthor = new TextBox { Location = new Point(90, 42), Width = 220 };
        private readonly TextBox txtDesc = new TextBox { Location = new Point(90, 72), Width = 220, Height = 60, Multiline = true };

        public MacrosPropertyFrm(PrjMacro macro, int type)
        {
            this.macro = macro;
            this.type = type;
            Text = LanguageHelper.Ins.GetValueFromText("函数属性");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(325, 180);
            // The name is shown without its extension; OK adds the extension for the type back.
            txtName.Text = Path.GetFileNameWithoutExtension(macro.Name ?? string.Empty);
            txtAuthor.Text = macro.Author;
            txtDesc.Text = macro.Descript;
            var btnOk = new Button { Text = LanguageHelper.Ins.GetValueFromText("确定"), Location = new Point(150, 145) };
            var btnCancel = new Button { Text = LanguageHelper.Ins.GetValueFromText("取消"), Location = new Point(235, 145), DialogResult = DialogResult.Cancel };
            btnOk.Click += BtnOk_Click;
            Controls.AddRange(new System.Windows.Forms.Control[]
            {
                new Label { Text = LanguageHelper.Ins.GetValueFromText("名称"), Location = new Point(10, 15), AutoSize = true }, txtName,
                new Label { Text = LanguageHelper.Ins.GetValueFromText("作者"), Location = new Point(10, 45), AutoSize = true }, txtAuthor,
                new Label { Text = LanguageHelper.Ins.GetValueFromText("描述"), Location = new Point(10, 75), AutoSize = true }, txtDesc,
                btnOk, btnCancel
            });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// The mistake in a block name, or null: it must be a C identifier and no other block of
        /// the type may have it.
        /// </summary>
        public static string Check(PrjMacro macro, int type, string name)
        {
            // Rules run in order: not blank, then the identifier pattern, then uniqueness. The
            // uniqueness test excludes macro itself, so keeping a block's own name passes.
            if (string.IsNullOrWhiteSpace(name))
                return LanguageHelper.Ins.GetValueFromText("名称不能为空");
            if (!Regex.IsMatch(name, "^[A-Za-z_][A-Za-z0-9_]*$"))
                return LanguageHelper.Ins.GetValueFromText("名称只能包含字母、数字和下划线，且不能以数字开头");
            // FirstOrDefault on key-value pairs returns a default pair with a null Value when no
            // other block has the name, which is why the test below looks at same.Value.
            var same = ProjectControl.Instance.ProjectMacrosControl.GetMacros(type)
                .FirstOrDefault(kv => kv.Key == name && kv.Value != macro);
            if (same.Value != null)
                return LanguageHelper.Ins.GetValueFromText("名称已存在");
            return null;
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            // Trimmed before both the check and the save, so surrounding spaces never reach the
            // name.
            string name = txtName.Text.Trim();
            var error = Check(macro, type, name);
            if (error != null)
            {
                MessageBox.Show(this, error, LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Read before Name is overwritten on the next line, which would otherwise make every
            // block look old.
            bool isNew = string.IsNullOrEmpty(macro.Name);
            // Example: "Calc" of type 0 becomes "Calc.h"; any type other than 0 gets ".c".
            macro.Name = name + (type == 0 ? ".h" : ".c");
            macro.Author = txtAuthor.Text;
            macro.Descript = txtDesc.Text;
            if (isNew)
            {
                macro.CreateTime = DateTime.Now;
                // The template file is reread on each new block. If the file is missing, the last
                // loaded text is kept, which is empty before any load.
                MacroBuilder.Ins.LoadFuncTemplate();
                // Field names are matched without regard to case. Example: with the name Calc,
                // "int $$func$$()" becomes "int Calc()", while $$Name$$ gives "Calc.c" with the
                // extension. Any other field is removed.
                macro.Context = Regex.Replace(MacroBuilder.Ins.FuncTemplate, @"\$\$(\w+)\$\$", m =>
                {
                    switch (m.Groups[1].Value.ToLowerInvariant())
                    {
                        case "name": return macro.Name;
                        case "author": return macro.Author;
                        // The date uses the short date format of the current culture.
                        case "date": return macro.CreateTime.ToShortDateString();
                        case "descript": return macro.Descript;
                        case "func": return name;
                        default: return string.Empty;
                    }
                });
            }
            DialogResult = DialogResult.OK;
        }
    }
}
