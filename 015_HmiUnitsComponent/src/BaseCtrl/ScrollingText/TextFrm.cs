/*
 * Opens the edit dialog for one text entry of a scrolling-text control. The constructor finds or
 * creates the ScrollingTextUnit that the entry belongs to, then ties the entry to an item of that
 * unit. An unbound entry gets a new item at the given index, registered as a unit instance; a
 * bound entry has its item's data cloned into the unit's MyTextItem. OnOk either pushes the item
 * through SetUnionFont or falls back to the base behaviour, and records any tooltip caption as a
 * hint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Hmi.Project;
using Hmi.UI.Forms;
using Hmi.Project.Units.Style;
using Hmi.Units.Component.ScrollingText;


namespace Hmi.Units.Component.BaseCtrl.ScrollingText
{
    public partial class TextFrm : HMIBaseForm
    {
        public ScrollingTextUnit.TextItem BaseTextItem { get; set; }

        public TextFrm(int index,ScrollingTextUnit.BaseTextItem baseTextItem, StringStyle css, BorderStyles border, string ctrlName = "", int winno = 1)
        {
            InitializeComponent();

            // The window number starts from the project's current window whatever was passed, and
            // only a bound control with a nonzero WinNo replaces it.
            winno = DataManager.GetInstance().GetProjectData().CurrWinNum;
            // An empty name takes the bound control's name, or ScrollText when the entry has no
            // bound control.
            if (ctrlName == "")
            {
                if (baseTextItem.ObjectCtrl != null)
                {
                    ctrlName = baseTextItem.ObjectCtrl.CtrlName;
                    if (baseTextItem.ObjectCtrl.WinNo != 0)
                        winno = baseTextItem.ObjectCtrl.WinNo;
                }
                else
                {
                    ctrlName = "ScrollText";
                }
            }
            ScrollingTextUnit item = GetCtrlParam(ctrlName, winno) as ScrollingTextUnit;
            base.BaseStyleCtrl = item;
            // With no stored control of that name in that window, a new unit is built with every
            // tag code scheme in use and the given style, handed to SetNewCtrl, and BaseStyleCtrl
            // is cleared again.
            if (item == null)
            {
                item = new ScrollingTextUnit(ctrlName);
                foreach(var value in ResourcesManager.GetInstance().GetUsedTagCodeSchemes())
                    item.AddTagCodeScheme(value);
                item.UpdateStyle(css,border);
                item.WinNo = winno;
                SetNewCtrl(item);
                base.BaseStyleCtrl = null;
            }
            else
            {
                if (ctrlName != item.CtrlName)
                {
                    baseTextItem.ObjectCtrl = null;
                }
            }
            if (baseTextItem.ObjectCtrl == null)
            {
                BaseTextItem = item.AddItem(index);
                if(null != baseTextItem.BackgndInfo)
                {
                    BaseTextItem.BackgndInfo = baseTextItem.BackgndInfo.Clone() as BackgroundColorInfo;
                }
                var itemObject = UnitsManager.GetInstance().CreateUnitsInstance(BaseTextItem);
                baseTextItem.ObjectCtrl = itemObject;
            }
            else
            {
                BaseTextItem = (ScrollingTextUnit.TextItem)baseTextItem.ObjectCtrl;
                System.Diagnostics.Debug.Assert(item.MyTextItem != null );
                if(item.MyTextItem != null)
                {
                    var dataItem = BaseTextItem.Clone() as ScrollingTextUnit.TextItem;
                    dataItem.OwnerUnit = item;
                    item.MyTextItem.CompletelyCopyFrom(dataItem);
                }
            }
        }

        private void Frm_Load(object sender, EventArgs e)
        {
        }

        protected override void OnOk()
        {
            var ctrl = (ScrollingTextUnit)BaseStyleCtrl;
            // The font update runs when the item is unbound, when the bound entry has no
            // background, or when its fill colour differs from BackgroundColor; only a matching
            // colour takes base.OnOk.
            if (BaseTextItem.ObjectCtrl == null ||((ScrollingTextUnit.BaseTextItem)BaseTextItem.ObjectCtrl).BackgndInfo == null|| BaseTextItem.BackgroundColor != ((ScrollingTextUnit.BaseTextItem)BaseTextItem.ObjectCtrl).BackgndInfo.FillColor)
            {
                BaseTextItem.backStateColor = 2;
                ctrl.SetUnionFont(BaseTextItem);
            }
            else
            {
                base.OnOk();
            }
            //保存tooltip
            if (BaseTextItem.TooltipInfo != null)
            {
                DataManager.GetInstance().AddHint(BaseTextItem.TooltipInfo.Caption);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lb1 = new System.Windows.Forms.Label();
            this.txt1 = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.bpChange)).BeginInit();
            this.SuspendLayout();
            // 
            // txt1
            // 
            this.txt1.Location = new System.Drawing.Point(111, 2);
            this.txt1.Multiline = true;
            this.txt1.Size = new System.Drawing.Size(138, 222);
            // 
            // TextFrm
            // 
            this.ClientSize = new System.Drawing.Size(623, 240);
            this.Controls.Add(this.lb1);
            this.Controls.Add(this.txt1);
            this.Load += new System.EventHandler(this.Frm_Load);
            this.Controls.SetChildIndex(this.btnAdd, 0);
            this.Controls.SetChildIndex(this.btnDel, 0);
            this.Controls.SetChildIndex(this.btnUp, 0);
            this.Controls.SetChildIndex(this.btnDown, 0);
            this.Controls.SetChildIndex(this.btnDefault, 0);
            this.Controls.SetChildIndex(this.btnCopyProp, 0);
            this.Controls.SetChildIndex(this.btnPasteProp, 0);
            this.Controls.SetChildIndex(this.lstLight, 0);
            this.Controls.SetChildIndex(this.btnEvent, 0);
            this.Controls.SetChildIndex(this.txt1, 0);
            this.Controls.SetChildIndex(this.lb1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bpChange)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
