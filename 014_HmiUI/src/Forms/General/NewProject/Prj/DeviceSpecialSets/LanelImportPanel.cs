/*
 * Imports a user-chosen label file into the device selection page for one project device. The
 * constructor picks an importer for the label product type and uses its file filter for the open
 * dialog. Clicking the button opens the dialog, loads the file with that importer in a shape
 * chosen by the device's kind, then hands the labels to the page's temporary label store. CodeSys,
 * Omron EIP, POU and Siemens devices load synchronously, while any other device loads behind a
 * waiting dialog. Each attempt ends in a single message box reporting the count or the failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Hmi.Informationize.Helpers;
using Hmi.BaseTool;
using Hmi.LabelImport;
using Hmi.LabelImport.Interface;
using Hmi.Project.Control;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets
{
    /// <summary>
    /// 标签导入面板
    /// </summary>
    public partial class LanelImportPanel : UserControl
    {
        //设备
        private PrjDev _prjDev;

        //用户导入标签
        private DeviceSelectPage _deviceSelectPage;

        //导入标签时，资源文件选择框
        private OpenFileDialog openFileDialog;

        /// <summary>
        /// Importer chosen once in the constructor from the product type; every load in the click
        /// handler goes through it.
        /// </summary>
        private ILabelImport import;

        private LabelProductType productType;

        /// <summary>
        /// InitializeComponent runs first so the controls exist before the language helper is
        /// applied to this panel.
        /// </summary>
        public LanelImportPanel(PrjDev prjDev, LabelProductType type, DeviceSelectPage deviceSelectPage)
        {
            InitializeComponent();

            LanguageHelper.Ins.SetControlLaunguage(this);

            this.productType = type;

            // The importer is obtained before the dialog is built because the dialog's file filter
            // comes from it.
            this.import = LabelImportController.GetImport(type);

            this.openFileDialog = new OpenFileDialog()
            {
                RestoreDirectory = true,
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer),
                Filter = this.import.Filter
            };

            _deviceSelectPage = deviceSelectPage;

            _prjDev = prjDev;
        }

        /// <summary>
        /// Only an OK result from the file dialog continues; cancelling leaves the panel untouched
        /// and shows no message.
        /// </summary>
        private void btnInportLabel_Click(object sender, EventArgs e)
        {
            if (this.openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string csvpath = this.openFileDialog.FileName;
                string sInfo = string.Empty;
                try
                {
                    // Device flags are tested in this order, so a device reporting more than one
                    // kind takes the first matching branch.
                    if (this._prjDev.IsCodeSysDevice)
                    {
                        CodeSysVarLabel codesysLabel = new CodeSysVarLabel();
                        ImportReturn iRtn;
                        // The CodeSys importer fills a single tree object passed by ref rather
                        // than a list.
                        iRtn = this.import.LoadlabelTree(csvpath, this._prjDev, ref codesysLabel);
                        if (iRtn != ImportReturn.Success)
                        {
                            sInfo = LanguageHelper.Ins.GetValueFromText("标签导入失败。");
                        }
                        else
                        {
                            // The count shown here is the value AddLabelsTemp returns, not a count
                            // taken from the tree.
                            int count = this._deviceSelectPage.AddLabelsTemp(codesysLabel, this._prjDev);

                            sInfo = LanguageHelper.Ins.GetValueFromText("成功导入") + string.Format("{0}", count) + LanguageHelper.Ins.GetValueFromText("个标签");
                        }
                    }
                    else if (this._prjDev.IsOmronEIP)
                    {
                        List<OmronEIPLabel> omronEIPLabels = new List<OmronEIPLabel>();

                        ImportReturn ir;
                        ir = import.LoadLabelList(csvpath, _prjDev, ref omronEIPLabels);
                        if (ir != ImportReturn.Success)
                        {
                            sInfo = LanguageHelper.Ins.GetValueFromText("标签导入失败。");
                        }
                        else
                        {
                            // Here the return value of AddLabelsTemp is ignored and the message
                            // uses the loaded list's length instead.
                            this._deviceSelectPage.AddLabelsTemp(omronEIPLabels, _prjDev);

                            sInfo = LanguageHelper.Ins.GetValueFromText("成功导入") + string.Format("{0}", omronEIPLabels.Count) + LanguageHelper.Ins.GetValueFromText("个标签");
                        }
                    }
                    else if (this._prjDev.IsXDPOU)
                    {
                        List<PouLabel> pouLabels = new List<PouLabel>();
                        ImportReturn iReturn = this.import.LoadLabelList(csvpath, this._prjDev, ref pouLabels);

                        if (iReturn != ImportReturn.Success)
                        {
                            sInfo = LanguageHelper.Ins.GetValueFromText("标签导入失败。");
                        }
                        else
                        {
                            _deviceSelectPage.AddLabelsTemp(pouLabels, this._prjDev);

                            // POU labels can nest, so only leaf labels are counted; see
                            // GetLabelCount.
                            int allCount = 0;
                            foreach (PouLabel lbl in pouLabels)
                            {
                                GetLabelCount(lbl, ref allCount);
                            }
                            sInfo = LanguageHelper.Ins.GetValueFromText("成功导入") + string.Format("{0}", allCount) + LanguageHelper.Ins.GetValueFromText("个标签");
                        }
                    }
                    else if (this._prjDev.IsSiemens)
                    {
                        List<DataVarLabel> dataVars = new List<DataVarLabel>();
                        ImportReturn iReturn = this.import.LoadLabelList(csvpath, this._prjDev, ref dataVars);

                        if (iReturn != ImportReturn.Success)
                        {
                            sInfo = LanguageHelper.Ins.GetValueFromText("标签导入失败。");
                        }
                        else
                        {
                            int dataCount = _deviceSelectPage.AddLabelsTemp(dataVars, this._prjDev);

                            sInfo = LanguageHelper.Ins.GetValueFromText("成功导入") + string.Format("{0}", dataCount) + LanguageHelper.Ins.GetValueFromText("个标签");
                        }
                    }
                    else
                    {
                        List<DataVarLabel> dataVars = new List<DataVarLabel>();

                        // Starts as a failure code so that, if the completion callback never
                        // assigns a result, the import is treated as failed.
                        ImportReturn importReturn = ImportReturn.dataVarCountIsZero;

                        // The load runs inside the waiting dialog and the callback copies its
                        // result into importReturn; dataVars is captured, so the list the importer
                        // fills by ref is read after the dialog closes.
                        using (WaitingFrmWithCancelFlag<ImportReturn> p = new WaitingFrmWithCancelFlag<ImportReturn>(
                            LanguageHelper.Ins.GetValueFromText("标签导入中"),
                            bgWorker => 
                                this.import.LoadLabelList(csvpath, this._prjDev, ref dataVars)
                            ,
                            dResult => importReturn = dResult))
                        {
                            // If the dialog does not return OK, nothing is added and sInfo stays
                            // empty.
                            if (p.ShowDialog() == DialogResult.OK)
                            {
                                // A load fails if it returned anything but Success or the dialog
                                // recorded an exception; only the exception is logged.
                                if (importReturn != ImportReturn.Success || (p.Exception != null))
                                {
                                    if (p.Exception != null)
                                    {
                                        LoggingService.Error(p.Exception.Message + p.Exception.StackTrace);
                                    }

                                    sInfo = LanguageHelper.Ins.GetValueFromText("标签导入失败。");
                                }
                                else
                                {
                                    int count = _deviceSelectPage.AddLabelsTemp(dataVars, this._prjDev);

                                    sInfo = LanguageHelper.Ins.GetValueFromText("成功导入") + string.Format("{0}", count) + LanguageHelper.Ins.GetValueFromText("个标签");
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from loading or adding labels lands here and is reported as a
                    // file-open failure.
                    System.Diagnostics.Debug.WriteLine(ex.ToString());
                    HMIService.Logging.Error("打开文件失败", ex);
                    sInfo = LanguageHelper.Ins.GetValueFromText("打开文件失败。");
                }

                // One message per import attempt, whichever branch ran.
                MessageBox.Show(sInfo);
            }
        }

        /// <summary>
        /// Adds to allCount the number of leaf labels under regLbls, recursing through SubLabels; a
        /// label with null or empty SubLabels counts as one. Example: a label with sublabels A
        /// (three children, none nested) and B (no children) adds 3 + 1 = 4, and the parent itself
        /// is not counted.
        /// </summary>
        private static void GetLabelCount(PouLabel regLbls, ref int allCount)
        {
            if (regLbls.SubLabels != null && regLbls.SubLabels.Count > 0)
            {
                foreach (PouLabel lbl in regLbls.SubLabels)
                {
                    LanelImportPanel.GetLabelCount(lbl, ref allCount);
                }
            }
            else
            {
                allCount++;
            }
        }

    }
}
