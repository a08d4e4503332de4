/*
 * Configures installment payment plans in a dialog: a static schedule grid, a dynamic interval
 * mode, a cancel mode and two encrypted numeric passwords. The text boxes hold encrypted text,
 * which is decrypted whenever the passwords are checked or saved. ValidatePassword accepts only up
 * to six digits and defers the final check to a unit found under Root. On OK, both passwords and
 * the page period are checked, three property updates go through ExtraInfo when it is an
 * UpdatePropertyDel, and the static and dynamic plans are built and exported. The three mode
 * checkboxes' handlers set one another's Checked values, so changing one runs the others.
 */
using Hmi.Core;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.OBVITEC;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.Units.Component.HirePurchase
{
    public partial class PaymentForm : HMIBaseForm
    {
        #region Unit operation

        /// <summary>
        /// The order matters: the static checkbox and password texts are set before
        /// BindControlEvents attaches the handlers, so those initial values run no CheckedChanged
        /// or LostFocus handler.
        /// </summary>
        public PaymentForm()
        {
            InitializeComponent();
            BindControlIcons();
            InitDateTimePicker();
            InitDynamicPassword();
            BindControlEvents();
            DgvStaticPurchase.EnableAddPasteMenu();
            DgvStaticPurchase.SetColumnSortable();
            // Clearing the selection on every change means grid rows never stay highlighted.
            DgvStaticPurchase.SelectionChanged += (s, e) => DgvStaticPurchase.ClearSelection();
            DgvStaticPurchase.Invalidate();
            // Any exception while decrypting or validating ends the constructor early; everything
            // above has already run.
            try
            {               
                if (!string.IsNullOrEmpty(TxtAdminPassword.Text))
                {
                    // Decrypts with a null second argument, matching every EnCrypt and DeDcrypt
                    // call in this form.
                    var password = CpuCommon.Simple.Security.SecurityHelper.DeDcrypt(TxtAdminPassword.Text, null);
                    // Root is read here, during construction; if it is null, ValidatePassword
                    // returns false and UseSystemPasswordChar is turned off.
                    if (ValidatePassword(password))
                        TxtAdminPassword.UseSystemPasswordChar = true;
                    else
                        TxtAdminPassword.UseSystemPasswordChar = false;
                    // With UseSystemPasswordChar off, PasswordChar '*' still masks the text, so
                    // the box is masked in both branches.
                    TxtAdminPassword.PasswordChar = '*';
                }
                if (!string.IsNullOrEmpty(TxtDynamicPassword.Text))
                {
                    var password = CpuCommon.Simple.Security.SecurityHelper.DeDcrypt(TxtDynamicPassword.Text, null);
                    if (ValidatePassword(password))
                        TxtDynamicPassword.UseSystemPasswordChar = true;
                    else
                        TxtDynamicPassword.UseSystemPasswordChar = false;
                    TxtDynamicPassword.PasswordChar = '*';
                }
            }
            catch (Exception)
            {
                return;
            }           
        }

        private void BindControlIcons()
        {
            // The four toolbar icons come from named SVG resources, all looked up with the shared
            // s_AppearType.
            TsBtnAdd.Image = StringPicture.Instance.GetSideBarIcon("AddColumn.svg", ref s_AppearType);
            TsBtnAddBatch.Image = StringPicture.Instance.GetSideBarIcon("BatchGenerate.svg", ref s_AppearType);
            TsBtnDelete.Image = StringPicture.Instance.GetSideBarIcon("DeleteColumn.svg", ref s_AppearType);
            TsBtnDeleteAll.Image = StringPicture.Instance.GetSideBarIcon("DeleteALLColumn.svg", ref s_AppearType);
        }
        /// <summary>
        /// 绑定控件事件
        /// </summary>
        private void BindControlEvents()
        {
            ChkStaticInstallment.CheckedChanged += ChkStaticInstallment_CheckedChanged;
            ChkDynamicInstallment.CheckedChanged += ChkDynamicInstallment_CheckedChanged;
            ChkCancelInstallment.CheckedChanged += ChkCancelInstallment_CheckedChanged;
            // Both password boxes share one LostFocus handler, which tells them apart by sender.
            TxtDynamicPassword.LostFocus += TxtAdminPassword_LostFocus;
            TxtAdminPassword.LostFocus += TxtAdminPassword_LostFocus;
            TsBtnAdd.Click += TsBtnAdd_Click;
            TsBtnAddBatch.Click += TsBtnAddBatch_Click;
            TsBtnDelete.Click += TsBtnDelete_Click;
            TsBtnDeleteAll.Click += TsBtnDeleteAll_Click;
            DgvStaticPurchase.CellEnter += DgvStaticPurchase_CellEnter;
            DgvStaticPurchase.RowHeightChanged += DgvStaticPurchase_RowHeightChanged;
            DgvStaticPurchase.ColumnWidthChanged += DgvStaticPurchase_ColumnWidthChanged;
            DgvStaticPurchase.RowPostPaint += DgvStaticPurchase_RowPostPaint;
            // Cancelling UserDeletingRow blocks row removal from the keyboard, so rows are removed
            // only through the toolbar buttons.
            DgvStaticPurchase.UserDeletingRow += (s, e) => e.Cancel = true;
            // An empty DataError handler suppresses the grid's default error dialog for values
            // that fail to convert.
            DgvStaticPurchase.DataError += (s, e) => { };
            DtpPurchase.ValueChanged += DtpPurchase_ValueChanged;
            DgvStaticPurchase.CellFormatting += DgvStaticPurchase_CellFormatting;
            DgvStaticPurchase.CellBeginEdit += DgvStaticPurchase_CellBeginEdit;
            DgvStaticPurchase.CellValidating += DgvStaticPurchase_CellValidating;
            // Draws a one-pixel border around the cost table; width and height are reduced by 1 so
            // the right and bottom lines fall inside the clip rectangle.
            TblPurchaseCost.Paint += (sender, e) =>
            {
                var rect = new Rectangle(e.ClipRectangle.X, e.ClipRectangle.Y, e.ClipRectangle.Width - 1, e.ClipRectangle.Height - 1);
                e.Graphics.DrawRectangle(new Pen(Color.Black, 1), rect);
            };           
            // Only column 0 gets a drawn cell border.
            TblPurchaseCost.CellPaint += (sender, e) =>
            {
                //第一列加上边框,防止横向滚动条滚动时看不到第一列边框
                if (e.Column.Index == 0)
                {
                    var rect = new Rectangle(e.ClipRectangle.X, e.ClipRectangle.Y, e.ClipRectangle.Width, e.ClipRectangle.Height);
                    e.Graphics.DrawRectangle(new Pen(Color.Black, 1), rect);
                }                          
            };
        }
        /// <summary>
        /// Also checks the static installment box before any handlers are attached.
        /// </summary>
        private void InitDateTimePicker()
        {
            // 开始日期
            ChkStaticInstallment.Checked = true;
            DtpPurchase.Format = DateTimePickerFormat.Custom;
            // The displayed format adds the local UTC offset text returned by GetTimeKindmH.
            DtpPurchase.CustomFormat = "yyyy/MM/dd HH:mm:ss" + "  (UTC" + DateTimeKind.Local.GetTimeKindmH() + ")";
            // Value is set before MinDate and MaxDate, so it must lie inside the control's default
            // range, which 1970-01-01 does.
            DtpPurchase.Value = new DateTime(1970, 1, 1);
            DtpPurchase.MinDate = DateTime.Parse("1970-1-1");
            DtpPurchase.MaxDate = DateTime.Parse("2100-12-31");
        }
        private void InitDynamicPassword()
        {
            // Both password boxes start masked with the system character.
            TxtAdminPassword.UseSystemPasswordChar = true;
            TxtDynamicPassword.UseSystemPasswordChar = true;
            TxtAdminPassword.PasswordChar = '*';
            TxtDynamicPassword.PasswordChar = '*';

            // Both boxes start with the encrypted text of "0", the same value LostFocus restores
            // when a box is left empty.
            TxtAdminPassword.Text = CpuCommon.Simple.Security.SecurityHelper.EnCrypt("0", null);
            TxtDynamicPassword.Text = CpuCommon.Simple.Security.SecurityHelper.EnCrypt("0", null);
        }
        private void PaymentForm_Load(object sender, EventArgs e)
        {
            // With no schedule rows the start time is the current time; otherwise it is the first
            // row's first cell, falling back to now when that text does not parse.
            if (DgvStaticPurchase.Rows.Count == 0)
                DtpPurchase.Value = DateTime.Now;
            else
            {
                DateTime startTime;
                var isFirst = DateTime.TryParse(DgvStaticPurchase.Rows[0].Cells[0].Value.ToString(), out startTime);
                DtpPurchase.Value = isFirst ? startTime : DateTime.Now;
            }
            // Each summary row has 9 cells: a label in column 0 and "--" for each of the 8 columns
            // that mirror the grid.
            var TotalCount = new object[9] { "分期总费用", "--", "--", "--", "--", "--", "--", "--", "--" };
            TblPurchaseCost.Rows.Add(TotalCount);
            var AvgCount = new object[9] { "每期分期总费用", "--", "--", "--", "--", "--", "--", "--", "--" };
            TblPurchaseCost.Rows.Add(AvgCount);

            // Grid column i takes its header from HirePurchaseMember value i, and cost-table
            // column i + 1 copies that header and width because column 0 holds the row labels; for
            // example, grid column 2 sets cost column 3.
            for (var i = 0; i < DgvStaticPurchase.Columns.Count; i++)
            {
                DgvStaticPurchase.Columns[i].HeaderText = ((HirePurchaseMember)i).EnumDescription();
                DgvStaticPurchase.Columns[i].HeaderCell.Value = ((HirePurchaseMember)i).EnumDescription();
                TblPurchaseCost.Columns[i + 1].HeaderText = DgvStaticPurchase.Columns[i].HeaderText;
                TblPurchaseCost.Columns[i + 1].Width = DgvStaticPurchase.Columns[i].Width;
            }

        }

        protected override void OnOk()
        {
            // Each password is decrypted and validated in turn; a failure shows a message and
            // returns before any update, export or base.OnOk.
            var txtAdminPassword = CpuCommon.Simple.Security.SecurityHelper.DeDcrypt(TxtAdminPassword.Text, null);
            if (!ValidatePassword(txtAdminPassword))
            {
                MessageBox.Show("管理员权限密码错误，请重试！");
                return;
            }
            var txtDynamicPassword = CpuCommon.Simple.Security.SecurityHelper.DeDcrypt(TxtDynamicPassword.Text, null);
            if (!ValidatePassword(txtDynamicPassword))
            {
                MessageBox.Show("动态分期密码错误，请重试！");
                return;
            }

            // A page period of 0 is rejected before anything is sent.
            if (NudPagePeriod.Value == 0)
            {
                MessageBox.Show("页码与分期周期值不能为0，请重试！");
                return ;
            }
            // The as-cast yields null when ExtraInfo is not an UpdatePropertyDel, and ?.Invoke
            // then skips the call; the first, second and third arguments are fixed numbers passed
            // as given.
            try
            {
                (ExtraInfo as UpdatePropertyDel)?.Invoke(this, new PropertyUpdateEventArgs(130, NudPagePeriod.Value, 487));
                // Sends 0 when static installment is checked and 1 otherwise.
                var isPerformEnable = ChkStaticInstallment.Checked?0:1;               
                (ExtraInfo as UpdatePropertyDel)?.Invoke(this, new PropertyUpdateEventArgs(130, isPerformEnable, 447));
                (ExtraInfo as UpdatePropertyDel)?.Invoke(this, new PropertyUpdateEventArgs(130, NudPageCount.Value, 326));
                //持久化静态分期缴费计划
                var cfg = new SavePurchaseConfig
                {
                    dgvDataSource = (DataTable)DgvStaticPurchase.DataSource,

                    TxtAdminPassword = CpuCommon.Simple.Security.SecurityHelper.DeDcrypt(TxtAdminPassword.Text, null),
                    TxtAdminPasswordAddress = 334,
                    TxtDynamicPassword = CpuCommon.Simple.Security.SecurityHelper.DeDcrypt(TxtDynamicPassword.Text, null),
                    TxtDynamicPasswordAddress = 394,

                    DtpPurchaseTime = DtpPurchase.Value,
                    DtpPurchaseTimeAddress = 582,
                    DtpInterval = Convert.ToInt32(DtpInterval.SelectedItem),
                    DtpIntervalAddress = 1442,
                    DtpEndTime = DateTime.Now,
                    DtpEndTimeAddress = 1214,

                    ChkStaticInstallment = ChkStaticInstallment.Checked,
                    ChkStaticInstallmentAddress = 138,
                    ChkCancelInstallment = ChkCancelInstallment.Checked,
                    ChkCancelInstallmentAddress = 508,

                    MemoryMemberStart = 1170,
                    FillType =(ushort) DataType.HEX_32
                };
                // The static plan is exported before the dynamic one; a failure in the dynamic
                // part leaves the delegate updates and this export in place.
                ExportAndSaveStaticConfig(cfg);

                //持久化动态分期缴费计划
                var dynamicCfg = new SaveDynamicPurchaseConfig
                {
                    ChkDynamicInstallment = ChkDynamicInstallment.Checked,
                    ChkDynamicInstallmentAddress = 2126,
                    TxtDynamicInterval = Convert.ToUInt32(TxtDynamicInterval.Text),
                    TxtDynamicIntervalAddress = 2130,
                    ChkStaticInstallmentAddress = 138,                   

                    MemoryMemberStart = 1170,
                    FillType = (ushort)DataType.HEX_32
                };
                // Convert.ToUInt32 above throws on empty or non-numeric TxtDynamicInterval text,
                // which lands in the catch and skips base.OnOk.
                ExportAndSaveDynamicConfig(dynamicCfg);
                base.OnOk();
            }
            catch (Exception ex)
            {
                // Any failure shows the stack trace in a message box, and the dialog's OK handling
                // stops there.
                MessageBox.Show("发送动态分期配置时出错:" + ex.StackTrace);
            }
                
        }
        #endregion

        #region Events

        private void ChkStaticInstallment_CheckedChanged(object sender, EventArgs e)
        {
            // Checking static clears the other two modes and disables the static box itself; each
            // Checked assignment runs the other boxes' handlers.
            if (ChkStaticInstallment.Checked)
            {
                ChkCancelInstallment.Checked = false;
                ChkDynamicInstallment.Checked = false;
                ChkStaticInstallment.Enabled =   false;
            }
            else
            {
                // Unchecking static first checks cancel, whose handler runs before the remaining
                // lines here re-enable dynamic and static.
                ChkCancelInstallment.Checked = true;               
                ChkDynamicInstallment.Enabled = true;
                ChkDynamicInstallment.Checked = false;
                ChkStaticInstallment.Enabled = true;
                ChkStaticInstallment.Checked = false;
            }
        }
        private void ChkCancelInstallment_CheckedChanged(object sender, EventArgs e)
        {
            // Checking cancel unchecks and disables both other modes.
            if (ChkCancelInstallment.Checked)
            {
                ChkDynamicInstallment.Enabled = false;
                ChkStaticInstallment.Checked = false;
                ChkDynamicInstallment.Checked = false;
                ChkStaticInstallment.Enabled = false;
            }
            else
            {
                // When cancel is unchecked, only dynamic stays enabled, static and cancel are
                // disabled, and the interval resets to its second entry.
                ChkStaticInstallment.Checked = false;              
                ChkDynamicInstallment.Enabled = true;
                ChkStaticInstallment.Checked = false;
                ChkStaticInstallment.Enabled = false;
                ChkCancelInstallment.Enabled = false;
                DtpInterval.SelectedIndex = 1;
            }
                
                       
        }
        /// <summary>
        /// An empty box gets the encrypted text of "0" back, so decryption in OnOk always has text
        /// to work on.
        /// </summary>
        private void TxtAdminPassword_LostFocus(object sender, EventArgs e)
        {
            var txt = (TextBox)sender;
            var pwd = CpuCommon.Simple.Security.SecurityHelper.EnCrypt("0", null);
            if (txt == TxtDynamicPassword && string.IsNullOrEmpty(TxtDynamicPassword.Text)) { TxtDynamicPassword.Text = pwd; return; }
            if (txt == TxtAdminPassword && string.IsNullOrEmpty(TxtAdminPassword.Text)) { TxtAdminPassword.Text = pwd; }
        }
        private void TsBtnAdd_Click(object sender, EventArgs e)
        {
            // Inserts a row through DbProvider, passing 4 and the description text of
            // PurchaseFiled.表计付款信息.
            DbProvider<HirePurchaseMember>.InsertRow(DgvStaticPurchase, 4, PurchaseFiled.表计付款信息.GetAttribute<DescriptionAttribute>().Description);
            FormatDgv();
        }

        private void TsBtnAddBatch_Click(object sender, EventArgs e)
        {
            // The batch dialog is modal, so FormatDgv runs only after it closes.
            var form = new BatchGenerateForm();
            form.ShowDialog();
            FormatDgv();
        }

        private void TsBtnDelete_Click(object sender, EventArgs e)
        {
            // Nothing is deleted when the grid is empty or has no current row.
            if (DgvStaticPurchase.Rows.Count == 0) return;
            if (DgvStaticPurchase.CurrentRow == null) return;
            if (DgvStaticPurchase.CurrentRow.Selected)
            {
                ((DataTable)DgvStaticPurchase.DataSource).Rows[DgvStaticPurchase.CurrentRow.Index].Delete();
            }
            // The grid is reformatted and the costs recalculated even when no row was deleted.
            FormatDgv();
            PurchaseCalc();
        }

        private void TsBtnDeleteAll_Click(object sender, EventArgs e)
        {
            DbProvider<HirePurchaseMember>.DeleteAllRow(DgvStaticPurchase);
            FormatDgv();
            PurchaseCalc();
        }

        private void DgvStaticPurchase_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            DgvStaticPurchase.ClearSelection();
        }

        private void DgvStaticPurchase_RowHeightChanged(object sender, DataGridViewRowEventArgs e)
        {
            // The header height is twice the font height of the first cell, so it needs at least
            // one row.
            DgvStaticPurchase.ColumnHeadersHeight = DgvStaticPurchase.Rows[0].Cells[0].InheritedStyle.Font.Height * 2;
            FormatDgv();
        }

        private void DgvStaticPurchase_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Copies grid column i's width to cost column i + 1; with the 9-column cost table this
            // covers grid columns 0 to 7.
            for (var i = 0; i < TblPurchaseCost.ColumnCount - 1; i++)
                TblPurchaseCost.Columns[i + 1].Width = DgvStaticPurchase.Columns[i].Width;
        }

        private void DgvStaticPurchase_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Row headers show 1-based numbers, so row index 0 displays 1.
            DgvStaticPurchase.Rows[e.RowIndex].HeaderCell.Value = (e.RowIndex + 1).ToStr();
        }

        private void DtpPurchase_ValueChanged(object sender, EventArgs e)
        {
            // Changing the start date reformats the grid and recalculates the costs.
            FormatDgv();
            PurchaseCalc();
        }


        private void DgvStaticPurchase_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Null cells keep their style; only the 表计付款信息 column is recoloured.
            if (DgvStaticPurchase[e.ColumnIndex, e.RowIndex].Value == null) return;
            var value = DgvStaticPurchase[e.ColumnIndex, e.RowIndex].Value.ToString();
            if (e.ColumnIndex == (int)HirePurchaseMember.表计付款信息)
            {
                // A value below 0 turns the text red and any other value turns it black, so an
                // edited value resets its colour.
                if (value.ToFloat() < 0)
                    DgvStaticPurchase[e.ColumnIndex, e.RowIndex].Style.ForeColor = Color.Red;
                else
                {
                    DgvStaticPurchase[e.ColumnIndex, e.RowIndex].Style.ForeColor = Color.Black;
                }
            }
        }

        private void DgvStaticPurchase_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.ColumnIndex == (int)HirePurchaseMember.付款开始日期)
            {
                // Only logs an error line when editing enters the 付款开始日期 column; the edit itself
                // is not cancelled.
                Probe.Syslog.Error("Event------------------------------------2");
            }
        }


        private void DgvStaticPurchase_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.ColumnIndex == (int)HirePurchaseMember.付款开始日期)
            {
                // Logs only; e.Cancel is never set, so validation always passes.
                Probe.Syslog.Error("Event------------------------------------3");
            }
        }
        private void ChkDynamicInstallment_CheckedChanged(object sender, EventArgs e)
        {
            // Checking dynamic unchecks and disables the other two modes and the interval list and
            // clears label3.
            if (ChkDynamicInstallment.Checked)
            {
                ChkCancelInstallment.Checked = false;
                ChkStaticInstallment.Checked = false;
                ChkCancelInstallment.Enabled = false;
                ChkStaticInstallment.Enabled = false;
                DtpInterval.Enabled = false;
                label3.Text = "";
                label3.Location = new Point(1223, 590);
            }
            else
            {
                // Unchecking dynamic resets the interval to its second entry, checks cancel (which
                // runs its handler), and restores label3's text and position.
                DtpInterval.SelectedIndex = 1;
                ChkCancelInstallment.Checked = true;
                ChkCancelInstallment.Enabled = true;
                ChkStaticInstallment.Enabled = false;
                DtpInterval.Enabled = true;
                label1.Visible = true;
                label3.Text = "设置动态分期值";
                label3.Location = new Point(1101, 590);
            }
        }

        private void BtnDynamicInstallment_Click(object sender, EventArgs e)
        {         
            // The dialog is modal; if TxtDynamicInterval is empty once it closes, it is set to
            // "60".
            var dynamicFrom = new DynamicPurchaseForm(TxtDynamicInterval.Text);
            dynamicFrom.ShowDialog();
            if (string.IsNullOrEmpty(TxtDynamicInterval.Text))
            {
                TxtDynamicInterval.Text = "60";
            }
        }
        #endregion

        #region Private Method

        private bool ValidatePassword(string password)
        {
            var tempPassword = 0u;
            // Text must parse as an unsigned integer of at most six digits: "123456" passes this
            // step, "1234567" and "-1" fail, and "00123" passes because 123 has three digits.
            if (!uint.TryParse(password, out tempPassword) || tempPassword.ToString().Length > 6) return false;
            // With no Root or no IUnitWithDynamicPassword found, validation fails.
            var unitWithDynPwd = Root?.FindObjectType<IUnitWithDynamicPassword>(Root);
            if (unitWithDynPwd == null) return false;
            // Passes the text converted with ToInt to the unit's Check method, which decides the
            // result.
            return unitWithDynPwd.Check(password.ToInt());
        }

        #endregion
    }
}
