/*
 * Text box that exposes line breaks as "\n" while storing them as "\r\n": setting "a\nb" stores
 * "a\r\nb", and reading it back returns "a\nb".
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Hmi.UI.UI.CustomControls
{
    public class EditTextBox : TextBox
    {
        private IContainer components = null;

        public EditTextBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adding the control to the container makes the container dispose it when the container is
        /// disposed.
        /// </summary>
        public EditTextBox(IContainer container)
        {
            container.Add(this);

            InitializeComponent();
        }

        public override string Text
        {
            get
            {
                return base.Text.Replace("\r\n", "\n");
            }
            set
            {
                // A value that already has "\r\n" would become "\r\r\n"; a null value clears
                // the box.
                base.Text = value == null ? null : value.Replace("\n", "\r\n");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
