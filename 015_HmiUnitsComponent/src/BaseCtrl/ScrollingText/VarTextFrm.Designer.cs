// The designer fields of this form were lost: these are just the controls its code uses; InitializeComponent in VarTextFrm.cs lays them out.
namespace Hmi.Units.Component.BaseCtrl.ScrollingText
{
    partial class VarTextFrm
    {
        private System.Windows.Forms.Panel imgPlatform;
        private System.Windows.Forms.ListBox lstTexts;
        private System.Windows.Forms.TextBox textBox_WinNo;
        private Hmi.UI.GeneralAddrPanel dvIndirect;
    }
}
