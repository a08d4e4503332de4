/*
 * Shows one user's permission bits as a paged grid of numbered check boxes and edits the user
 * object built in the constructor. InitData adds the check column, sizes the pages and hooks the
 * grid events. TurnPage then fills the current page's rows from the bits and records the page
 * offsets. A check-box click uses those offsets to set or clear its bit, and SaveRes returns the
 * edited user.
 */
using System;
using System.Windows.Forms;

using Hmi.Project.Permission;
using Hmi.BaseTool;
using Hmi.UI.Forms;
using Hmi.UI.Service;

namespace Hmi.UI.General.Permission
{
    public partial class SinglePermissionEditFrm : BasePageTurning
    {
        /// <summary>
        /// Built in the constructor from the user passed in; SaveRes returns this object, not the
        /// one given.
        /// </summary>
        private PermissionUser _bpu;
        private int _pmsCount;
        private int _rowPerPage;
        /// <summary>
        /// Permission index of the page's first row, so grid row r stands for bit r + _stIndex.
        /// </summary>
        private int _stIndex;
        /// <summary>
        /// Exclusive end of the page's permission indexes, never past _pmsCount.
        /// </summary>
        private int _maxIndex;
        public SinglePermissionEditFrm(PermissionUser bpu)
        {
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);

            _bpu = new PermissionUser(bpu);

            InitData();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            InitData();
        }

        private void btnNextPage_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Commits a check box change at once, so its Value holds the new state instead of waiting
        /// for the cell to lose focus.
        /// </summary>
        private void dataGridView1_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (_dgDataList.IsCurrentCellDirty)
            {
                _dgDataList.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// ！将表格点击改变转化为更改bool值！
        /// table被点击时
        /// </summary>
        private void _dgDataList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 1 is the check column added in InitData, and RowIndex -1 is the header. Row 3
            // on a page starting at 10 sets or clears bit 13.
            if (e.ColumnIndex == 1 && e.RowIndex != -1)
            {
                DataGridViewCheckBoxCell cbCell = _dgDataList.Rows[e.RowIndex].Cells[1] as DataGridViewCheckBoxCell;
                if (Convert.ToBoolean(cbCell.Value))
                    _bpu._permissionRange |= (uint)(1 << (e.RowIndex + _stIndex));
                else
                    _bpu._permissionRange &= ~(uint)(1 << (e.RowIndex + _stIndex));
            }
        }

        /// <summary>
        /// Copies each check state on the current page into its bit and makes those cells
        /// read-only.
        /// </summary>
        private void ChangeTempStatus(int rowIndex)
        {
            for (int i = _stIndex; i < _maxIndex; i++)
            {
                DataGridViewCheckBoxCell cbCell = _dgDataList.Rows[i - _stIndex].Cells[1] as DataGridViewCheckBoxCell;
                cbCell.ReadOnly = true;
                if ((bool)cbCell.Value)
                    _bpu._permissionRange |= (uint)(1 << (i));
                else
                    _bpu._permissionRange &= ~(uint)(1 << (i));
            }
        }


        protected override void InitData()
        {
            //! 权限右侧一个cell
            _pmsCount = AllPermission.GetPermissionPool.GetCount();
            DataGridViewCheckBoxColumn curCol = new DataGridViewCheckBoxColumn();
            _dgDataList.Columns.Add(curCol);
            _rowPerPage = _dgDataList.Height / _dgDataList.Rows.GetRowsHeight(DataGridViewElementStates.None);
            //! 防止当权限数量小于每页容纳容量的情况出现越界
            _rowPerPage = _rowPerPage > _pmsCount ? _pmsCount : _rowPerPage;
            // Whole pages rounded up, e.g. 32 permissions at 10 rows per page gives 4 pages.
            _pageCount = _rowPerPage > 0 ? (_pmsCount + _rowPerPage - 1) / _rowPerPage : 0;

            //添加事件
            _dgDataList.CurrentCellDirtyStateChanged += new EventHandler(dataGridView1_CurrentCellDirtyStateChanged);
            _dgDataList.CellContentClick += new DataGridViewCellEventHandler(_dgDataList_CellContentClick);

            base.InitData();
        }

        protected override void TurnPage()
        {
            _dgDataList.AllowUserToAddRows = true;

            base.TurnPage();

            // With 10 rows per page and 25 permissions, page 2 covers indexes 10 to 19 and page 3
            // covers 20 to 24.
            _stIndex = (CurPage - 1) * _rowPerPage;
            _maxIndex = (_stIndex + _rowPerPage) < _pmsCount ? (_stIndex + _rowPerPage) : _pmsCount;

            //! 添加表格项
            for (int i = _stIndex; i < _maxIndex; i++)
            {
                DataGridViewTextBoxCell pmsNumber = new DataGridViewTextBoxCell();
                pmsNumber.Value = (i + 1).ToString();

                DataGridViewCheckBoxCell pmsRtV = new DataGridViewCheckBoxCell();
                // Permission i is bit i, so its box is checked when that bit is set.
                uint check = 1u << i;
                pmsRtV.Value = ((_bpu._permissionRange & check) == check);

                DataGridViewRow curRow = new DataGridViewRow();
                curRow.Cells.Add(pmsNumber);
                curRow.Cells.Add(pmsRtV);
                _dgDataList.Rows.Add(curRow);
            }

            _dgDataList.AllowUserToAddRows = false;
        }

        /// <summary>
        /// Returns the edited user, with every bit changed on any page.
        /// </summary>
        public override object SaveRes()
        {
            base.SaveRes();
            //! 申请权限表格信息反馈
            return _bpu;
        }
    }
}
