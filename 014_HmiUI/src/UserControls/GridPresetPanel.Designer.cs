using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.UI.UserControls
{
    partial class GridPresetPanel
    {
        private IContainer components = null;

        private TableLayoutPanel tlpBase;
        private Button btnBorderOuter;
        private Button btnBorderHorizontal;
        private Button btnBorderInner;
        private Button btnBorderNone;
        private Button btnBorderVertical;
        private ImageList imgList;
        private Button btnBorderAll;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GridPresetPanel));
            tlpBase = new TableLayoutPanel();
            btnBorderVertical = new Button();
            btnBorderHorizontal = new Button();
            btnBorderInner = new Button();
            btnBorderNone = new Button();
            btnBorderOuter = new Button();
            imgList = new ImageList(components);
            btnBorderAll = new Button();
            tlpBase.SuspendLayout();
            SuspendLayout();
            // 
            // tlpBase
            // 
            tlpBase.ColumnCount = 6;
            tlpBase.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 32F));
            tlpBase.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 32F));
            tlpBase.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 32F));
            tlpBase.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 32F));
            tlpBase.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 32F));
            tlpBase.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpBase.Controls.Add(btnBorderVertical, 5, 0);
            tlpBase.Controls.Add(btnBorderHorizontal, 0, 0);
            tlpBase.Controls.Add(btnBorderInner, 0, 0);
            tlpBase.Controls.Add(btnBorderAll, 0, 0);
            tlpBase.Controls.Add(btnBorderNone, 0, 0);
            tlpBase.Controls.Add(btnBorderOuter, 0, 0);
            tlpBase.Dock = DockStyle.Fill;
            tlpBase.Location = new Point(0, 0);
            tlpBase.Name = "tlpBase";
            tlpBase.RowCount = 1;
            tlpBase.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpBase.Size = new Size(192, 32);
            tlpBase.TabIndex = 0;
            // 
            // btnBorderVertical
            // 
            btnBorderVertical.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            btnBorderVertical.BackColor = SystemColors.Window;
            btnBorderVertical.FlatAppearance.BorderColor = Color.LightGray;
            btnBorderVertical.FlatAppearance.BorderSize = 0;
            btnBorderVertical.FlatAppearance.MouseDownBackColor = SystemColors.Highlight;
            btnBorderVertical.FlatAppearance.MouseOverBackColor = SystemColors.HotTrack;
            btnBorderVertical.FlatStyle = FlatStyle.Flat;
            btnBorderVertical.Location = new Point(163, 3);
            btnBorderVertical.Name = "btnBorderVertical";
            btnBorderVertical.Size = new Size(26, 26);
            btnBorderVertical.TabIndex = 7;
            btnBorderVertical.UseVisualStyleBackColor = true;
            // 
            // btnBorderHorizontal
            // 
            btnBorderHorizontal.BackColor = SystemColors.Window;
            btnBorderHorizontal.Dock = DockStyle.Fill;
            btnBorderHorizontal.FlatAppearance.BorderColor = Color.LightGray;
            btnBorderHorizontal.FlatAppearance.BorderSize = 0;
            btnBorderHorizontal.FlatAppearance.MouseDownBackColor = SystemColors.Highlight;
            btnBorderHorizontal.FlatAppearance.MouseOverBackColor = SystemColors.HotTrack;
            btnBorderHorizontal.FlatStyle = FlatStyle.Flat;
            btnBorderHorizontal.Location = new Point(131, 3);
            btnBorderHorizontal.Name = "btnBorderHorizontal";
            btnBorderHorizontal.Size = new Size(26, 26);
            btnBorderHorizontal.TabIndex = 6;
            btnBorderHorizontal.UseVisualStyleBackColor = true;
            // 
            // btnBorderInner
            // 
            btnBorderInner.BackColor = SystemColors.Window;
            btnBorderInner.Dock = DockStyle.Fill;
            btnBorderInner.FlatAppearance.BorderColor = Color.LightGray;
            btnBorderInner.FlatAppearance.BorderSize = 0;
            btnBorderInner.FlatAppearance.MouseDownBackColor = SystemColors.Highlight;
            btnBorderInner.FlatAppearance.MouseOverBackColor = SystemColors.HotTrack;
            btnBorderInner.FlatStyle = FlatStyle.Flat;
            btnBorderInner.Location = new Point(99, 3);
            btnBorderInner.Name = "btnBorderInner";
            btnBorderInner.Size = new Size(26, 26);
            btnBorderInner.TabIndex = 5;
            btnBorderInner.UseVisualStyleBackColor = true;
            // 
            // btnBorderNone
            // 
            btnBorderNone.BackColor = SystemColors.Window;
            btnBorderNone.Dock = DockStyle.Fill;
            btnBorderNone.FlatAppearance.BorderColor = Color.LightGray;
            btnBorderNone.FlatAppearance.BorderSize = 0;
            btnBorderNone.FlatAppearance.MouseDownBackColor = SystemColors.Highlight;
            btnBorderNone.FlatAppearance.MouseOverBackColor = SystemColors.HotTrack;
            btnBorderNone.FlatStyle = FlatStyle.Flat;
            btnBorderNone.Location = new Point(35, 3);
            btnBorderNone.Name = "btnBorderNone";
            btnBorderNone.Size = new Size(26, 26);
            btnBorderNone.TabIndex = 2;
            btnBorderNone.UseVisualStyleBackColor = false;
            // 
            // btnBorderOuter
            // 
            btnBorderOuter.BackColor = SystemColors.Window;
            btnBorderOuter.Dock = DockStyle.Fill;
            btnBorderOuter.FlatAppearance.BorderColor = Color.LightGray;
            btnBorderOuter.FlatAppearance.BorderSize = 0;
            btnBorderOuter.FlatAppearance.MouseDownBackColor = SystemColors.Highlight;
            btnBorderOuter.FlatAppearance.MouseOverBackColor = SystemColors.HotTrack;
            btnBorderOuter.FlatStyle = FlatStyle.Flat;
            btnBorderOuter.Location = new Point(67, 3);
            btnBorderOuter.Name = "btnBorderOuter";
            btnBorderOuter.Size = new Size(26, 26);
            btnBorderOuter.TabIndex = 0;
            btnBorderOuter.UseVisualStyleBackColor = true;
            // 
            // imgList
            // 
            imgList.ImageStream = (ImageListStreamer)resources.GetObject("imgList.ImageStream");
            imgList.TransparentColor = Color.Transparent;
            imgList.Images.SetKeyName(0, "边框预置1.png");
            imgList.Images.SetKeyName(1, "边框预置2.png");
            imgList.Images.SetKeyName(2, "边框预置3.png");
            imgList.Images.SetKeyName(3, "边框预置4.png");
            imgList.Images.SetKeyName(4, "边框预置5.png");
            imgList.Images.SetKeyName(5, "边框预置6.png");
            // 
            // btnBorderAll
            // 
            btnBorderAll.BackColor = SystemColors.Window;
            btnBorderAll.Dock = DockStyle.Fill;
            btnBorderAll.FlatAppearance.BorderColor = Color.LightGray;
            btnBorderAll.FlatAppearance.BorderSize = 0;
            btnBorderAll.FlatAppearance.MouseDownBackColor = SystemColors.Highlight;
            btnBorderAll.FlatAppearance.MouseOverBackColor = SystemColors.HotTrack;
            btnBorderAll.FlatStyle = FlatStyle.Flat;
            btnBorderAll.Location = new Point(3, 3);
            btnBorderAll.Name = "btnBorderAll";
            btnBorderAll.Size = new Size(26, 26);
            btnBorderAll.TabIndex = 3;
            btnBorderAll.UseVisualStyleBackColor = false;
            // 
            // GridPresetPanel
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tlpBase);
            Name = "GridPresetPanel";
            Size = new Size(192, 32);
            tlpBase.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
