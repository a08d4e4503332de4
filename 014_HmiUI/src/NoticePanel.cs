/*
 * Edits a notice resource with two parts: a bit notice (an address plus a write ON/OFF state) and
 * a word notice (an address plus a value to write). LoadNoticeProperty copies a NoticeRes into the
 * controls, and GetNoticeRes builds a new NoticeRes from them. The word address's type-and-format
 * string decides which input type the value box accepts. Toggling either checkbox shows or hides
 * that part's controls and raises ValueUpdate, as does a type or format change on the word
 * address.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Hmi.Project.Res;
using Hmi.BaseTool;

namespace Hmi.UI
{
    public partial class NoticePanel : UserControl
    {
        public delegate void UpdateHandler(object sender, EventArgs e);
        public UpdateHandler ValueUpdate;
        public NoticePanel()
        {
            InitializeComponent();

            LanguageHelper.Ins.SetControlLaunguage(this);

            chkBitUsed.CheckedChanged += ChkBitUsed_CheckedChanged;
            chkWordUsed.CheckedChanged += ChkWordUsed_CheckedChanged;
            dvWordNotice.DatatypeAndTypeFormatChange += DvWordNotice_DataTypeChanged;

            tlpBase.CellPaint += TlpBase_CellPaint;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Composited painting draws the control and its children together in one pass, so
                // rows shown, hidden or repainted do not flicker.
                cp.ExStyle = cp.ExStyle | 0x02000000;   // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }


        /// <summary> 
        /// 加载属性视图
        /// </summary>
        public void LoadNoticeProperty(NoticeRes res)
        {
            //bit
            chkBitUsed.Checked = !res.BitNotices.Data.IsEmpty;
            // Any state other than 0 or 1, including the -1 that GetNoticeRes stores for an unused
            // bit notice, selects write ON.
            SetNoticeState(res.BitNotices.State);
            // The address is only pushed into the panel when InitialAddrPanel reports success.
            if(dvBitNotice.InitialAddrPanel())
                dvBitNotice.SetAddr(res.BitNotices.Data);

            //word
            chkWordUsed.Checked = !res.WordNotices.Data.IsEmpty;
            if (dvWordNotice.InitialAddrPanel())
                dvWordNotice.SetAddr(res.WordNotices.Data);
            string tmpFormat = dvWordNotice.GetTypeAndFormat();
            // If the format string is not a DigitalTypes member name, the value box keeps its
            // current support type, which is String from the designer.
            if (Enum.TryParse(tmpFormat, out Project.Enums.DigitalTypes tmpDigitalTypes))
            {
                txtValue.SetSupportType(tmpDigitalTypes);
            }
            // The value is assigned after the support type is set, so the box already knows the
            // type when the number arrives.
            txtValue.Number = res.WordNotices.Val;
            //通知字数据类型变化时更新写入值的输入类型
            dvWordNotice.DataTypeChanged += DatatypeChanged;

            //Load后强制更新
            UserControlHelper.UpdateEvent(this);
        }

        /// <summary>
        /// Falls back to String when the format does not parse. Unlike
        /// DvWordNotice_DataTypeChanged, it does not raise ValueUpdate.
        /// </summary>
        private void DatatypeChanged(object sender, EventArgs e)
        {
            //更新写入值的输入类型
            Project.Enums.DigitalTypes supportType = Project.Enums.DigitalTypes.String;
            string tmpFormat = dvWordNotice.GetTypeAndFormat();
            if (Enum.TryParse(tmpFormat, out Project.Enums.DigitalTypes tmpDigitalTypes))
            {
                supportType = tmpDigitalTypes;
            }
            txtValue.SupportType = supportType;
        }

        private void DvWordNotice_DataTypeChanged(object sender, DataTypeAndFormatChangeEventArgs e)
        {
            //更新写入值的输入类型
            Project.Enums.DigitalTypes supportType = Project.Enums.DigitalTypes.String; 
            string tmpFormat = dvWordNotice.GetTypeAndFormat();
            if (Enum.TryParse(tmpFormat, out Project.Enums.DigitalTypes tmpDigitalTypes))
            {
                supportType = tmpDigitalTypes;
            }
            txtValue.SupportType = supportType;

            ValueUpdate?.Invoke(sender, e);
        }

        /// <summary>
        /// 获取通知保存
        /// </summary>
        /// <returns></returns>
        public NoticeRes GetNoticeRes(string ctrlName)
        {
            // Each call returns a fresh object, so unchecked parts start out from the NoticeRes
            // defaults before being cleared.
            NoticeRes res = new NoticeRes();

            //bit
            if (chkBitUsed.Checked)
            {
                // When OnOK fails, Data is left as the new NoticeRes holds it, and the state is
                // still recorded.
                if(dvBitNotice.OnOK(ctrlName))
                {
                    res.BitNotices.Data = dvBitNotice.GetAddr();
                }
                // 0 means write ON and 1 means write OFF, matching SetNoticeState. -1 marks the
                // part unused.
                res.BitNotices.State = rdoWriteOn.Checked ? 0 : 1;

            }
            else
            {
                res.BitNotices.Data.Clear();
                res.BitNotices.State = -1;
            }

            //word
            if (chkWordUsed.Checked)
            {
                if(dvWordNotice.OnOK(ctrlName))
                { 
                    res.WordNotices.Data = dvWordNotice.GetAddr(); 
                }
                res.WordNotices.Val = txtValue.Number;
            }
            else
            {
                res.WordNotices.Data.Clear();
                res.WordNotices.Val = 0;
            }

            return res;
        }

        private void SetNoticeState(int state)
        {
            switch(state)
            {
                case 0:
                    rdoWriteOn.Checked = true;
                    break;
                case 1:
                    rdoWriteOff.Checked = true;
                    break;
                default:
                    rdoWriteOn.Checked = true;
                    break;
            }
        }

        #region 通知位、通知字显示切换

        /// <summary>
        /// Hidden rows keep their absolute heights, so the layout does not collapse.
        /// </summary>
        private void ChkBitUsed_CheckedChanged(object sender, EventArgs e)
        {
            rdoWriteOn.Visible = chkBitUsed.Checked;
            rdoWriteOff.Visible = chkBitUsed.Checked;
            dvBitNotice.Visible = chkBitUsed.Checked;

            ValueUpdate?.Invoke(sender, e);
        }

        private void ChkWordUsed_CheckedChanged(object sender, EventArgs e)
        {
            dvWordNotice.Visible = chkWordUsed.Checked;
            lblValue.Visible = chkWordUsed.Checked;
            txtValue.Visible = chkWordUsed.Checked;

            ValueUpdate?.Invoke(sender, e);
        }
        #endregion

        #region 绘制通知字上方分隔线

        private void TlpBase_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            // Row 3 holds the word checkbox, so a gray line along its top separates the two
            // sections. The outer ends are pulled in 10 px: column 0 spans 0–85, so its segment
            // runs 10–85.
            if (e.Row == 3)
            {
                Point start = new Point(e.CellBounds.Left, e.CellBounds.Top);
                Point end = new Point(e.CellBounds.Right, e.CellBounds.Top);
                if (e.Column == 0) start.X += 10;
                if (e.Column == tlpBase.ColumnCount - 1) end.X -= 10;
                e.Graphics.DrawLine(Pens.Gray, start, end);
            }
        }

        #endregion
    }

}
