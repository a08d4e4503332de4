/*
 * A WinForms user control for editing the look of one resource image config: a preview thumbnail
 * beside fill and border color pickers. SetConfig stores the resource type and, when given a
 * non-null config, calls LoadConfig, which copies the layer colors into the pickers and enables or
 * shows them. Picking a color writes it straight into the config object, raises
 * SelectedStyleChanged and repaints the preview. Clicking the preview opens a style dialog whose
 * result replaces the config. Every paint redraws the thumbnail from the current config.
 */
using Hmi.Project.Units.Resource;
using OfficePickers.ColorPicker;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.UI.UI.UserControls
{
    /// <summary>
    /// 资源外观样式设置面板
    /// </summary>
    public class ResourceSetPanel : UserControl
    {
        /// <summary>
        /// 当前的配置信息
        /// </summary>
        public ResImageConfig Config
        {
            // Returns the object the picker handlers write into, so callers see color edits
            // without asking again; null until a non-null config arrives through SetConfig or the
            // dialog.
            get { return config; }
        }

        private ResImageConfig config = null;

        /// <summary>
        /// 仪器仪表的路径
        /// </summary>
        private string instruments = @"Resource\Pic\Instrument";

        /// <summary>
        /// 资源类型
        /// </summary>
        private string type = string.Empty;

        /// <summary>
        /// 资源样式发生变化事件
        /// </summary>
        public EventHandler SelectedStyleChanged;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ResourceSetPanel()
        {
            InitializeComponent();

            this.picReview.Click += PicReview_Click;
            this.picReview.Paint += PicReview_Paint;

            // Each picker handler copies its color into the matching layer's BeginColor, notifies
            // listeners, then refreshes the preview so it shows the new color.
            this.cmbColorFill.SelectedColorChanged += (sender, e) =>
            {
                this.config.FillLayer.BeginColor = this.cmbColorFill.Color;
                if (this.SelectedStyleChanged != null)
                    this.SelectedStyleChanged(sender, e);
                this.picReview.Refresh();
            };
            this.cmbColorGrid.SelectedColorChanged += (sender, e) =>
            {
                this.config.GridLayer.BeginColor = this.cmbColorGrid.Color;
                if (this.SelectedStyleChanged != null)
                    this.SelectedStyleChanged(sender, e);
                this.picReview.Refresh();
            };
        }

        /// <summary>
        /// 设置配置信息
        /// </summary>
        /// <param name="config">配置信息</param>
        /// <param name="type">资源类型</param>
        public void SetConfig(ResImageConfig config, string type)
        {
            this.type = type;
            // A null config leaves the previous config in place, but the type is still replaced,
            // so the next dialog opens with the new type.
            if (config != null)
            {
                this.config = config;
                LoadConfig();
            }
        }

        /// <summary>
        /// 加载配置配置信息
        /// </summary>
        private void LoadConfig()
        {
            if (this.config == null) return;

            // A fill layer counts as present when its LayerName is non-empty. If it is absent, the
            // fill controls are disabled but stay visible. A border layer counts as present when
            // it is non-null, and its controls are shown or hidden. When a layer is present, its
            // IsFillUsed is set to true.
            if (!string.IsNullOrEmpty(this.config.FillLayer.LayerName))
            {
                this.cmbColorFill.Color = this.config.FillLayer.BeginColor;
                this.config.FillLayer.IsFillUsed = true;
                this.lblFill.Enabled = true;
                this.cmbColorFill.Enabled = true;
            }
            else
            {
                this.lblFill.Enabled = false;
                this.cmbColorFill.Enabled = false;
            }
            if (this.config.GridLayer != null)
            {
                this.cmbColorGrid.Color = this.config.GridLayer.BeginColor;
                this.config.GridLayer.IsFillUsed = true;
                this.lblGrid.Visible = true;
                this.cmbColorGrid.Visible = true;
            }
            else
            {
                this.lblGrid.Visible = false;
                this.cmbColorGrid.Visible = false;
            }
            this.picReview.Refresh();
        }

        /// <summary>
        /// 缩略图点击事件处理
        /// </summary>
        private void PicReview_Click(object sender, EventArgs e)
        {
            // On OK the dialog's Config replaces the field, the pickers are reloaded and listeners
            // are notified; on cancel nothing changes.
            using (Forms.General.ResourceForm.TableStyleForm tableStyleForm = new Forms.General.ResourceForm.TableStyleForm(this.config, this.type, instruments))
            {
                if (tableStyleForm.ShowDialog() == DialogResult.OK)
                {
                    this.config = tableStyleForm.Config;
                    LoadConfig();
                    if (this.SelectedStyleChanged != null)
                        this.SelectedStyleChanged(sender, e);
                }
            }
        }

        /// <summary>
        /// 缩略图重绘事件处理
        /// </summary>
        private void PicReview_Paint(object sender, PaintEventArgs e)
        {
            // The gray border is drawn on every paint; the image is drawn only when a project is
            // loaded and a config exists.
            ControlPaint.DrawBorder(e.Graphics, this.picReview.ClientRectangle, Color.Gray, ButtonBorderStyle.Solid);
            if (UIHelper.Ins.Project != null && this.config != null)
            {
                // The image is requested 30 px narrower and 10 px shorter than the box, then
                // centred. Example: a 125x60 box gives a 95x50 request; a 95x50 result is drawn at
                // x=(125-95)/2=15, y=(60-50)/2=5.
                Size size = new Size(this.picReview.Width - 30, this.picReview.Height - 10);
                Image image = Project.Control.ProjectControl.Instance.ProjectResourceControl.GetImage(this.config.Path, size, this.config, true);
                if (image != null)
                {
                    int x = (this.picReview.Width - image.Width) / 2;
                    int y = (this.picReview.Height - image.Height) / 2;

                    e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    e.Graphics.DrawImage(image, x, y, image.Width, image.Height);
                }
            }
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The layout is a 4-column, 2-row table. The label column is 59 px, the preview column is
        /// 131 px and spans both rows, the text column takes the remaining width, and the picker
        /// column is 131 px. The fill picker starts disabled, and the border label and picker start
        /// hidden until LoadConfig runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblStyle = new System.Windows.Forms.Label();
            this.picReview = new System.Windows.Forms.PictureBox();
            this.cmbColorGrid = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.lblGrid = new System.Windows.Forms.Label();
            this.lblFill = new System.Windows.Forms.Label();
            this.cmbColorFill = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picReview)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 59F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 131F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 131F));
            this.tableLayoutPanel1.Controls.Add(this.lblStyle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.picReview, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.cmbColorGrid, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblGrid, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblFill, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.cmbColorFill, 3, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(380, 60);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblStyle
            // 
            this.lblStyle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblStyle.AutoSize = true;
            this.lblStyle.Location = new System.Drawing.Point(3, 6);
            this.lblStyle.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblStyle.Name = "lblStyle";
            this.lblStyle.Size = new System.Drawing.Size(56, 17);
            this.lblStyle.TabIndex = 0;
            this.lblStyle.Text = "外观样式";
            // 
            // picReview
            // 
            this.picReview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picReview.Location = new System.Drawing.Point(62, 0);
            this.picReview.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.picReview.Name = "picReview";
            this.tableLayoutPanel1.SetRowSpan(this.picReview, 2);
            this.picReview.Size = new System.Drawing.Size(125, 60);
            this.picReview.TabIndex = 6;
            this.picReview.TabStop = false;
            // 
            // cmbColorGrid
            // 
            this.cmbColorGrid.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cmbColorGrid.BackColor = System.Drawing.Color.White;
            this.cmbColorGrid.Color = System.Drawing.Color.White;
            this.cmbColorGrid.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbColorGrid.DropDownHeight = 1;
            this.cmbColorGrid.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbColorGrid.DropDownWidth = 1;
            this.cmbColorGrid.FormattingEnabled = true;
            this.cmbColorGrid.IntegralHeight = false;
            this.cmbColorGrid.ItemHeight = 16;
            this.cmbColorGrid.Items.AddRange(new object[] {
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color"});
            this.cmbColorGrid.Location = new System.Drawing.Point(252, 34);
            this.cmbColorGrid.Name = "cmbColorGrid";
            this.cmbColorGrid.Size = new System.Drawing.Size(125, 22);
            this.cmbColorGrid.TabIndex = 4;
            this.cmbColorGrid.Visible = false;
            // 
            // lblGrid
            // 
            this.lblGrid.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblGrid.AutoSize = true;
            this.lblGrid.Location = new System.Drawing.Point(193, 36);
            this.lblGrid.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblGrid.Name = "lblGrid";
            this.lblGrid.Size = new System.Drawing.Size(56, 17);
            this.lblGrid.TabIndex = 2;
            this.lblGrid.Text = "边框颜色";
            this.lblGrid.Visible = false;
            // 
            // lblFill
            // 
            this.lblFill.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblFill.AutoSize = true;
            this.lblFill.Enabled = false;
            this.lblFill.Location = new System.Drawing.Point(193, 6);
            this.lblFill.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblFill.Name = "lblFill";
            this.lblFill.Size = new System.Drawing.Size(56, 17);
            this.lblFill.TabIndex = 1;
            this.lblFill.Text = "填充颜色";
            // 
            // cmbColorFill
            // 
            this.cmbColorFill.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cmbColorFill.BackColor = System.Drawing.Color.White;
            this.cmbColorFill.Color = System.Drawing.Color.White;
            this.cmbColorFill.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbColorFill.DropDownHeight = 1;
            this.cmbColorFill.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbColorFill.DropDownWidth = 1;
            this.cmbColorFill.Enabled = false;
            this.cmbColorFill.FormattingEnabled = true;
            this.cmbColorFill.IntegralHeight = false;
            this.cmbColorFill.ItemHeight = 16;
            this.cmbColorFill.Items.AddRange(new object[] {
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color"});
            this.cmbColorFill.Location = new System.Drawing.Point(252, 4);
            this.cmbColorFill.Name = "cmbColorFill";
            this.cmbColorFill.Size = new System.Drawing.Size(125, 22);
            this.cmbColorFill.TabIndex = 3;
            // 
            // ResourceSetPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "ResourceSetPanel";
            this.Size = new System.Drawing.Size(380, 60);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picReview)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

        private System.Windows.Forms.Label lblStyle;

        private System.Windows.Forms.Label lblFill;
        private System.Windows.Forms.Label lblGrid;

        private OfficePickers.ColorPicker.ComboBoxColorPicker cmbColorFill;

        private OfficePickers.ColorPicker.ComboBoxColorPicker cmbColorGrid;
        private System.Windows.Forms.PictureBox picReview;
    }
}
