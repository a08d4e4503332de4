/*
 * A dialog that transfers recipes either through the DisRecipeReceiver menu command or with the
 * local apply and export calls of the global recipe manager. Load lists the recipe panels of the
 * unit and binds five optional variables for file name, count and progress. OK and Apply run
 * OnApply, where the checked one of four radio buttons picks the action and the command argument
 * or folder path. The other handlers keep the completion options in step: they enable or show
 * controls according to the check boxes, the status combo and the image panel state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Hmi.Core;
using Hmi.Project;
using Hmi.UI;
using Hmi.UI.Forms;

namespace Hmi.Units.Component.Recipe
{
    public partial class RecipeTransferForm : HMIBaseForm
    {
        #region 디바이스/데이터 영역 : Device / Data Variables
        #region 상수 데이터 영역 : Const Variables

        #endregion

        #region 변수 데이터 영역 : Variables
        #endregion

        #region 속성 데이터 영역 : Properties
        /// <summary>
        /// The unit being transferred. Its Name is used as the unit argument in every transfer
        /// path.
        /// </summary>
        public RecipeTransferUnit RecipeTransferObject { get; set; }
        #endregion
        #endregion
        #region 생성/이벤트 영역 : Constructor / Event Args

        /// <summary>
        /// Recipe Display Form 
        /// </summary>
        public RecipeTransferForm(RecipeTransferUnit recipeTransferUnit, UpdatePropertyDel updateHandler)
            : base()
        {
            InitializeComponent();
            this.DialogFormType = FormTypes.THREESTAGE;
            RecipeTransferObject = recipeTransferUnit;
            // The caller's handler is subscribed to the form's update notifications.
            UpdateHandler += updateHandler;

            SetScreenPosition();
        }

        /// <summary>      
        /// Recipe Panel Load Event Hanlder
        /// </summary>
        private void RecipeTransferForm_Load(object sender, EventArgs e)
        {
            // Pending window messages are processed before the list is filled and again after the
            // first panel is selected.
            Application.DoEvents();

            #region Recipe Panel List 
            foreach (RecipePanel recipePanel in RecipeTransferObject.RecipeObject.RecipePanels)
                cmbRecipe.Items.Add(recipePanel);

            // At least one recipe panel is needed, because ComboBox throws when index 0 is set on
            // an empty list.
            cmbRecipe.SelectedIndex = 0;
            Application.DoEvents();
            #endregion

            #region 상세설정 변수 연결
            string errCode = string.Empty;

            //레시피 파일명 변수
            VariableItem var = RecipeTransferObject.RecipeFileNameVariableItem;
            // Each of the five variables is optional, and its editor is bound only when the unit
            // has that variable.
            if (var != null)
                dvFileName.ConnectVariable(ref errCode, RecipeTransferObject.RecipeFileNameVariableItem.Name);

            //레시피 총 파일수 변수
            var = RecipeTransferObject.RecipeFileCountVariableItem;
            if (var != null)
                dvFileCount.ConnectVariable(ref errCode, RecipeTransferObject.RecipeFileCountVariableItem.Name);

            //레시피 항목 총 개수 변수
            var = RecipeTransferObject.RecipeItemCountVariableItem;
            if (var != null)
                dvItemCount.ConnectVariable(ref errCode, RecipeTransferObject.RecipeItemCountVariableItem.Name);

            //레시피 전체 진행 변수
            var = RecipeTransferObject.TotalProgressVariableItem;
            if (var != null)
                dvTotalProgress.ConnectVariable(ref errCode, RecipeTransferObject.TotalProgressVariableItem.Name);

            //레시피 변경 상태 변수
            var = RecipeTransferObject.DetailProgressVariableItem;
            if (var != null)
                dvDetailProgress.ConnectVariable(ref errCode, RecipeTransferObject.DetailProgressVariableItem.Name);

            #endregion
        }
       

        /// <summary>
        /// OnApply ends by turning an OK result back to None, so OnOk then sets OK itself after the
        /// apply runs.
        /// </summary>
        protected override void OnOk()
        {
            OnApply();

            if (DialogResult == DialogResult.None)
                DialogResult = DialogResult.OK;
        }

        protected override void OnApply()
        {
            //다이얼로그에서 OK 또는 APPLY 버튼 클릭시 실행
            base.OnApply();
            //레시피 변경 프로그램 호출 커맨드 및 인자 셋
            if (rdoDisUpdate.Checked)
            {
                //디스미 수신
                string agrument = "";
                // The file name is the selected recipe name with ".csv", or the unit name when
                // nothing is selected.
                if (cmbRecipe.SelectedItem != null)
                    agrument = ((RecipePanel)cmbRecipe.SelectedItem).RecipeName + ".csv";
                else
                    agrument = RecipeTransferObject.Name;

                // The folder text is joined with "/", and "Recipe" is used when the box is empty.
                if (string.IsNullOrEmpty(txtDisFolder.Text) == false)
                    agrument = txtDisFolder.Text + "/" + agrument;
                else
                    agrument = "Recipe" + "/" + agrument;
                // The receive argument lists its values separated by spaces. For example, recipe
                // A, an empty folder, unit R1, usage on, append off and completion on with path P
                // give "Recipe/A.csv R1 1 0 1 P 0"; without completion they give "Recipe/A.csv R1
                // 1 0 0".
                agrument = agrument + " " + RecipeTransferObject.Name;
                //사용량 제로,어펜드
                agrument = agrument + " " + ((chkUsage.Checked) ? 1 : 0) + " " + ((chkAppend.Checked) ? 1 : 0);

                //연동 사용 및 INFO,PLC 이름
                if (chkComplete.Checked && !string.IsNullOrEmpty(txtPath.Text))
                {
                    agrument = agrument + " " + 1;
                    agrument = agrument + " " + txtPath.Text;

                    //파일명으로 변경사항 기록 사용여부
                    agrument = agrument + " " + ((chkRecipeComplete.Checked) ? 1 : 0);
                }
                else
                {
                    agrument = agrument + " " + 0;
                }

                //디스미 전송
                string recipeCommandName = "DisRecipeReceiver";
                // Only the first menu item with this name runs, and when none matches, nothing is
                // executed.
                foreach (MenuItemData menuItemData in Manager.Command.Data.Menu)
                {
                    if( menuItemData.Name != recipeCommandName ) continue;
                    menuItemData.Execute(agrument);
                    break;
                }
            }
            else if (rdoDisSend.Checked)
            {
                //디스미 송신
                string recipeCommandName = "DisRecipeReceiver";
                MenuItemData cmd = null;
                foreach (MenuItemData menuItemData in Manager.Command.Data.Menu)
                {
                    if (menuItemData.Name != recipeCommandName) continue;
                    cmd = menuItemData;
                    break;
                }

                // Sending uses the same command but passes only the file path, such as
                // "Recipe/A.csv".
                if (cmd != null)
                {
                    string agrument = "";
                    if (cmbRecipe.SelectedItem != null)
                        agrument = ((RecipePanel)cmbRecipe.SelectedItem).RecipeName + ".csv";
                    else
                        agrument = RecipeTransferObject.Name;

                    if (string.IsNullOrEmpty(txtDisFolder.Text) == false)
                        agrument = txtDisFolder.Text + "/" + agrument;
                    else
                        agrument = "Recipe" + "/" + agrument;

                    cmd.Execute(agrument);
                }
            }
            else if (rdoLocalUpdate.Checked)
            {
                //로컬 수신 및 로그 출력
                string pathDirectory ="";
                // Text starting with "2" is used without the Recipe folder prefix.
                if (chkPathByTime.Checked)
                {
                    // Text starting with "2" skips the Recipe prefix. The date branch uses a
                    // relative "..\Recipe\" prefix and adds year, month and day folders without
                    // zero padding.
                    pathDirectory = (!txtFilePath.Text.StartsWith("2", StringComparison.Ordinal)) ? ("" + @"..\Recipe\") : "";
                    pathDirectory = pathDirectory + txtFilePath.Text + @"\" + DateTime.Now.Year.ToString() + @"\" + DateTime.Now.Month.ToString() + @"\" + DateTime.Now.Day.ToString() + @"\";
            
                }
                else
                    pathDirectory = (!txtFilePath.Text.StartsWith("2", StringComparison.Ordinal)) ? (Directory.GetCurrentDirectory() + @"\..\Recipe\") : "";
                // Without date folders, a folder of "Lot1" gives "<current
                // directory>\..\Recipe\Lot1\".
                pathDirectory = pathDirectory + txtFilePath.Text + @"\";
                string unit = RecipeTransferObject.Name;
                if (cmbRecipe.SelectedItem != null)
                {
                    string[] recipes = { ((RecipePanel)cmbRecipe.SelectedItem).RecipeName };
                    // When a recipe is selected, only its name is passed in a one-element array;
                    // otherwise null is passed.
                    Hmi.BaseTool.RecipeMgr.Data.Recipe.GlobalRecipe.ApplyLocalRecipe(pathDirectory, recipes, unit);
                }
                else
                    Hmi.BaseTool.RecipeMgr.Data.Recipe.GlobalRecipe.ApplyLocalRecipe(pathDirectory, null, unit);

            }
            else if (rdoLocalSend.Checked)
            {
                // Same folder rule as local receive. Sending never adds date folders.
                string pathDirectory = (!txtFilePath.Text.StartsWith("2", StringComparison.Ordinal)) ? (Directory.GetCurrentDirectory() + @"\..\Recipe\") : "";
                // Local send builds the same path as a local receive without date folders, for
                // example "<current directory>\..\Recipe\Lot1\".
                pathDirectory = pathDirectory + txtFilePath.Text + @"\";
                string unit = RecipeTransferObject.Name;
                if (cmbRecipe.SelectedItem != null)
                {
                    string[] recipes = { ((RecipePanel)cmbRecipe.SelectedItem).RecipeName };
                    Hmi.BaseTool.RecipeMgr.Data.Recipe.GlobalRecipe.ExportLocalRecipe(pathDirectory, recipes, unit);
                }
                else
                    Hmi.BaseTool.RecipeMgr.Data.Recipe.GlobalRecipe.ExportLocalRecipe(pathDirectory, null, unit);
            }

            // An OK result is turned back to None here, and OnOk restores it afterwards.
            if (DialogResult == DialogResult.OK)
                DialogResult = DialogResult.None;
        }

        ///디스미 레시피 버튼 클릭시
        private void RdoBtn_CheckedChanged(object sender, EventArgs e)
        {
            // OK and Apply stay disabled until one of the four transfer modes is checked.
            if(rdoDisUpdate.Checked ==false && rdoDisSend.Checked == false && rdoLocalUpdate.Checked ==false && rdoLocalSend.Checked ==false)
            {
                btnOk.Enabled = false;
                btnApply.Enabled = false;
                return;
            }

            btnOk.Enabled = true;
            btnApply.Enabled = true;
        }

        private void ChkBox_CheckedChanged(object sender, EventArgs e)
        {
            pnlBit.Enabled = chkComplete.Checked;
        }
        #endregion
        private void CmbRecipe_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbRecipe.SelectedItem == null) return;

            // The item count shows how many recipes the selected panel holds, and the file count
            // shows how many panels are listed.
            dvItemCount.Value = ((RecipePanel)cmbRecipe.SelectedItem).Recipes.Count;
            dvFileCount.Value = cmbRecipe.Items.Count;
        }

        private void BtnEditRecipe_Click(object sender, EventArgs e)
        {
            if (cmbRecipe.SelectedItem == null)
                return;

            RecipePanel recipePanel = cmbRecipe.SelectedItem as RecipePanel;
            if (recipePanel == null) return;

            // The edit form of the selected panel is opened with a null argument.
            recipePanel.ShowEditForm(null);
        }

        private void ChkRecipeVar_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the file-name record option clears and disables the completion bit option
            // and enables the path controls, so the handlers do not leave both options on.
            if (chkRecipeComplete.Checked)
            {
                chkComplete.Checked = false;
                chkComplete.Enabled = false;
                label9.Enabled = false;
                pnlBit.Enabled = false;

                label10.Enabled = true;
                svgPath.Enabled = true;
                txtPath.Enabled = true;
                btnVar.Enabled = true;
            }
            else
            {
                if (rdoDisUpdate.Checked || rdoDisSend.Checked)
                    chkComplete.Enabled = true;
                
                label9.Enabled = true;
                pnlBit.Enabled = true;
            }
                    
        }

        private void ChkComplete_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking completion clears and disables the record option and the path controls.
            // Checking it enables them again, and the record option is enabled only in the two
            // remote modes.
            if(chkComplete.Checked == false)
            {
                chkRecipeComplete.Checked = false;
                chkRecipeComplete.Enabled = false;
                label10.Enabled = false;
                svgPath.Enabled = false;
                txtPath.Enabled = false;
                btnVar.Enabled = false;
            }
            else
            {
                if (rdoDisUpdate.Checked || rdoDisSend.Checked)
                    chkRecipeComplete.Enabled = true;
                label10.Enabled = true;
                svgPath.Enabled = true;
                txtPath.Enabled = true;
                btnVar.Enabled = true;
            }
        }

        private void BtnVar_Click(object sender, EventArgs e)
        {
            // Select mode is entered only when the path editor is not already in it.
            if (dvPath.IsInSelectMode == false)
                dvPath.DoSelectMode(true);

        }

        private void CmbStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            //전체 연동 사용일경우.. 파일생성 옵션.. 설정
            switch (cmbStatus.SelectedIndex)
            {
                // Status 0 shows every completion control.
                case 0:
                    chkRecipeComplete.Visible = true;
                    chkRecipeComplete.Checked = false;
                    label10.Visible = true;
                    svgPath.Visible = true;
                    txtPath.Visible = true;
                    btnVar.Visible = true;
                    chkComplete.Enabled = true;
                    // The completion handler is called directly so that the path controls are
                    // enabled to match the current state of the completion box.
                    ChkComplete_CheckedChanged(chkComplete, null);
                    pnlBit.Visible = true;
                    break;

                // Status 1 hides the path and bit controls and clears and disables completion.
                case 1:
                    chkRecipeComplete.Visible = true;
                    chkRecipeComplete.Checked = false;
                    label10.Visible = false;
                    svgPath.Visible = false;
                    txtPath.Visible = false;
                    btnVar.Visible = false;
                    chkComplete.Enabled = false;
                    chkComplete.Checked= false;
                    pnlBit.Visible = false;
                    break;

                // Status 2 hides the record option and the bit panel but keeps the path controls.
                case 2:
                    chkRecipeComplete.Visible = false;
                    chkRecipeComplete.Checked = false;
                    label10.Visible = true;
                    svgPath.Visible = true;
                    txtPath.Visible = true;
                    btnVar.Visible = true;
                    chkComplete.Enabled = true;
                    ChkComplete_CheckedChanged(chkComplete, null);
                    pnlBit.Visible = false;
                    break;
            }
        }

        private void BtnSync_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void ImgPanel_SelectedStateChanged(object sender, EventArgs e)
        {
            string state = ((ImagePanel)sender).SelectedState;

            // Date folders and the folder button are enabled only for the two local states, whose
            // names must match exactly.
            bool isLocalMode = state == "LocalUpdate" || state == "LocalSend";


            chkPathByTime.Enabled = isLocalMode;
            btnFolderPathDetail.Enabled = isLocalMode ;


        }
    }
}
