// Stand-in for the ICSharpCode.TextEditor library (not served): a plain multi-line text box with
// the members the macro editor (FunctionBlockForm) calls. No syntax highlighting.
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ICSharpCode.TextEditor.Document;

namespace ICSharpCode.TextEditor
{
    public struct TextLocation
    {
        public TextLocation(int column, int line) { Column = column; Line = line; }
        public int Column { get; set; }
        public int Line { get; set; }
    }

    public class TextEditorControl : UserControl
    {
        internal readonly TextBox Box = new TextBox
        {
            Multiline = true, AcceptsTab = true, AcceptsReturn = true, WordWrap = false,
            ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 10f)
        };

        public TextEditorControl()
        {
            Controls.Add(Box);
            Document = new DefaultDocument(this);
            ActiveTextAreaControl = new TextAreaControl(this);
        }

        public TextAreaControl ActiveTextAreaControl { get; }
        public DefaultDocument Document { get; }
        public Encoding Encoding { get; set; } = Encoding.UTF8;
        /// <summary>
        /// Only stored: nothing is drawn for either value, unlike the library, which draws a
        /// vertical ruler line when it is true.
        /// </summary>
        public bool ShowVRuler { get; set; }
        public bool IsReadOnly { get => Box.ReadOnly; set => Box.ReadOnly = value; }
        public override string Text { get => Box.Text; set => Box.Text = value; }
    }

    public class TextAreaControl
    {
        internal TextAreaControl(TextEditorControl editor)
        {
            TextArea = new TextArea(editor);
            Caret = new Caret(editor);
        }
        public TextArea TextArea { get; }
        public Caret Caret { get; }
    }

    public delegate void KeyEventHandler(char ch, int offset);

    public class TextArea
    {
        readonly TextEditorControl editor;

        internal TextArea(TextEditorControl editor)
        {
            this.editor = editor;
            SelectionManager = new SelectionManager(editor);
            KeyActionEventHandler = RunKeyAction;
            // The handlers get each typed character with the caret offset after it.
            editor.Box.KeyPress += (s, e) =>
            {
                if (char.IsControl(e.KeyChar)) return;
                var ch = e.KeyChar;
                editor.BeginInvoke(new Action(() => KeyInputEvent?.Invoke(ch, editor.Box.SelectionStart)));
            };
        }

        public DefaultDocument Document => editor.Document;
        public SelectionManager SelectionManager { get; }
        public event KeyEventHandler KeyInputEvent;
        /// <summary>Runs an editing shortcut: Ctrl+K comments the selected lines with "//", Ctrl+L removes that.</summary>
        public Func<Keys, bool> KeyActionEventHandler { get; }

        bool RunKeyAction(Keys keys)
        {
            if ((keys & Keys.Control) == 0) return false;
            var key = keys & Keys.KeyCode;
            if (key != Keys.K && key != Keys.L) return false;
            var box = editor.Box;
            int first = box.GetLineFromCharIndex(box.SelectionStart);
            int last = box.GetLineFromCharIndex(box.SelectionStart + box.SelectionLength);
            var lines = box.Lines;
            for (int i = first; i <= last && i < lines.Length; i++)
            {
                if (key == Keys.K) lines[i] = "//" + lines[i];
                else if (lines[i].TrimStart().StartsWith("//"))
                    lines[i] = lines[i].Remove(lines[i].IndexOf("//", StringComparison.Ordinal), 2);
            }
            box.Lines = lines;
            return true;
        }
    }

    public class Caret
    {
        readonly TextEditorControl editor;
        internal Caret(TextEditorControl editor) { this.editor = editor; }

        public int Offset => editor.Box.SelectionStart;
        public int Line => editor.Box.GetLineFromCharIndex(Offset);
        public int Column => Offset - editor.Box.GetFirstCharIndexFromLine(Line);
        public TextLocation Position
        {
            get => new TextLocation(Column, Line);
            set { editor.Box.SelectionStart = editor.Document.PositionToOffset(value); editor.Box.SelectionLength = 0; }
        }
    }

    public class SelectionManager
    {
        readonly TextEditorControl editor;
        internal SelectionManager(TextEditorControl editor) { this.editor = editor; }

        public void SetSelection(TextLocation start, TextLocation end)
        {
            int s = editor.Document.PositionToOffset(start);
            editor.Box.Select(s, Math.Max(0, editor.Document.PositionToOffset(end) - s));
            editor.Box.ScrollToCaret();
        }
    }
}

namespace ICSharpCode.TextEditor.Document
{
    public class LineSegment
    {
        public int Offset { get; internal set; }
        public int Length { get; internal set; }
        /// <summary>Length with the line's end-of-line characters.</summary>
        public int TotalLength { get; internal set; }
    }

    public interface IHighlightingStrategy { string Name { get; } }

    public static class HighlightingStrategyFactory
    {
        class Strategy : IHighlightingStrategy { public string Name { get; set; } }
        /// <summary>
        /// Any name gives a strategy that only holds that name and colours nothing; the library
        /// looks the name up among its loaded highlighting definitions.
        /// </summary>
        public static IHighlightingStrategy CreateHighlightingStrategy(string name) => new Strategy { Name = name };
    }

    public class DefaultDocument
    {
        readonly TextEditorControl editor;
        internal DefaultDocument(TextEditorControl editor) { this.editor = editor; }

        public IHighlightingStrategy HighlightingStrategy { get; set; }
        public string TextContent => editor.Box.Text;

        public void Insert(int offset, string text)
        {
            var t = editor.Box.Text;
            offset = Math.Max(0, Math.Min(offset, t.Length));
            editor.Box.Text = t.Insert(offset, text);
            editor.Box.SelectionStart = offset + text.Length;
        }

        /// <summary>
        /// A line number past the last line gives an empty segment at the end of the text, where
        /// the library throws ArgumentOutOfRangeException.
        /// </summary>
        public LineSegment GetLineSegment(int line)
        {
            var t = editor.Box.Text;
            int start = 0;
            for (int i = 0; i < line; i++)
            {
                int nl = t.IndexOf('\n', start);
                if (nl < 0) { start = t.Length; break; }
                start = nl + 1;
            }
            int end = t.IndexOf('\n', start);
            int total = (end < 0 ? t.Length : end + 1) - start;
            int len = total - (end < 0 ? 0 : (end > start && t[end - 1] == '\r' ? 2 : 1));
            return new LineSegment { Offset = start, Length = len, TotalLength = total };
        }

        public TextLocation OffsetToPosition(int offset)
        {
            var box = editor.Box;
            offset = Math.Max(0, Math.Min(offset, box.TextLength));
            int line = box.GetLineFromCharIndex(offset);
            return new TextLocation(offset - GetLineSegment(line).Offset, line);
        }

        public int PositionToOffset(TextLocation p)
        {
            var seg = GetLineSegment(Math.Max(0, p.Line));
            return Math.Min(seg.Offset + Math.Max(0, p.Column), editor.Box.Text.Length);
        }
    }
}
