/*
 * A Windows Forms dialog built on HMIBaseForm that overrides the base OK and Cancel hooks and the
 * dispose path. Its private handlers react to grid cell edits, toolbar clicks, checkbox toggles, a
 * date picker and form closing. The initial password-number lookup takes a hire-purchase unit and
 * a start value and returns an int. On teardown the component container owned by the base form is
 * released before the base class disposes the window itself.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Hmi.Project;
using Hmi.Project.Secure;
using Hmi.UI;
using Hmi.UI.Forms;

namespace Hmi.Units.Component.HirePurchase
{
    /// <summary>
    /// The class is not partial, so the _components container used in Dispose is inherited from
    /// HMIBaseForm, as are the OK and Cancel hooks overridden below.
    /// </summary>
    public class HirePurchaseForm : HMIBaseForm
    {
        /// <summary>
        /// Every method in this class is marked NoInlining, so the JIT always compiles it as a
        /// separate call and it keeps its own frame, with its own name, in stack traces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HirePurchaseForm()
        {
			
        }

        /// <summary>
        /// 添加按钮图片
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddBtnImage()
        {
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitControls()
        {
        }

		/// <summary>
		/// 绑定事件
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BindingEvents()
        {
		}

        /// <summary>
        /// 设置控件
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetForm()
        {
        }

		/// <summary>
		/// 设定静态分期表格控件
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetStaticPurchase()
        {
		}

		/// <summary>
		/// 添加单行静态分期
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddStaticPurchaseDate()
        {
		}

		/// <summary>
		/// 设定动态分期控件
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetDynamicPurchase()
        {
		}

		/// <summary>
		/// Called when Ok button is clicked. Override it in inherited classes
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnOk()
        {
		}

		/// <summary>
		/// Called when "Cancel" button is clicked. Override it in inherited classes
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnCancel()
        {
		}

		/// <summary>
		/// 获取窗口数据
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetForm()
        {
        }

		/// <summary>
		/// 获取静态分期信息
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetStaticPurchase()
        {
        }

		/// <summary>
		/// 获取动态分期
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetDynamicPurchase()
        {
		}

		/// <summary>
		/// 控件闭合事件
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HirePurchaseForm_FormClosing(object sender, FormClosingEventArgs e)
        {
		}

		/// <summary>
		/// dgvStaticPurchase_CellValueChanged
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DgvStaticPurchase_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// 鼠标放下清除分期还款禁用状态
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DgvStaticPurchase_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }

		/// <summary>
		/// 插入静态分期
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TsbInsertStaticPurchase_Click(object sender, EventArgs e)
        {
		}

		/// <summary>
		/// 删除全部静态分期
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TsbDeleteAllStaticPurchase_Click(object sender, EventArgs e)
        {
		}

		/// <summary>
		/// 删除单行静态分期
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TsbDeleteStaticPurchase_Click(object sender, EventArgs e)
        {
		}

		/// <summary>
		/// 增加多行静态分期
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TsbAddStaticPurchases_Click(object sender, EventArgs e)
        {
		}

		/// <summary>
		/// 批量添加分期
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddMulitPurchases(MultiAddMessage mulitAddMessage)
        {
        }

		/// <summary>
		/// 添加单行静态分期
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TsbAddStaticPurchase_Click(object sender, EventArgs e)
        {
		}

		/// <summary>
		/// 查找初始密码
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int FindDefultPasswordNumber(HirePurchaseUnit hirePurchaseUnit, int startPassword)
        {
            // The result starts at 0 and nothing changes it before the return, so for any
            // hirePurchaseUnit and any startPassword the caller receives 0.
            int startPasswordNumber = 0;
            return startPasswordNumber;
        }

		/// <summary>
		/// 使用管理密码按钮改变
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ChkUseAdminPassword_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 使用静态按钮改变
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void XjGroupBoxUseStaticPurchase_CheckedChanged(object sender, EventArgs e)
        {
		}

        /// <summary>
        /// 导入到下载包
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddValueToRow(int rowindex, Installment instalment)
        {
        }

        /// <summary>
        /// 刷新界面
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshDataGridView()
        {
        }

		/// <summary>
		/// 格式化表格数据
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DgvStaticPurphase_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
		}

		/// <summary>
		/// 动态还款单击改变
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void XjGroupBoxUseDynamicPurchase_CheckedChanged(object sender, EventArgs e)
        {
		}

		/// <summary>
		/// 生成按钮
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BtnGenerate_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// 时间控件
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DtpDynamicEndDate_ValueChanged(object sender, EventArgs e)
        {
		}

        /// <summary>
        /// Standard dispose pattern: disposing is true when called through Dispose() and false when
        /// called from a finalizer, where other managed objects may already have been collected and
        /// must not be touched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
			// The try/finally makes sure the base form is still disposed even if releasing the
			// component container throws.
			try
			{
				// Managed components are released only on explicit disposal; during finalization
				// this branch is skipped and only the base cleanup runs.
				if (disposing)
				{
					// Skips the call when no component container was ever assigned, so disposing a
					// form without one does not throw a NullReferenceException.
					if (_components != null)
					{
						_components.Dispose();
					}
				}
			}
			finally
			{
				// Runs last so that this class's resources are freed before HMIBaseForm tears down
				// the window handle and its own state.
				base.Dispose(disposing);
			}
        }
    }
}
