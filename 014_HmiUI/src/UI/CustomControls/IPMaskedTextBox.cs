using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Hmi.UI.UI.CustomControls
{
    /// <summary>
    /// IP address text box control.
    /// </summary>
    public class IPMaskedTextBox : TextBox
    {
        private IContainer components = null;

        public IPMaskedTextBox()
        {
        }

        /// <summary>The address the box was set up with (006's VPN settings compare against it).</summary>
        public string InitIp { get; private set; } = "";

        public void InitIpString(string ip)
        {
            InitIp = ip;
            Text = ip;
        }

        public string GetIpString()
        {
            return Text.Trim();
        }

        /// <summary>Shows the address; the network it belongs to is not shown.</summary>
        public void SetIpString(string ip, string netSegment = null)
        {
            Text = ip;
        }

        #region "Text Property"
        
        public override String Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        #endregion

        /// <summary>
        /// Overrides default create parameters so that we can 
        /// get the SysIPAddress32 class to provide us with the 
        /// correct edit control.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                createParams.ClassName = "SysIPAddress32";
                return createParams;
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
