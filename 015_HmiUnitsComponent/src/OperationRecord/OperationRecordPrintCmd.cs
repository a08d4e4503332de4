/*
 * Menu command that opens the operation record print window as a modal dialog when clicked.
 */
namespace Hmi.Units.Component.OperationRecord
{
    using Hmi.Frame.Comm;
    using System;
    using System.Windows.Forms;

    /// <summary>操作録印刷コマンド</summary>
    public class OperationRecordPrintCmd: IMenuCommand
    {
        /// <summary>
        /// メニュークリック時にウインドウオブジェクトを生成し、表示する
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント引数</param>
        public void MenuClick(object sender, EventArgs e)
        {
            // The using block disposes the form after ShowDialog returns, because a form shown
            // modally is not disposed on close.
            using (OperationRecordPrintForm form = new OperationRecordPrintForm())
            {
                form.ShowDialog();
            }
        }
    }
}
