/*
 * Declares a dialog form, derived from the shared HMI base form, that carries one data variable
 * label in CurrentLabel. The Obsolete attribute makes each reference to the type raise a build
 * warning naming AddPublishlabelDialog instead.
 */
using System;

namespace Hmi.Informationize.MQTT
{
    [Obsolete("此窗体已经废弃，改用AddPublishlabelDialog")]
    public partial class AddLabelDialog : Hmi.UI.Forms.HMIBaseForm
    {

        /// <summary>
        /// Neither constructor assigns this, so it stays null until a caller sets it.
        /// </summary>
        public Hmi.Project.Var.DataVarLabel CurrentLabel
        {
            get;
            set;
        }

        public AddLabelDialog()
        {
       
        }


        public AddLabelDialog(Hmi.Project.Var.DataVarLabel dataVarlabel, bool iscopymode)
        {

        }

        private void SetRadioButton()
        {
        }


        private void SetAddrPanel()
        {

        }

        protected override void OnOk()
        {
  
        }

   

        private void SaveDataVarLabel()
        {
  

        }

        private void rdbWordMode_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void rdbBitMode_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void rdbString_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Yields the enum's zero value for every dbid and regtype.
        /// </summary>
        private Project.Enums.VarDataTypes GetDatatyeps(int dbid,int regtype)
        {
            return default(Project.Enums.VarDataTypes);
        }

    

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
 
        }


        #endregion

    }
}
