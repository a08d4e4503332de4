/*
 * Designer control for a multi-function key whose settings all live in one FunctionKeyUnit,
 * returned by both Property and GetDisplayPropertyUnit. The size constructor applies the static
 * Config, when set, for size, default pictures and resource types. Later resizes keep the unit at
 * least MinSize and rescale each set picture.
 */
using Hmi.Project.Control;
using Hmi.Project.Units.Comm;
using Hmi.UI;
using Hmi.Units.Component.FunctionDomain;
using Hmi.Units.ControlStyle;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Tool;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Hmi.Units.Component.FunctionKey
{
    /// <summary>
    /// 多功能键控件：按下和松开时各执行一串函数
    /// </summary>
    [ControlDefConfig("FunctionKeyControl", typeof(FunctionKeyControl), typeof(UnitDefCtrlConfig))]
    [Serializable]
    public class FunctionKeyControl : BaseSelectedControl
    {
        /// <summary>
        /// 配置对象
        /// </summary>
        public static UnitDefCtrlConfig Config = null;

        private FunctionKeyUnit unit = new FunctionKeyUnit();

        public override BaseProperty Property
        {
            get { return unit; }
            // The as cast stores null for any value that is not a FunctionKeyUnit.
            set { unit = value as FunctionKeyUnit; }
        }

        public FunctionKeyControl() : base() { }

        public FunctionKeyControl(Size size) : base(size)
        {
            if (Config != null)
            {
                // An empty requested size takes the configured default size instead.
                if (size.IsEmpty)
                    this.Size = Config.Size;
                // Only empty slots take the configured default pictures.
                for (int i = 0; i < Config.PicPaths.Count && i < unit.Keys.Length; i++)
                {
                    if (unit.Keys[i].IsEmpty)
                        unit.Keys[i] = Config.GetDefaultRes(i);
                }
                // A SupportTypes of zero falls back to image resources.
                SupportResType = Config.SupportTypes != 0 ? Config.SupportTypes : SupportResTypes.ImageRes;
            }
            // Copied whether or not Config is set, so the unit starts with the control's final
            // size.
            unit.Width = this.Size.Width;
            unit.Height = this.Size.Height;
        }

        public override BaseDisplayUnit GetDisplayPropertyUnit()
        {
            return unit;
        }

        public override BaseDefCtrlConfig GetConfig()
        {
            return Config;
        }

        public override void Draw(Graphics g)
        {
            // The key is rendered first, so whatever the base draws lies on top; the hdc overload
            // keeps the same order.
            HmiRenderHelper.Render(g, this);
            base.Draw(g);
        }

        public override void Draw(IntPtr hdc)
        {
            HmiRenderHelper.Render(hdc, this);
            base.Draw(hdc);
        }

        /// <summary>
        /// The dialog edits a deep copy; cancelling leaves the unit as it was and drops a new key.
        /// </summary>
        protected override bool ShowPropertyDialog(bool isOnCreat = false)
        {
            FunctionKeyUnit dlgObj = ObjectClone.DeepClone(unit);
            using (FunctionKeyForm frm = new FunctionKeyForm(dlgObj, new UpdatePropertyDel(DoUpdateProperty), isOnCreat))
            {
                if (frm.ShowDialog() != DialogResult.OK)
                    return false;
                // Reached only after OK: the edited copy is applied through UpdateProperty, then
                // the base dialog logic gives the result.
                UpdateProperty(frm.FunctionKeyObject);
            }
            return base.ShowPropertyDialog(isOnCreat);
        }

        protected override void OnSizeChanged(Size size)
        {
            // Clamped to MinSize: a drag to 20×10 with MinSize 30×30 stores 30×30 in the unit,
            // while the base still receives 20×10.
            unit.Width = Math.Max(size.Width, unit.MinSize.Width);
            unit.Height = Math.Max(size.Height, unit.MinSize.Height);
            foreach (var key in unit.Keys)
            {
                if (!key.IsEmpty)
                    ProjectControl.Instance.ProjectResourceControl.ResizeImage(key, new Size(unit.Width, unit.Height));
            }
            base.OnSizeChanged(size);
        }

        /// <summary>
        /// Brings the CSV import and export functions of a project from an older format into range
        /// (PrjHelper.VerifyImportAndExportCSV calls it by name).
        /// </summary>
        public void DealCSVFunc()
        {
            // Press and release lists are scanned together; entries other than CSV import and
            // export are left alone.
            foreach (var res in unit.PressStates.Concat(unit.ReleaseStates))
            {
                if (res is ImportCSVFunc import)
                    PartHelper.DealCSVFunc(import.DataContents);
                else if (res is ExportCSVFunc export)
                    PartHelper.DealCSVFunc(export.DataContents);
            }
        }
    }
}
