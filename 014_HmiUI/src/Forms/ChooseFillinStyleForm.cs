/*
 * Lets the user pick one of twelve fill patterns, shown as 150-pixel thumbnails in a list view,
 * starting from a given pattern index. The constructor stores the starting index. The Load handler
 * builds the images and list items, selects that index and paints selected items in highlight
 * colours, and the selection handler repeats that painting on every change. Pressing OK goes
 * through HMIBaseForm.BtnOk_Click into OnOk, which stores the focused item's index so that
 * GetHatchStyle returns it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Hmi.BaseTool;

namespace Hmi.UI.Forms
{
    /// <summary>
    /// 选择填料样式界面
    /// </summary>
    public class ChooseFillinStyleForm : HMIBaseForm
    {

        /// <summary>
        /// 填充方式(从0开始)
        /// </summary>
        int hatchStyle;
        ListView mylistView;
        ImageList imageList;

        #region Esign
        TableLayoutPanel tableLayoutPanel3;
        CheckBox chkbxUseStyle;
        /// <summary>
        /// 阴影填充使用选项  
        /// </summary>
        public int GetHatchStyle {
            // Returns the constructor's value until OnOk replaces it with the chosen item's index.
            get
            {
                return this.hatchStyle;
            }
        }
        #endregion
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="usstyle">是否使用样式</param>
        /// <param name="hatchStyle">填充方式</param>
        public ChooseFillinStyleForm(bool usstyle, int hatchStyle = 0)
        {
            // Only items 0 to 11 are built in InitImages, and Items[hatchStyle] is indexed there,
            // so larger values are capped at the last item.
            if (hatchStyle > 11)
                hatchStyle = 11;
            this.hatchStyle = hatchStyle;
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
            // The list is built on Load rather than here, so the work happens once the form is
            // about to be shown.
            this.Load += Form_load;
        }

        /// <summary>
        /// 初始化界面.
        /// </summary>
        /// <param name="sender">窗体</param>
        /// <param name="e">EVENT事件数据</param>
        public void Form_load(object sender, EventArgs e)
        {
            InitImages();
            this.Refresh();
        }

        /// <summary>
        /// 加载控件.
        /// </summary>
        private void InitImages()
        {
            int hight = 150;
            int width = hight;
            // Set before any image is added, because the ImageList stores every added image at
            // this size.
            imageList.ImageSize = new Size(hight, width);
            for (int i = 0; i < 12; i++)
            {
                Image _temp = new Bitmap(hight, width);
                using (Graphics g = Graphics.FromImage(_temp))
                {
                    // Thumbnail i uses the resource whose name ends in i+1, so item texts 1 to 12
                    // match image indices 0 to 11.
                    Image img = Hmi.BaseTool.HMIService.Resource?.GetUserPic("填充"+(i+1).ToString()+".png", 0, 0);
                    // The resource image is scaled to fill the whole 150 by 150 bitmap.
                    g.DrawImage(img, new Rectangle(0, 0, hight, width));
                }
                imageList.Images.Add(_temp);
                ListViewItem res;
                res = new ListViewItem();
                // Images are appended in loop order, so ImageIndex equals the item's position in
                // the list; OnOk relies on this.
                res.ImageIndex = i;
                res.Text = (i + 1).ToString();
                this.mylistView.Items.Add(res);
            }
            // Focus is set as well as selection because OnOk reads FocusedItem, so pressing OK
            // without clicking an item returns the starting index.
            mylistView.FocusedItem = mylistView.Items[hatchStyle];
            mylistView.Items[hatchStyle].Selected = true;

            // Same colouring as the selection handler, applied once here for the initial
            // selection.
            foreach (ListViewItem item in this.mylistView.Items)
            {
                item.BackColor = SystemColors.Window;
                item.ForeColor = Color.Black;
            }
            foreach (ListViewItem item in this.mylistView.SelectedItems)
            {
                item.BackColor = SystemColors.MenuHighlight;
                item.ForeColor = Color.White;
            }
        }

        /// <summary>
        /// Ok事件处理
        /// </summary>
        protected override void OnOk() {

            // Runs inside HMIBaseForm.BtnOk_Click, so the DialogResult assignment below is held
            // back and applied when that handler finishes.
            this.hatchStyle = mylistView.FocusedItem.ImageIndex;
            this.DialogResult = DialogResult.OK;
           
        }

        /// <summary>
        /// Resets every item to normal colours and then highlights the selected ones, so only the
        /// current selection stands out.
        /// </summary>
        private void mylistView_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (ListViewItem item in this.mylistView.Items)
            {
                item.BackColor = SystemColors.Window;
                item.ForeColor = Color.Black;
            }
            foreach (ListViewItem item in this.mylistView.SelectedItems)
            {
                item.BackColor = SystemColors.MenuHighlight;
                item.ForeColor = Color.White;
            }
        }

        private void chkbxUseStyle_CheckedChanged(object sender, EventArgs e)
        {

        }
        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mylistView = new System.Windows.Forms.ListView();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.chkbxUseStyle = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // mylistView
            // 
            this.mylistView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mylistView.HideSelection = false;
            this.mylistView.LargeImageList = this.imageList;
            this.mylistView.Location = new System.Drawing.Point(3, 29);
            this.mylistView.Name = "mylistView";
            this.mylistView.Size = new System.Drawing.Size(431, 378);
            this.mylistView.TabIndex = 4;
            this.mylistView.UseCompatibleStateImageBehavior = false;
            this.mylistView.SelectedIndexChanged += new System.EventHandler(this.mylistView_SelectedIndexChanged);
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.mylistView, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.chkbxUseStyle, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(437, 410);
            this.tableLayoutPanel3.TabIndex = 5;
            // 
            // chkbxUseStyle
            // 
            this.chkbxUseStyle.AutoSize = true;
            this.chkbxUseStyle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkbxUseStyle.Location = new System.Drawing.Point(3, 3);
            this.chkbxUseStyle.Name = "chkbxUseStyle";
            this.chkbxUseStyle.Size = new System.Drawing.Size(431, 20);
            this.chkbxUseStyle.TabIndex = 5;
            this.chkbxUseStyle.Text = "填充阴影";
            this.chkbxUseStyle.UseVisualStyleBackColor = true;
            this.chkbxUseStyle.Visible = false;
            this.chkbxUseStyle.CheckedChanged += new System.EventHandler(this.chkbxUseStyle_CheckedChanged);
            // 
            // ChooseFillinStyleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(437, 450);
            this.Controls.Add(this.tableLayoutPanel3);
            this.Name = "ChooseFillinStyleForm";
            this.Text = "样式选择";
            this.Controls.SetChildIndex(this.tableLayoutPanel3, 0);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
