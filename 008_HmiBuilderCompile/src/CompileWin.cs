/*
 * Compile window with a progress bar, a message list and a close button. A BackgroundWorker
 * repeats 3-second sleeps. After each one the completion handler re-applies the progress and
 * restarts the worker, until the progress value reaches the bar's maximum and the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Hmi.Project;
using DotNet.Utilities;
using Hmi.Core.Log.Helpers;
using Hmi.Core.Log;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// 编译界面：1、显示编译过程中产生的信息；2、编译过程界面，暂时未用。
    /// </summary>
    [Obsolete("不再使用")]
    public class CompileWin : Form
    {
        private IContainer components;
        private BackgroundWorker backgroundWorker1;
        private ProgressBar progressBar1;
        private ListBox NoticeLsb;
        private Button Close;

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public CompileWin()
        {
            this.InitializeComponent();

            // Each worker run only sleeps for 3 seconds and sets no Result. The completed handler
            // then keeps the current progress value.
            this.backgroundWorker1.DoWork += (o, e) => Thread.Sleep(3000);
            this.backgroundWorker1.RunWorkerCompleted += (o, e) =>
            {
                // ReSharper disable once PossibleInvalidOperationException
                var result = e.Result is float ? (float)e.Result : this.progressBar1.Value;
                // The loop ends only after something outside this constructor has pushed the bar's
                // value up to its maximum.
                if (result >= this.progressBar1.Maximum)
                    this.Close();
                else
                {
                    this.CompilePrograssbar(result, this.progressBar1.Maximum);
                    this.backgroundWorker1.RunWorkerAsync();
                }
            };

            this.backgroundWorker1.RunWorkerAsync();
            this.FormBorderStyle = FormBorderStyle.Sizable;
            // Areas painted with the transparency key color are shown transparent, so the pink
            // background lets what is behind show through.
            this.TransparencyKey = Color.Pink;
            this.BackColor = Color.Pink;
        }
        #endregion

        #region 方法
        /// <summary>
        /// 动态进度条
        /// </summary>
        /// <param name="value">当前进度值</param>
        /// <param name="maxValue">最大进度值</param>
        public void CompilePrograssbar(float value, int maxValue)
        {
            // Calls from a worker thread are marshalled to the UI thread with Invoke. The float
            // value is truncated to int.
            if (this.progressBar1.InvokeRequired)
            {
                System.Action action = () =>
                {
                    this.progressBar1.Value = (int)value;
                    this.progressBar1.Maximum = maxValue;
                };
                this.Invoke(action);
            }
            else
            {
                this.progressBar1.Value = (int)value;
                this.progressBar1.Maximum = maxValue;
            }
        }

        /// <summary>
        /// 查看日志
        /// </summary>
        /// <param name="content">日志内容</param>
        public void ViewCompileContext(string content)
        {
            if (this.NoticeLsb.InvokeRequired)
            {
                System.Action action = () =>
                {
                    // The oldest row is dropped only when the list is at LogNetHelp.MaxRowNumber
                    // and the new content is empty. Non-empty content is always appended.
                    if ((this.NoticeLsb.Items.Count == LogNetHelp.MaxRowNumber) && (content == ""))
                        this.NoticeLsb.Items.RemoveAt(0);
                    this.NoticeLsb.Items.Add(content);
                    // Selecting the last item scrolls the list to the newest message.
                    this.NoticeLsb.SelectedIndex = this.NoticeLsb.Items.Count - 1;
                };
                this.Invoke(action);
            }
            else
            {
                if ((this.NoticeLsb.Items.Count == LogNetHelp.MaxRowNumber) && (content == ""))
                    this.NoticeLsb.Items.RemoveAt(0);
                this.NoticeLsb.Items.Add(content);
                this.NoticeLsb.SelectedIndex = this.NoticeLsb.Items.Count - 1;
            }
        }
        #endregion

        #region 事件

        /// <summary>
        /// 关闭事件
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">事件描述</param>
        private void Close_Click(object sender, EventArgs e)
        {
            // Resolves to Form.Close, since the Button field named Close cannot be invoked.
            this.Close();
        }
        #endregion

        /// <summary>
        /// 资源释放
        /// </summary>
        /// <param name="disposing">释放指示标识，true，资源可释放，false，资源不可释放</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.components = new Container();
            this.backgroundWorker1 = new BackgroundWorker();
            this.progressBar1 = new ProgressBar();
            this.NoticeLsb = new ListBox();
            this.Close = new Button();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new Point(12, 12);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(460, 23);
            this.progressBar1.TabIndex = 0;
            // 
            // NoticeLsb
            // 
            this.NoticeLsb.FormattingEnabled = true;
            this.NoticeLsb.ItemHeight = 12;
            this.NoticeLsb.Location = new Point(12, 41);
            this.NoticeLsb.Name = "NoticeLsb";
            this.NoticeLsb.Size = new Size(460, 208);
            this.NoticeLsb.TabIndex = 1;
            // 
            // Close
            // 
            this.Close.Location = new Point(397, 255);
            this.Close.Name = "Close";
            this.Close.Size = new Size(75, 23);
            this.Close.TabIndex = 2;
            this.Close.Text = "关闭";
            this.Close.UseVisualStyleBackColor = true;
            this.Close.Click += new EventHandler(this.Close_Click);
            // 
            // CompileWin
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(484, 290);
            this.Controls.Add(this.Close);
            this.Controls.Add(this.NoticeLsb);
            this.Controls.Add(this.progressBar1);
            this.Name = "CompileWin";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "编译";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
