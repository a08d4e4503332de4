/*
 * Keeps one shared instance that joins each page's batch-copy event to a small modal dialog. When
 * exactly one shape is selected, the dialog asks for a count and an offset. CreateCopies then
 * deep-clones the shape that many times, the core's MultiCopyBaseShape receives the copies with
 * the offset, and the view repaints.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.OBVITEC.Core;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Tool;
using Hmi.OBVITEC.View;

namespace Hmi.UI.Forms.General.BatchCopyForm
{
    /// <summary>
    /// Batch copy of a page's control (its right-click menu): the control is copied a number of
    /// times, the i-th copy shifted by offset × i (position and addresses, as the control's
    /// OnCopyed applies it), in one undoable step.
    /// </summary>
    public sealed class BotchCopyManager
    {
        /// <summary>
        /// The private constructor makes this the only instance.
        /// </summary>
        public static BotchCopyManager Ins { get; } = new BotchCopyManager();

        private BotchCopyManager()
        {
        }

        /// <summary>Joins the page's batch-copy menu entry to the dialog, once per page.</summary>
        public void RegisterBatchCopyEvent(ObvitecView view)
        {
            var events = view?.ObvitecCore?.ObvitecEvent;
            // Registration stops if the event already has any handler, so calling this again for
            // the same page does not subscribe twice.
            if (events == null || events.OpenBatchCopyEvent != null) return;
            events.OpenBatchCopyEvent += OpenBatchCopy;
        }

        private void OpenBatchCopy(ObvitecView view)
        {
            var selected = view.ObvitecCore.GetSelectShapes();
            // With no shape or several shapes selected, no dialog opens.
            if (selected.Count != 1) return;
            using (var dlg = new BatchCopyDialog())
            {
                // Cancel, Esc or closing the dialog leaves the page unchanged.
                if (dlg.ShowDialog(view.FindForm()) != DialogResult.OK) return;
                // Count is between 1 and 500 and Offset is between -10000 and 10000, the limits of
                // the dialog's spin boxes.
                view.ObvitecCore.MultiCopyBaseShape(CreateCopies(selected[0], dlg.Count), dlg.Offset, 0);
                view.Invalidate();
            }
        }

        /// <summary>count independent copies of shape, marked as copied in this editor session.</summary>
        public static List<ShapeCopyClass> CreateCopies(OBVITEC.Core.Shape.BaseShape shape, int count)
        {
            var copies = new List<ShapeCopyClass>(count);
            for (int i = 0; i < count; i++)
            {
                // Each copy is cloned separately, so copies share no objects with the shape or
                // with one another, and a count of 0 returns an empty list.
                var copy = ObjectClone.DeepClone(shape).CreatCopyClass();
                // Each copy is stamped with the project that is currently open.
                copy.OpenProjectUUid = OpenProjectUUIDStorer.OpenProjectUUID;
                copies.Add(copy);
            }
            return copies;
        }

        private class BatchCopyDialog : Form
        {
            /// <summary>
            /// Both spin boxes start at 1 and have no decimal places, so the int casts in Count and
            /// Offset are exact.
            /// </summary>
            private readonly NumericUpDown nudCount = new NumericUpDown { Location = new Point(100, 12), Width = 100, Minimum = 1, Maximum = 500, Value = 1 };
            private readonly NumericUpDown nudOffset = new NumericUpDown { Location = new Point(100, 42), Width = 100, Minimum = -10000, Maximum = 10000, Value = 1 };

            public BatchCopyDialog()
            {
                Text = LanguageHelper.Ins.GetValueFromText("批量复制");
                FormBorderStyle = FormBorderStyle.FixedDialog;
                MaximizeBox = MinimizeBox = false;
                StartPosition = FormStartPosition.CenterParent;
                ClientSize = new Size(230, 110);
                var btnOk = new Button { Text = LanguageHelper.Ins.GetValueFromText("确定"), Location = new Point(60, 75), DialogResult = DialogResult.OK };
                var btnCancel = new Button { Text = LanguageHelper.Ins.GetValueFromText("取消"), Location = new Point(145, 75), DialogResult = DialogResult.Cancel };
                Controls.AddRange(new Control[]
                {
                    new Label { Text = LanguageHelper.Ins.GetValueFromText("复制数量"), Location = new Point(10, 15), AutoSize = true }, nudCount,
                    new Label { Text = LanguageHelper.Ins.GetValueFromText("偏移量"), Location = new Point(10, 45), AutoSize = true }, nudOffset,
                    btnOk, btnCancel
                });
                // Enter confirms and Esc cancels. The buttons' DialogResult values close the modal
                // dialog without click handlers.
                AcceptButton = btnOk;
                CancelButton = btnCancel;
            }

            public int Count => (int)nudCount.Value;
            public int Offset => (int)nudOffset.Value;
        }
    }
}
