/*
 * All three actions work on the editor's whole Text string and share one offset, next, which
 * points just past the last match found or replaced. Find searches from there and wraps to the
 * start. Replace acts only if the text just before next still equals the search text, then finds
 * again. ReplaceAll sets next back to 0. The search is ordinal, with case ignored unless the check
 * box is ticked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Hmi.BaseTool;
using ICSharpCode.TextEditor;

namespace Hmi.UI.Widget.Control.SettingForms.Macros
{
    /// <summary>
    /// Find and replace in the macro editor: Find selects the next match after the caret
    /// (wrapping to the start), Replace replaces the selected match and finds the next, Replace
    /// all replaces every match.
    /// </summary>
    public class ReplaceForm : Form
    {
        private readonly TextEditorControl editor;
        private readonly TextBox txtFind = new TextBox { Location = new Point(80, 12), Width = 200 };
        private readonly TextBox txtReplace = new TextBox { Location = new Point(80, 42), Width = 200 };
        private readonly CheckBox chkCase = new CheckBox { Location = new Point(80, 70), AutoSize = true };
        /// <summary>
        /// The offset just past the last found or replaced match; it is 0 when the form opens and
        /// after ReplaceAll.
        /// </summary>
        private int next;

        public ReplaceForm(TextEditorControl editor)
        {
            this.editor = editor;
            Text = LanguageHelper.Ins.GetValueFromText("查找替换");
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(390, 130);
            chkCase.Text = LanguageHelper.Ins.GetValueFromText("区分大小写");
            var btnFind = new Button { Text = LanguageHelper.Ins.GetValueFromText("查找"), Location = new Point(295, 10) };
            var btnReplace = new Button { Text = LanguageHelper.Ins.GetValueFromText("替换"), Location = new Point(295, 40) };
            var btnAll = new Button { Text = LanguageHelper.Ins.GetValueFromText("全部替换"), Location = new Point(295, 70) };
            btnFind.Click += (s, e) => Find();
            btnReplace.Click += (s, e) => Replace();
            btnAll.Click += (s, e) => ReplaceAll();
            Controls.AddRange(new System.Windows.Forms.Control[]
            {
                new Label { Text = LanguageHelper.Ins.GetValueFromText("查找内容"), Location = new Point(10, 15), AutoSize = true }, txtFind,
                new Label { Text = LanguageHelper.Ins.GetValueFromText("替换为"), Location = new Point(10, 45), AutoSize = true }, txtReplace,
                chkCase, btnFind, btnReplace, btnAll
            });
            AcceptButton = btnFind;
        }

        private StringComparison Comparison => chkCase.Checked ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;

        /// <summary>Selects the next match; false when there is none.</summary>
        public bool Find()
        {
            string text = editor.Text;
            if (txtFind.Text.Length == 0 || text.Length == 0) return false;
            // Math.Min keeps the start within the text, which may have shrunk since next was set.
            // A start equal to the length is allowed and finds nothing, so the search then wraps.
            int at = text.IndexOf(txtFind.Text, Math.Min(next, text.Length), Comparison);
            // Wraps to the start. Example: in "abab" with next at 4, the first search fails and
            // this one returns 0.
            if (at < 0) at = text.IndexOf(txtFind.Text, 0, Comparison);
            if (at < 0)
            {
                MessageBox.Show(this, LanguageHelper.Ins.GetValueFromText("未找到") + ": " + txtFind.Text);
                return false;
            }
            SelectRange(at, txtFind.Text.Length);
            next = at + txtFind.Text.Length;
            return true;
        }

        public void Replace()
        {
            // The start of the last found match. A Replace click before any Find sees no match
            // here and only runs Find.
            int start = next - txtFind.Text.Length;
            string text = editor.Text;
            if (txtFind.Text.Length > 0 && start >= 0 && start + txtFind.Text.Length <= text.Length
                && string.Compare(text, start, txtFind.Text, 0, txtFind.Text.Length, Comparison) == 0)
            {
                editor.Text = text.Remove(start, txtFind.Text.Length).Insert(start, txtReplace.Text);
                // Resuming after the inserted text keeps it from being searched again. For
                // example, replacing "a" with "aa" does not loop on its own output.
                next = start + txtReplace.Text.Length;
            }
            Find();
        }

        /// <summary>Replaces every match; returns how many.</summary>
        public int ReplaceAll()
        {
            if (txtFind.Text.Length == 0) return 0;
            string text = editor.Text;
            var sb = new System.Text.StringBuilder();
            int count = 0, from = 0, at;
            // Matches are taken left to right without overlap; "aaa" with find "aa" gives one
            // replacement.
            while ((at = text.IndexOf(txtFind.Text, from, Comparison)) >= 0)
            {
                sb.Append(text, from, at - from).Append(txtReplace.Text);
                from = at + txtFind.Text.Length;
                count++;
            }
            sb.Append(text, from, text.Length - from);
            // The editor is left untouched when nothing matched.
            if (count > 0) editor.Text = sb.ToString();
            next = 0;
            return count;
        }

        private void SelectRange(int start, int length)
        {
            var doc = editor.Document;
            // The selection manager takes line and column positions, so the character offsets are
            // converted first.
            editor.ActiveTextAreaControl.TextArea.SelectionManager.SetSelection(doc.OffsetToPosition(start), doc.OffsetToPosition(start + length));
        }
    }
}
