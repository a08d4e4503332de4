/*
 * Tidies the box's numeric text and commits it on Enter, Ctrl+S, mouse leave or focus loss, but
 * only when the text differs from the last recorded entry. Each trigger calls Verified, which
 * normalizes the text, then runs ValidateInputValues while isOnValidate is raised. Ctrl+Z undoes
 * and Ctrl+R redoes.
 */
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
namespace Hmi.UI
{
    public partial class DigitalInputBox : TextBox
    {
        private void Verified()
        {
            // Raised before the text is rewritten so the handlers below skip a nested run while
            // this one is in progress.
            this.isOnValidate = true;
            if (!string.IsNullOrEmpty(base.Text))
            {
                // Strips leading zeros, so "007.5" becomes "7.5" and "000" becomes empty.
                base.Text = Regex.Replace(base.Text, "^0*", "");
            }
            // An empty or dot-led result gets a zero in front, so ".5" becomes "0.5" and "000"
            // ends as "0".
            if (string.IsNullOrEmpty(base.Text) || (base.Text[0] == '.'))
            {
                base.Text = base.Text.Insert(0, "0");
            }
            // Moves the caret to the end of the rewritten text.
            this.SelectionStart = base.Text.Length;
            this.ValidateInputValues();
            this.isOnValidate = false;
        }
        private class UndoRedoInfo
        {
            public UndoRedoInfo(double number, string text)
            {
                this.Number = number;
                this.Text = text;
            }
            public readonly double Number;
            public readonly string Text;
            /// <summary>
            /// The caret goes after the last character, so "12.5" gives 4.
            /// </summary>
            public int CursorLocation
            {
                get
                {
                    return this.Text.Length;
                }
            }
        }
        #region Validate

        protected override void OnMouseLeave(EventArgs e)
        {
            if (((base.Text != null) && (base.Text != this.m_LastInfo.Text)) && (!this.isOnValidate && (base.Text != "")))
            {
                this.Verified();
                
                base.OnMouseLeave(e);
            }
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (((!string.IsNullOrEmpty(base.Text) && (base.Text != this.m_LastInfo.Text)) && (!this.isOnValidate && ((e.Control && (e.KeyCode == Keys.S)) || (e.KeyCode == Keys.Return)))) && (base.Text != ""))
            {
                this.Verified();
            }
            else if (e.Control && (e.KeyCode == Keys.Z))
            {
                base.Undo();
            }
            else if (e.Control && (e.KeyCode == Keys.R))
            {
                this.Redo();
            }
            base.OnKeyDown(e);
        }
        protected override void OnLostFocus(EventArgs e)
        {
            if (string.IsNullOrEmpty(base.Text))
            {
                // An emptied box falls back to the last recorded text instead of being committed
                // blank.
                base.Text = this.m_LastInfo.Text;
            }
            if (((base.Text != null) && (base.Text != this.m_LastInfo.Text)) && !this.isOnValidate )
            {
                this.Verified();
            }
            base.OnLostFocus(e);
        }
        #endregion
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new Container();
        }
    }
}
