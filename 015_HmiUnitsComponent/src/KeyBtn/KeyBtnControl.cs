/*
 * Defines the editor shape for a touch button, backed by a KeyBtnUnit that holds its size,
 * per-state images (Keys), per-state text styles (Csses), text and write variable. Construction
 * fills defaults from the shared static Config. Size changes and validation both measure the text
 * through PartHelper, grow the unit to fit it, and resize every non-empty state image to match.
 * The property dialog edits a deep clone of the unit and applies it only when the user confirms
 * with OK. Copy and check hooks run the base logic first, then handle the write variable or resync
 * styles with the text.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using Hmi.Project.Control;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Style;
using Hmi.Project.Units.Resource;
using Hmi.Project.Var;
using Hmi.Units.ControlStyle;
using Hmi.UI;
using Hmi.UI.Forms.LabelStringForms;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Shape;
using DispUnit = Hmi.Project.Units.Comm.BaseDisplayUnit;
using System.Linq;

using Hmi.BaseTool;

using Math = System.Math;

namespace Hmi.Units.Component.KeyBtn
{
	/// <summary>
	/// 触摸按钮控件
	/// </summary>
	[ControlDefConfig("KeyBtnControl", typeof(KeyBtnControl), typeof(UnitDefCtrlConfig))]
	[Serializable]
	public class KeyBtnControl : BaseSelectedControl, IStatusResHandler, IVerifyControlProperty
	{
		/// <summary>
		/// 配置信息
		/// </summary>
		public static UnitDefCtrlConfig Config;

		#region 属性
		/// <summary>
		/// 属性
		/// </summary>
		public override BaseProperty Property {
			get { return this.keyBtnUnit; }
			// The as-cast means assigning anything that is not a KeyBtnUnit stores null.
			set { this.keyBtnUnit = value as KeyBtnUnit; }
		}

		private KeyBtnUnit keyBtnUnit = new KeyBtnUnit();
		#endregion

		#region 构造器
		/// <summary>
		/// 无参构造器
		/// </summary>
		public KeyBtnControl() { }

		/// <summary>
		/// 有参构造器
		/// </summary>
		/// <param name="size">尺寸大小</param>
		public KeyBtnControl(Size size)
			: base(size)
		{
			if (Config != null)
			{
				// An empty size falls back to the configured default size.
				if (size.IsEmpty)
				{
					this.Size = Config.Size;
				}

				if (Config.PicPaths.Count > 0)
				{
					// Each configured picture path i fills key slot i with the default resource,
					// but only if that slot is still empty.
					for (int i = 0; i < Config.PicPaths.Count; i++)
					{
						if (keyBtnUnit.Keys[i].IsEmpty)
							keyBtnUnit.Keys[i] = Config.GetDefaultRes(i);
					}
				}

				// When the config gives no supported resource type, images are assumed.
				if (Config.SupportTypes != SupportResTypes.NULL)
				{
					this.SupportResType = Config.SupportTypes;
				}
				else
				{
					this.SupportResType = SupportResTypes.Image;
				}
			}
		}
		#endregion 构造器

		#region 获取属性设置窗口的数据单元
		/// <summary>
		/// 获取属性设置窗口的数据单元
		/// </summary>
		/// <returns>数据单元</returns>
		public override DispUnit GetDisplayPropertyUnit()
		{
			return this.keyBtnUnit;
		}
		#endregion 获取属性设置窗口的数据单元

		#region 画图
		/// <summary>
		/// GDI+画按钮
		/// </summary>
		/// <param name="g">画刷</param>
		public override void Draw(Graphics g)
		{
			// The helper paints the button first, so whatever the base class draws appears on top
			// of it.
			HmiRenderHelper.Render(g, this);
			base.Draw(g);
		}

		/// <summary>
		/// Windows画按钮
		/// </summary>
		/// <param name="hdc">画刷</param>
		public override void Draw(IntPtr hdc)
		{
			HmiRenderHelper.Render(hdc, this);
			base.Draw(hdc);
		}
		#endregion 画图

		#region 功能属性设置窗口相关function
		/// <summary>
		/// 打开属性设置窗口相关function
		/// </summary>
		/// <returns>是否取消</returns>
		protected override bool ShowPropertyDialog(bool isOnCreat = false)
		{
			// The dialog works on a deep clone, so cancelling leaves the live unit untouched.
			KeyBtnUnit copyKeyBtnUnit = keyBtnUnit.DeepClone<KeyBtnUnit>();

			// 更新属性功能
			UpdatePropertyDel handUpdataer = new UpdatePropertyDel(DoUpdateProperty);

			// 按钮窗口
			using (KeyBtnForm form = new KeyBtnForm(copyKeyBtnUnit, handUpdataer, isOnCreat))
			{
				if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					this.UpdateProperty(form.KeyBtnObject);
				}
				else
				{
					copyKeyBtnUnit = null;
					// Cancel returns false and skips the base dialog step.
					return false;
				}
			}

			return base.ShowPropertyDialog(isOnCreat);
		}
		#endregion 

		#region 更改属性后响应的function
		/// <summary>
		/// 更改属性后响应的function
		/// </summary>
		/// <param name="size">更改后的size</param>
		protected override void OnSizeChanged(Size size)
		{
			// The minimum size is refreshed first, so the clamp below uses the current text. For
			// example, a request of 40×20 with a minimum of 60×30 becomes 60×30.
			this.CacuMinSize(Rect);

			this.keyBtnUnit.Width = Math.Max(size.Width, this.keyBtnUnit.MinSize.Width);
			this.keyBtnUnit.Height = Math.Max(size.Height, this.keyBtnUnit.MinSize.Height);

			for (int i = 0; i < this.keyBtnUnit.Keys.Length; i++)
			{
				if (this.keyBtnUnit.Keys[i].IsEmpty)
					continue;

				// Images are rescaled to the clamped size, not to the requested size.
				ProjectControl.Instance.ProjectResourceControl.ResizeImage(this.keyBtnUnit.Keys[i], new Size(this.keyBtnUnit.Width, this.keyBtnUnit.Height));
			}

			base.OnSizeChanged(size);
		}

		/// <summary>
		/// 重新计算最小尺寸
		/// </summary>
		/// <param name="rectangle">矩形</param>
		public override void CacuMinSize(Rectangle rectangle)
		{
			base.CacuMinSize(rectangle);

			if (!this.keyBtnUnit.Txt.IsTextVisble)
			{
				// With the text hidden there is nothing to fit, so the minimum becomes 1×1.
				this.keyBtnUnit.MinSize.Width = 1;
				this.keyBtnUnit.MinSize.Height = 1;
			}
			else
			{
				// 计算最小尺寸
				using (Bitmap bitmap = new Bitmap(1, 1))
				{
					using (Graphics g = Graphics.FromImage(bitmap))
					{
						this.keyBtnUnit.MinSize = PartHelper.GetTextSizeMuti(g, this.keyBtnUnit.Txt, this.keyBtnUnit.Csses);
					}
				}
			}
		}
		#endregion 更改属性后响应的function

		/// <summary>
		/// 配置
		/// </summary>
		/// <returns>配置</returns>
		public override BaseDefCtrlConfig GetConfig()
		{
			return Config;
		}

		/// <summary>
		/// 获取指定窗体中字体，并添加到集合中
		/// </summary>
		/// <param name="fonts">集合</param>
		public override void OnFontManager(Dictionary<String, String> fonts)
		{
			FontHelper.FontManager(fonts, keyBtnUnit.Txt, keyBtnUnit.Csses.ToList());

			foreach (StringStyle css in keyBtnUnit.Csses)
			{
				// Each style's font is also registered for this fixed set of punctuation
				// characters.
				FontHelper.FontManager(fonts, "!@#$%^&*()_+|}{:\" <>?", css);
			}
		}

		#region 状态文字支持设置
		/// <summary>
		/// 获取状态文字列表
		/// </summary>
		/// <returns>状态文字列表</returns>
		public override List<StringStyle> GetStringStyle()
		{
			List<StringStyle> list = keyBtnUnit.Csses.ToList();

			for (int i = 0; i < list.Count; i++)
			{
				// Each entry is labelled with the localized state word followed by its index, so
				// the third entry ends in 2.
				list[i].Desc = LanguageHelper.Ins.GetValueFromText("状态") + i;
			}

			return list;
		}

		/// <summary>
		/// 设置指定集合
		/// </summary>
		/// <param name="styles">集合</param>
		public override void SetStringStyle(List<StringStyle> styles)
		{
			// Null input, or a count that differs from the number of states, is ignored and
			// nothing changes.
			if (!(styles == null) && styles.Count == keyBtnUnit.Csses.Length)
			{
				for (int i = 0; i < styles.Count; i++)
				{
					keyBtnUnit.Csses[i] = styles[i];
				}

				base.SetStringStyle(styles); // 状态文字同步关联属性内文字
			}
		}
		#endregion 状态文字支持设置

		/// <summary>
		/// 刷新资源
		/// </summary>
		/// <param name="labelName">新key</param>
		public void UpdateRes(string labelName)
		{
			// The label is replaced only when the text already has a non-empty label name; the
			// render is refreshed only in that case.
			if (!String.IsNullOrEmpty(this.keyBtnUnit.Txt.LabelName))
			{
				this.keyBtnUnit.Txt.LabelName = labelName;
				base.UpdateRender();
			}
		}

		#region 属性验证
		/// <summary>
		/// 控件属性验证
		/// </summary>
		/// <param name="g">画刷</param>
		public void VerifyControlProperty(Graphics g)
		{
			// Without a Graphics object the text cannot be measured, so validation is skipped.
			if (g == null)
				return;

			// 重置状态风格
			foreach (StringStyle css in this.keyBtnUnit.Csses)
			{
				PartHelper.ResetStringStyle(css);
			}

			PartHelper.UpdateStringStyles(this.keyBtnUnit.Txt, this.keyBtnUnit.Csses);

			// 计算尺寸
			Size size = PartHelper.GetTextSizeMuti(g, this.keyBtnUnit.Txt, this.keyBtnUnit.Csses);

			// The unit only grows here and never shrinks. For example, 80×20 text in a 60×42 unit
			// gives 80×42, and only then are the images resized.
			if (size.Width > this.keyBtnUnit.Width || size.Height > this.keyBtnUnit.Height)
			{
				if (size.Width > this.keyBtnUnit.Width)
				{
					this.keyBtnUnit.Width = size.Width;
				}

				if (size.Height > this.keyBtnUnit.Height)
				{
					this.keyBtnUnit.Height = size.Height;
				}

				foreach (ResIdRef res in this.keyBtnUnit.Keys)
				{
					if (res == null || res.IsEmpty)
					{
						continue;
					}

					ProjectControl.Instance.ProjectResourceControl.ResizeImage(res, this.keyBtnUnit.Size);
				}
			}
		}
		#endregion 属性验证

		#region 复制响应function
		/// <param name="newshape">复制的对象</param>
		/// <param name="offsetNumber">变量偏移</param>
        /// <param name="segmentNumber">段号偏移</param>
        /// <param name="winno">窗体winno</param>
		/// <param name="blockRename">变量偏移以块变量逻辑处理</param>
		public override void OnCopyed(BaseShape newshape, int offsetNumber = 0, int segmentNumber = 0, int winno = -1, bool blockRename = false)
		{
			base.OnCopyed(newshape, offsetNumber, segmentNumber, winno, blockRename);

			// Runs after the base copy and applies the same variable and segment offsets to the
			// write variable.
			ProjectControl.Instance.ProjectPortVarControl.CopyDataVar(new List<DataVarIdRef>() { this.keyBtnUnit.WriteVar }, offsetNumber, segmentNumber);
		}
		#endregion 

		/// <summary>
		/// Biu~Biu~Biu~校验函数
		/// </summary>
		/// <param name="isCrossProcess">跨工程复制的检查</param>
		public override void OnCheck(bool isCrossProcess = false)
		{
			base.OnCheck(isCrossProcess);

            // After the base check, the state styles are resynced with the text properties.
            PartHelper.UpdateStringStyles(keyBtnUnit.Txt, keyBtnUnit.Csses);
		}
	}
}
