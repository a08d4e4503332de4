/*
 * A settings panel that imports Mitsubishi FX3U tag labels from a tab-delimited CSV export into
 * the owning device page. Clicking the import button opens a file dialog. The chosen file is read
 * with CsvHelper and handed to MItsubishiImportHelper.InportGX2Label with the FX3UMap mapping,
 * which fills a label list. That list is then passed to the parent page's AddLabels. Failures are
 * logged and reported with a localized message box.
 */
using Hmi.BaseTool;
using Hmi.Project;
using Hmi.Project.Var;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CsvHelper;
using CsvHelper.Configuration;

namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Mitsubishi
{
    public class Mitsubishi_FX3USetPanel : UserControl
    {
        /// <summary>
        /// Supplied by the constructor and used both as an argument to the import helper and as the
        /// receiver of the finished label list.
        /// </summary>
        DeviceSelectPage parentPage;
        private OpenFileDialog openFileDialog;
        private Button btnInportLabel;
        private TableLayoutPanel tableLayoutPanel1;
        private IContainer components = null;

        public Mitsubishi_FX3USetPanel(DeviceSelectPage parentpage)
        {
            this.InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
            // RestoreDirectory puts the process working directory back after the dialog closes,
            // and the filter limits the choice to .csv files.
            this.openFileDialog = new OpenFileDialog
            {
                RestoreDirectory = true,
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer),
                Filter = "csv files (*.csv)|*.csv",
            };
            this.parentPage = parentpage;
        }

        private void btnInportLabel_Click(object sender, EventArgs e)
        {
            if (this.openFileDialog.ShowDialog() == DialogResult.OK)
            {
                List<DataVarLabel> ds = new List<DataVarLabel>();
                string fileName = openFileDialog.FileName;
                // The outer try only catches failures from constructing the StreamReader or the
                // CsvReader, such as a missing or locked file; import errors are caught by the
                // inner try instead.
                try
                {
                    using (var reader = new System.IO.StreamReader(fileName))
                    {
                        // Fields are split on tabs rather than commas, malformed quoting is not
                        // reported because BadDataFound is null, and blank lines are kept as
                        // records rather than skipped.
                        var config = new CsvHelper.Configuration.CsvConfiguration(CultureInfo.InvariantCulture)
                        {
                            Delimiter = "\t",
                            BadDataFound = null,
                            IgnoreBlankLines = false
                        };

                        using (var csvReader = new CsvReader(reader, config))
                        {
                            try
                            {
                                InportConfigData datas = new InportConfigData()
                                {
                                    CSVModelName = "3U",
                                    ProtocolName = "Mitsubishi_FX3U"
                                };
                                // If the helper throws, AddLabels is never reached, so the page
                                // receives no labels from this import.
                                MItsubishiImportHelper.InportGX2Label<FX3UMap>(ds, parentPage, csvReader, datas);
                                this.parentPage.AddLabels(ds);

                                // The success message reports ds.Count, which is the number of
                                // labels the helper placed in the list.
                                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("成功导入") + string.Format("{0}", ds.Count) + LanguageHelper.Ins.GetValueFromText("个标签"));
                            }
                            catch (Exception ex)
                            {
                                Debug.WriteLine(ex.ToString());
                                Hmi.BaseTool.HMIService.Logging.Info("标签导入失败"+ex.ToString());
                                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("标签导入失败。"));
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Debug.WriteLine(ex.ToString());
                    Hmi.BaseTool.HMIService.Logging.Info("打开文件失败" + ex.ToString());
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("打开文件失败。"));
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The button sits in the fixed 92-pixel first column of a one-row table, and the second
        /// column takes the remaining width.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnInportLabel = new Button();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnInportLabel
            // 
            this.btnInportLabel.Dock = DockStyle.Fill;
            this.btnInportLabel.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnInportLabel.ForeColor = Color.FromArgb(66, 66, 66);
            this.btnInportLabel.Location = new Point(3, 4);
            this.btnInportLabel.Margin = new Padding(3, 4, 3, 4);
            this.btnInportLabel.Name = "btnInportLabel";
            this.btnInportLabel.Size = new Size(86, 25);
            this.btnInportLabel.TabIndex = 16;
            this.btnInportLabel.Text = "导入标签";
            this.btnInportLabel.UseVisualStyleBackColor = true;
            this.btnInportLabel.Click += new EventHandler(this.btnInportLabel_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 92F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.btnInportLabel, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(246, 33);
            this.tableLayoutPanel1.TabIndex = 17;
            // 
            // Mitsubishi_FX3USetPanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Mitsubishi_FX3USetPanel";
            this.Size = new Size(246, 33);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
