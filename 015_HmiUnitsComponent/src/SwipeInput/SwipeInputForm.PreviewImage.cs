/*
 * Builds the preview images for a swipe-input editor form and passes them to its preview control.
 * ProcessImg reads the resource references in picKey in order. Each config is cloned and adjusted
 * from the form's direction, size and color controls, with index 0 as the slide and index 1 as the
 * rail. Color pickers are shown or hidden depending on which layers each config has. When the
 * rail's second color changes, the handler pushes that color to the preview and rebuilds
 * everything through ProcessImg. SetCtrl stores the control reference, and Dispose releases the
 * designer components.
 */
using Hmi.UI.UI.UserControls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.Project.Units.Resource;
using Hmi.UI;
using Hmi.UI.Forms;
using Newtonsoft.Json;
using ResIdRef = Hmi.Project.Units.Resource.ResIdRef;

namespace Hmi.Units.Component.SwipeInput
{
    /// <summary>
    /// Class SwipeInputForm.
    /// Implements the <see cref="Hmi.UI.Forms.HMIBaseForm" />
    /// </summary>
    /// <seealso cref="Hmi.UI.Forms.HMIBaseForm" />
    public partial class SwipeInputForm : HMIBaseForm
    {
        /// <summary>
        /// Processes the image.
        /// </summary>
        public void ProcessImg()
        {
            // Both lists are emptied first so that a rebuild never keeps entries from an earlier
            // call; each item's index is taken from resImgCfgs.Count when it is added.
            this.previewImg.Clear();
            this.resImgCfgs.Clear();

            for (int i = 0; i < this.picKey.Length; i++)
            {
                ResIdRef id = this.picKey[i];
                // A null reference ends the method at once, so SetImg and Refresh are skipped even
                // though both lists have already been cleared.
                if (id == null)
                    return;
                if (id.IsEmpty)
                {
                    // An empty reference still gets a slot with a null config and a null image,
                    // but nothing goes into previewImg, so the two lists can differ in length.
                    this.resImgCfgs.Add(new ResImgCfgItem(this.resImgCfgs.Count, id, null, null));
                    LoggingService.Info("swipeInputForm processImg picKey[" + i.ToString() + "] is empty");
                    continue;
                }
                ResImageConfig imgCfg = ProjectControl.Instance.ProjectResourceControl.GetResImageConfig(id);
                // When no config is found, nothing is added to either list, so every later item
                // takes a lower index in resImgCfgs.
                if (imgCfg == null)
                {
                    LoggingService.Info("swipeInputForm processImg ProjectControl.Instance.ProjectResourceControl.GetResImageConfig(id)==null");
                    continue;
                }
                // All the following edits to rotation, size and layer colors are made on the
                // object returned by Clone, not on imgCfg.
                ResImageConfig cfg = ResImageConfig.Clone(imgCfg);
                // Direction indexes 0 and 1 rotate the image by 90 degrees; any other index,
                // including -1 when nothing is selected, uses 0.
                if (this.cmbDir.SelectedIndex == 0 || this.cmbDir.SelectedIndex == 1)
                {
                    cfg.RotateAngle = 90;

                }
                else
                {
                    cfg.RotateAngle = 0;
                }
                // The slide size comes from the numeric inputs, and the cast truncates, so a width
                // of 40.7 becomes 40.
                if (i == 0)
                {
                    cfg.Size.Width = (int)this.nudSlideWidth.Value;
                    cfg.Size.Height = (int)this.nudSlideHeight.Value;
                    ResImageFillLayer fileLayer = cfg.FillLayer;
                    // The pickers are shown only when the layer exists; the picker color is then
                    // copied into the layer whenever the two differ.
                    if (fileLayer == null)
                    {
                        this.cbcpSlideBackColor.Visible = false;
                        this.labSlideBackColor.Visible = false;
                    }
                    else
                    {
                        this.cbcpSlideBackColor.Visible = true;
                        this.labSlideBackColor.Visible = true;
                    }
                    if (fileLayer != null && fileLayer.BeginColor != this.cbcpSlideBackColor.Color)
                        fileLayer.BeginColor = this.cbcpSlideBackColor.Color;

                    ResImageLayer gridLayer = cfg.GridLayer;
                    if (gridLayer == null)
                    {
                        this.cbcpSlideBorderColor.Visible = false;
                        this.labSlideBorderColor.Visible = false;

                    }
                    else
                    {
                        this.cbcpSlideBorderColor.Visible = true;
                        this.labSlideBorderColor.Visible = true;
                    }
                    if (gridLayer != null && gridLayer.BeginColor != this.cbcpSlideBorderColor.Color)
                        gridLayer.BeginColor = this.cbcpSlideBorderColor.Color;
                }
                else if (i == 1)
                {
                    cfg.Size.Width = (int)this.nudSlideRailWidth.Value;
                    cfg.Size.Height = (int)this.nudSlideRailHeight.Value;
                    // The rail's second color reaches the preview only when the config path is
                    // non-empty and the file exists on disk.
                    if (!String.IsNullOrEmpty(cfg.Path) && File.Exists(cfg.Path))
                    {
                        this.SwipInputPreview.SlideRailBackColor2 = ConvertHelper.ColorToInt(this.cbcpSlideRailBackColor2.Color);
                    }
                    ResImageFillLayer fileLayer = cfg.FillLayer;
                    if (fileLayer == null)
                    {
                        this.cbcpSlideRailBackColor.Visible = false;
                        this.labSlideRailBackColor.Visible = false;
                        this.cbcpSlideRailBackColor2.Visible = false;
                        this.labSlideRailBackColor2.Visible = false;
                    }
                    else
                    {
                        this.cbcpSlideRailBackColor.Visible = true;
                        this.labSlideRailBackColor.Visible = true;
                        this.cbcpSlideRailBackColor2.Visible = true;
                        this.labSlideRailBackColor2.Visible = true;
                    }
                    if (fileLayer != null && fileLayer.BeginColor != this.cbcpSlideRailBackColor.Color)
                        fileLayer.BeginColor = this.cbcpSlideRailBackColor.Color;

                    ResImageLayer gridLayer = cfg.GridLayer;
                    if (gridLayer == null)
                    {
                        this.cbcpSlideRailBorderColor.Visible = false;
                        this.labSlideRailBorderColor.Visible = false;
                    }
                    else
                    {
                        this.cbcpSlideRailBorderColor.Visible = true;
                        this.labSlideRailBorderColor.Visible = true;
                    }
                    if (gridLayer != null && gridLayer.BeginColor != this.cbcpSlideRailBorderColor.Color)
                        gridLayer.BeginColor = this.cbcpSlideRailBorderColor.Color;
                }
                // Every item, including any past index 1 that keeps its original size and colors,
                // has its fill turned on with FillStyle 0.
                if (cfg.FillLayer != null)
                {
                    cfg.FillLayer.IsFillUsed = true;
                    cfg.FillLayer.FillStyle = 0;
                }
                if (cfg.GridLayer != null)
                {
                    cfg.GridLayer.IsFillUsed = true;
                    cfg.GridLayer.FillStyle = 0;
                }
                // A null image is logged but still stored in both lists.
                Image image = ProjectControl.Instance.ProjectResourceControl.GetImage(id, cfg.Size, cfg);
                if (image == null)
                    LoggingService.Info("swipeInputForm processImg img==null");
                this.resImgCfgs.Add(new ResImgCfgItem(this.resImgCfgs.Count, id, cfg, image));
                this.previewImg.Add(image);
            }
            // The preview receives the config list with its images, not previewImg.
            this.SwipInputPreview.SetImg(this.resImgCfgs);
            SwipInputPreview.Refresh();


        }

        /// <summary>
        /// Sets the control.
        /// </summary>
        /// <param name="ctrl">The control.</param>
        public void SetCtrl(SwipeInputControl ctrl)
        {
            this.ctrl = ctrl;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose, not from a finalizer
            // call with disposing false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Handles the SelectedColorChanged event of the cbcpSlideRailBackColor2 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void cbcpSlideRailBackColor2_SelectedColorChanged(object sender, EventArgs e)
        {
            // The picker is visible only after ProcessImg found a fill layer on the rail config,
            // so changes made while it is hidden are ignored.
            if (cbcpSlideRailBackColor2.Visible)
            {
                this.SwipInputPreview.SlideRailBackColor2 = ConvertHelper.ColorToInt(this.cbcpSlideRailBackColor2.Color);
                ProcessImg();
                SwipInputPreview.Refresh();
            }
        }
    }
}
