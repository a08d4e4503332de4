/*
 * Helpers for control property dialogs in the HMI editor: they pick register or label variables,
 * show their names on buttons, spread one variable over a run of addresses, and track edits so the
 * Apply button can be enabled. Most address helpers follow one pattern: take the variable already
 * in a DataVarIdRef or build a default word, bit or string variable, show the IndirectAddrInfo or
 * SetAddressInfo dialog, copy the result back, then label the control with GetVarInfoName.
 * GetVarInfos turns one start variable into per-element copies. It branches on how the variable is
 * addressed: port, user label, system label, code-system label or EIP label. The other helpers do
 * window layout, keypad placement, bitmap work and file checks, and keep only the cached port
 * variables and the change flag as static state.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.Project.Enums;
using Hmi.Project.Modules;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.UI.MainWin;
using Hmi.OBVITEC.Core.Tool;
using Hmi.OBVITEC.Core.UndoRedo;
using Hmi.Project.Units.Resource;
using Hmi.Project.Modules.Units.Resource;
using Hmi.Units.Component.GraphicGifPic;


namespace Hmi.Units.Component
{
	public static partial class PartHelper
	{

		/// <summary>
		/// Cached by InitReg from the open project; when no project is open, the earlier value is
		/// kept.
		/// </summary>
		public static Hmi.Project.ProjectPortVarsInfo portVarInfos = null;

		/// <summary>
		/// 将文件以读取和写入的方式打开。
		/// </summary>
		public const int OF_READWRITE = 2;

		/// <summary>
		/// Sharing-mode value for the iReadWrite argument of _lopen.
		/// </summary>
		public const int OF_SHARE_DENY_NONE = 64;

		/// <summary>
		/// 函数功能：打开文件。
		/// </summary>
		/// <param name="lpPathName">string：文件的路径。</param>
		/// <param name="iReadWrite">int：文件的打开习惯。</param>
		/// <returns>intptr(往常)：新文件的指针（如果打开文件的过程中出错，则返回HFILE_ERROR（也就是返回值-1））。</returns>
		[System.Runtime.InteropServices.DllImport("kernel32.dll")]
		public static extern IntPtr _lopen(string lpPathName, int iReadWrite);

		/// <summary>
		/// 函数功能：关闭文件。
		/// </summary>
		/// <param name="hObject">int：打开的文件的指针（这个指针是打开文件时，函数的返回值）。</param>
		[System.Runtime.InteropServices.DllImport("kernel32.dll")]
		public static extern bool CloseHandle(IntPtr hObject);

		public static void SetVarId(System.Windows.Forms.Control ctrl, Hmi.Project.Var.DataVarIdRef varIdRef, ref Hmi.Project.Var.DataVarInfo varInfo, int datatype = 0)
		{
			// The reference's own variable wins; a default is built only when it holds none.
			varInfo = varIdRef.VarInfo;
			if (varInfo == null)
			{
				// In this SetVarId family, datatype 0 gives a word, 2 gives a string and any other
				// value gives a bit. InitControlByVar and SetControlByVar map 1 to bit and the
				// rest to string instead.
				switch (datatype)
				{
				default:
					varInfo = Hmi.Project.Var.DataVarInfo.BitVar(0, 0, -1, true);
					break;
				case 0:
					varInfo = Hmi.Project.Var.DataVarInfo.WordVar(0);
					break;
				case 2:
					varInfo = Hmi.Project.Var.DataVarInfo.StringVar(0);
					break;
				}
			}
			Hmi.Units.CommUI.SettingForms.SetAddress.IndirectAddrInfo ia = new Hmi.Units.CommUI.SettingForms.SetAddress.IndirectAddrInfo(varInfo, datatype)
			{
				Text = LanguageHelper.Ins.GetValueFromText("寄存器指定")
			};
			if (ia.ShowDialog() == DialogResult.OK)
			{
				varInfo = ia.IndirectVarInfo;
				ctrl.Text = GetVarInfoName(varInfo);
			}
			// Written back even on Cancel, so after this call the reference holds either the old
			// variable or the new default, never null.
			varIdRef.VarInfo = varInfo;
		}

		public static void SetVarIdInfo(System.Windows.Forms.Control ctrl, Hmi.Project.Var.DataVarIdRef varIdRef, ref Hmi.Project.Var.DataVarInfo varInfo, int datatype = 0, bool islabelArray = false)
		{
			varInfo = varIdRef.VarInfo;
			if (varInfo == null)
			{
				switch (datatype)
				{
				default:
					varInfo = Hmi.Project.Var.DataVarInfo.BitVar(0, 0, -1, true);
					break;
				case 0:
					varInfo = Hmi.Project.Var.DataVarInfo.WordVar(0);
					break;
				case 2:
					varInfo = Hmi.Project.Var.DataVarInfo.StringVar(0);
					break;
				}
			}

			// Same flow as SetVarId, but the dialog is also told whether the address may be a
			// label array.
			Hmi.Units.CommUI.SettingForms.SetAddress.IndirectAddrInfo ia = new Hmi.Units.CommUI.SettingForms.SetAddress.IndirectAddrInfo(varInfo, datatype)
			{
				Text = LanguageHelper.Ins.GetValueFromText("寄存器指定"),
				IsLabelArray = islabelArray
			};
			if (ia.ShowDialog() == DialogResult.OK)
			{
				varInfo = ia.IndirectVarInfo;
				ctrl.Text = GetVarInfoName(varInfo);
			}
			varIdRef.VarInfo = varInfo;
		}


		public static void SetVarIdWithLimit(System.Windows.Forms.Control ctrl, Hmi.Project.Var.DataVarIdRef varIdRef, ref Hmi.Project.Var.DataVarInfo varInfo, int datatype = 0, bool allowFloat = true)
		{
			varInfo = varIdRef.VarInfo;
			if (varInfo == null)
			{
				switch (datatype)
				{
				default:
					varInfo = Hmi.Project.Var.DataVarInfo.BitVar(0, 0, -1, true);
					break;
				case 0:
					varInfo = Hmi.Project.Var.DataVarInfo.WordVar(0);
					break;
				case 2:
					varInfo = Hmi.Project.Var.DataVarInfo.StringVar(0);
					break;
				}
			}
			Hmi.Units.CommUI.SettingForms.SetAddress.IndirectAddrInfo ia = new Hmi.Units.CommUI.SettingForms.SetAddress.IndirectAddrInfo(varInfo, datatype)
			{
				Text = LanguageHelper.Ins.GetValueFromText("寄存器指定")
			};
			if (ia.ShowDialog() == DialogResult.OK)
			{
				// A Float choice is rejected before anything is stored. The early return leaves
				// varIdRef and the control text unchanged, though the varInfo argument already
				// holds the current or default variable.
				if (!allowFloat)
				{
					if (ia.IndirectVarInfo.DataFmt == (short)DigitalFmts.Float)
					{
						MessageBox.Show(LanguageHelper.Ins.GetValueFromText("该项不允许使用Float类型，请重新选择"));
						return;
					}
				}
				varInfo = ia.IndirectVarInfo;
				ctrl.Text = GetVarInfoName(varInfo);
			}
			varIdRef.VarInfo = varInfo;
		}

		public static void SetVarId(System.Windows.Forms.Control ctrl, Hmi.Project.Var.DataVarIdRef varIdRef, ref Hmi.Project.Var.DataVarInfo varInfo, ref Hmi.Project.Var.DataVarInfo[] varInfos, int regCount, bool multi = false, bool isBitType = false)
		{
			// Unlike the other overloads, this one uses the incoming varInfo as it is, with no
			// default, and maps isBitType to dialog type 1 or 0.
			Hmi.Units.CommUI.SettingForms.SetAddress.IndirectAddrInfo ia = new Hmi.Units.CommUI.SettingForms.SetAddress.IndirectAddrInfo(varInfo, Convert.ToInt32(isBitType))
			{
				Text = "寄存器信息"
			};
			if (ia.ShowDialog() == DialogResult.OK)
			{
				varInfo = ia.IndirectVarInfo;
				ctrl.Text = GetVarInfoName(varInfo);
			}
			// In multi mode the element array is rebuilt from varInfo even when the dialog was
			// cancelled, so it always matches the current start address and regCount.
			if (multi)
			{
				varInfos = PartHelper.GetVarInfos(regCount, varInfo);
			}
		}


		public static void InitControlByVar(Hmi.Project.Var.DataVarIdRef varIdRef, ref Hmi.Project.Var.DataVarInfo varInfo, int type, System.Windows.Forms.Control ctrl)
		{
			// With no reference or no control, nothing changes and varInfo keeps whatever the
			// caller passed.
			if (varIdRef == null || ctrl == null)
			{
				return;
			}
			if (!varIdRef.IsEmpty)
			{
				varInfo = varIdRef.VarInfo;
			}
			else
			{
				// Type 0 gives a word, 1 gives a bit and anything else gives a string. The default
				// is only shown on the control and is not stored in varIdRef.
				switch (type)
				{
				default:
					varInfo = Hmi.Project.Var.DataVarInfo.StringVar(0);
					break;
				case 0:
					varInfo = Hmi.Project.Var.DataVarInfo.WordVar(0);
					break;
				case 1:
					varInfo = Hmi.Project.Var.DataVarInfo.BitVar(0, 0, -1, true);
					break;
				}
			}
			ctrl.Text = Hmi.Project.Control.ProjectControl.Instance.ProjectDeviceControl.GetVarName(varInfo);
			Button btn = ctrl as Button;
			// Ellipsis trimming keeps long label names readable on a fixed-width button.
			if (btn != null && !btn.AutoEllipsis)
			{
				btn.AutoEllipsis = true;
			}
		}
		/// <summary>
		/// 根据寄存器设置按钮指定寄存器信息
		/// </summary>
		public static void SetControlByVar(ref Hmi.Project.Var.DataVarInfo varInfo, int type, System.Windows.Forms.Control ctrl, bool islabelArray = false)
		{
			// Same type mapping as InitControlByVar. The dialog sits in a using block, so it is
			// disposed after it closes.
			if (varInfo == null)
			{
				switch (type)
				{
				default:
					varInfo = Hmi.Project.Var.DataVarInfo.StringVar(0);
					break;
				case 0:
					varInfo = Hmi.Project.Var.DataVarInfo.WordVar(0);
					break;
				case 1:
					varInfo = Hmi.Project.Var.DataVarInfo.BitVar(0, 0, -1, true);
					break;
				}
			}
			using (Hmi.Units.CommUI.SettingForms.SetAddress.IndirectAddrInfo sai = new Hmi.Units.CommUI.SettingForms.SetAddress.IndirectAddrInfo(varInfo, type){IsLabelArray = islabelArray})
			{
				if (sai.ShowDialog() == DialogResult.OK)
				{
					varInfo = sai.IndirectVarInfo;
					if (ctrl != null)
					{
						// The dialog's own button text is used here rather than GetVarInfoName.
						ctrl.Text = sai.BtnName;
					}
				}
			}
		}

		/// <summary>
		/// 地址按钮：显示变量（type 同 InitControlByVar），选定的变量放在按钮的 Tag 中
		/// </summary>
		public static void InitAddrButton(Button btn, Hmi.Project.Var.DataVarIdRef varIdRef, int type)
		{
			Hmi.Project.Var.DataVarInfo varInfo = null;
			InitControlByVar(varIdRef, ref varInfo, type, btn);
			// The Tag holds the variable so that AddrButton_Click can read it back later; buttons
			// set up any other way must put a DataVarInfo there first.
			btn.Tag = varInfo;
		}

		/// <summary>
		/// 动作对话框的第 row 行（从 0 起）：左边标签（可无），右边控件
		/// </summary>
		public static T AddRow<T>(Form form, string label, T ctrl, int row) where T : Control
		{
			// Rows are 28 pixels apart from y = 12, so row 2 sits at y = 68. The label is drawn 3
			// pixels lower at x = 6 to line up with the control's text, and the control starts at
			// x = 110 with width 250.
			int y = 12 + 28 * row;
			if (label != null)
			{
				form.Controls.Add(new Label { Text = label, Location = new System.Drawing.Point(6, y + 3), AutoSize = true });
			}
			ctrl.Location = new System.Drawing.Point(110, y);
			ctrl.Width = 250;
			form.Controls.Add(ctrl);
			return ctrl;
		}

		/// <summary>
		/// 单击地址按钮：打开地址对话框，位变量仍选位地址
		/// </summary>
		public static void AddrButton_Click(object sender, EventArgs e)
		{
			Button btn = (Button)sender;
			// The Tag must already hold a DataVarInfo, as InitAddrButton leaves it; the cast fails
			// on anything else.
			Hmi.Project.Var.DataVarInfo varInfo = (Hmi.Project.Var.DataVarInfo)btn.Tag;
			// A bit variable reopens the dialog in bit mode (1); any other variable opens in word
			// mode (0).
			SetControlByVar(ref varInfo, varInfo.DataType == (short)VarDataTypes.Bit ? 1 : 0, btn);
			btn.Tag = varInfo;
		}

		public static Hmi.Project.Var.DataVarInfo[] GetVarInfos(int count, Hmi.Project.Var.DataVarInfo varInfo)
		{
			// Zero elements or no start variable yields null rather than an empty array.
			if (count == 0 || varInfo == null)
			{
				return null;
			}
			// Any UsedLabelType not handled below falls through and returns this array with every
			// slot null.
			Hmi.Project.Var.DataVarInfo[] infos = new Hmi.Project.Var.DataVarInfo[count];
			switch (varInfo.UsedLabelType)
			{
			case Hmi.Project.Var.LabelUsedType.Port:
			{
				Hmi.Project.Modules.FormDisplayUnit.OuterDeviceRegInfo regDport = ProjectControl.Instance.ProjectDeviceControl.GetReg(varInfo.DevId, varInfo.RegType);
				// An unknown device register makes the variable fall back to device 0. It then
				// uses register type 0 for bits or 2 otherwise, and a DDWord becomes a two-element
				// Float. These changes are made to the caller's object.
				if (regDport == null)
				{
					LoggingService.Error(string.Format("无法找到dbid = {0}, regtype = {1}", varInfo.DBId, varInfo.RegType));
					varInfo.DevId = 0;
					varInfo.DBId = 0;
					varInfo.StaNo = 0;
					varInfo.RegType = varInfo.DataType == (short)Hmi.Project.Enums.VarDataTypes.Bit ? (short)0 : (short)2;
					regDport = ProjectControl.Instance.ProjectDeviceControl.GetReg(0, varInfo.RegType);
					if (varInfo.DataType == (short)Hmi.Project.Enums.VarDataTypes.DDWord)
					{
						varInfo.DataType = (short)Hmi.Project.Enums.VarDataTypes.Float;
						varInfo.Count = 2;
					}
				}
				// addrMax is the last start address the final element may use, so that the whole
				// value still fits in the register.
				int addrMax = (int)regDport.GetAddrMax(true);
				Hmi.Project.Enums.VarDataTypes regDataType;
				// If the register's type name does not parse, no element is filled and the array
				// stays all null.
				if (Enum.TryParse<Hmi.Project.Enums.VarDataTypes>(regDport.DataType, out regDataType))
				{
					int step;
					if (regDataType == VarDataTypes.Bit && !(varInfo.DataType == (short)VarDataTypes.Bit))
					{
						// A non-bit value on a bit-addressed register takes 8 × Count bits, so the
						// last start moves back by 8 × Count − 1. For example, Count 2 takes 15
						// off addrMax.
						addrMax -= 8 * varInfo.Count - 1;
					}
					else
					{
						short dataLen = varInfo.DataType;
						if (dataLen > 32)
						{
							// Sizes above 32 are divided by 32 before the ratio is taken, only for
							// this headroom check.
							dataLen /= 32;
						}
						step = dataLen / (short)regDataType;
						if (step > 0)
						{
							addrMax -= step - 1;
						}
					}
					// step is the address distance between elements: the variable's type value
					// divided by the register's, at least 1. For DBId 2 or 15, the original data
					// type's ratio replaces it when that ratio is non-zero.
					step = varInfo.DataType / (short)regDataType;
					if (step == 0) step = 1;
					if (varInfo.DBId == 2 || varInfo.DBId == 15)
					{
						step = varInfo.OriDataType / (short)regDataType == 0 ? step : varInfo.OriDataType / (short)regDataType;
					}
					for (int i = 0; i < count; i++)
					{
						infos[i] = varInfo.DeepClone<DataVarInfo>();
						// Each element is a deep copy moved by step × i and capped at addrMax. For
						// example, Addr 10, step 2, addrMax 13 and count 3 give 10, 12 and 13.
						infos[i].Addr = Math.Min(((infos[i].Addr + step * i)), addrMax);
					}
				}
				break;
			}
			case Hmi.Project.Var.LabelUsedType.UsedUserLabel:
			{
				// The label is removed for a moment so the recursive call takes the Port branch
				// and computes plain addresses.
				Hmi.Project.Var.LabelUsedType oldType = varInfo.UsedLabelType;
				string labelname = varInfo.UsedLabelName;

				varInfo.UsedLabelName = string.Empty;
				varInfo.UsedLabelType = Hmi.Project.Var.LabelUsedType.Port;

				infos = PartHelper.GetVarInfos(count, varInfo);

				if (infos == null)
				{
					return null;
				}
				Hmi.Project.Var.DataVarLabel label = ProjectControl.Instance.ProjectPortVarControl.GetUserLabelByName(labelname);
				if (label != null)
				{
					// Only the first element gets the label back; the others stay as raw port
					// addresses. The caller's variable is restored as well.
					infos[0].UsedLabelName = labelname;
					infos[0].UsedLabelType = oldType;
					varInfo.UsedLabelType = oldType;
					varInfo.UsedLabelName = labelname;
				}
				else
				{
					// When the label does not exist, the caller's variable is left as a port
					// address with no label name, and a note goes to the output window.
					var win_out = UIHelper.Ins.Frame.IMainForm.GetWin<IWinOutput>("");
					win_out.AddDescLog(string.Format("{0} : {1}", LanguageHelper.Ins.GetValueFromText("未找到用户标签"), varInfo.UsedLabelName));
				}
				break;
			}
			case Hmi.Project.Var.LabelUsedType.SysLabel:
			{
				string labelname = varInfo.UsedLabelName;

				// The caller's variable keeps the Port type and empty name after this call; only
				// infos[0] is given the system label again.
				varInfo.UsedLabelName = string.Empty;
				varInfo.UsedLabelType = Hmi.Project.Var.LabelUsedType.Port;

				infos = PartHelper.GetVarInfos(count, varInfo);

				if (infos == null)
				{
					return null;
				}
				Hmi.Project.Var.DataVarLabel label = ProjectControl.Instance.ProjectPortVarControl.GetSystemLabelByName(labelname);
				if (label != null)
				{
					infos[0].UsedLabelName = labelname;
					infos[0].UsedLabelType = Hmi.Project.Var.LabelUsedType.SysLabel;
				}
				else
				{
					var win_out = UIHelper.Ins.Frame.IMainForm.GetWin<IWinOutput>("");
					win_out.AddDescLog(string.Format("{0} : {1}", LanguageHelper.Ins.GetValueFromText("未找到系统标签"), varInfo.UsedLabelName));
				}
				break;
			}
			case Hmi.Project.Var.LabelUsedType.UsedCodeSysLabel:
			{
				Hmi.Project.Var.CodeSysVarLabel codeSys = ProjectControl.Instance.ProjectPortVarControl.GetCodeSysByNode(varInfo.UsedLabelName, varInfo.DevId);
				// A node that is missing or has no parent cannot be walked as an array. It is
				// turned into a plain variable and the method runs again on that variable.
				if (codeSys == null || codeSys.ParentNode == null)
				{
					if (codeSys != null && codeSys.VarInfo != null)
					{

						// The replacement keeps the address and is built by the node's kind: bit,
						// byte as word, or string. It then takes the node's control order, control
						// name and window number. Since varInfo is not passed by ref, the caller's
						// object is not replaced.
						if (codeSys.VarInfo.IsBit)
							varInfo = Hmi.Project.Var.DataVarInfo.BitVar(0, varInfo.Addr, -1, true);
						else if (codeSys.VarInfo.IsByte)
							varInfo = Hmi.Project.Var.DataVarInfo.WordVar(varInfo.Addr, varInfo.DataType, varInfo.DataFmt);
						else if (codeSys.VarInfo.IsString)
							varInfo = Hmi.Project.Var.DataVarInfo.StringVar(varInfo.Addr, varInfo.DataType, varInfo.Count);
						varInfo.CtrlOrder = codeSys.VarInfo.DataVar.CtrlOrder;
						varInfo.CtrlName = codeSys.VarInfo.DataVar.CtrlName;
						varInfo.WinNo = codeSys.VarInfo.DataVar.WinNo;
					}
					else
					{
						ProjectPortVarControl.LabelToLocal(ref varInfo);
					}
					return PartHelper.GetVarInfos(count, varInfo);
				}
				if (StringHelper.IsMatchMutiArrayNode(codeSys.NodeName))
				{
					// A non-array parent, or an array with no ranges, cannot give sibling
					// elements, so every element is a copy of the start variable.
					if (!codeSys.ParentNode.IsArrayOrString || codeSys.ParentNode.Ranges.Count == 0)
					{
						for (int i = 0; i < count; i++)
						{
							infos[i] = varInfo.DeepClone<DataVarInfo>();
						}
					}
					else
					{
						for (int i = 0; i < count; i++)
						{
							// Element i is the i-th label after the start node in the parent
							// array. Its own address data is used, but the caller's Addr2 is kept.
							// If no such label exists, that slot stays null.
							Hmi.Project.Var.CodeSysVarLabel varLabel = codeSys.ParentNode.GetNextLabel(codeSys.NodeName, i);
							if (varLabel != null)
							{
								infos[i] = varLabel.VarInfo.DataVar.DeepClone<DataVarInfo>();
								infos[i].UsedLabelName = varLabel.VarInfo.LabelName;
								infos[i].Addr2 = varInfo.Addr2;
							}
						}
					}
				}
				else
				{
					for (int i = 0; i < count; i++)
					{
						infos[i] = varInfo.DeepClone<DataVarInfo>();
					}
				}
				break;
			}
			case Hmi.Project.Var.LabelUsedType.OmronEIPLabel:
			{
				Hmi.Project.Var.DataVarLabel label = ProjectControl.Instance.ProjectPortVarControl.GetOmronVarLabel(varInfo.UsedLabelName, varInfo.DevId);
				if (label == null)
				{
					// An unknown EIP label is treated as a plain port address and the method runs
					// again on it.
					varInfo.UsedLabelType = Hmi.Project.Var.LabelUsedType.Port;
					varInfo.UsedLabelName = string.Empty;
					return PartHelper.GetVarInfos(count, varInfo);
				}
				Hmi.Project.Var.OmronEIPLabel eipLabel = ProjectControl.Instance.ProjectPortVarControl.GetOmronEIPByNode(varInfo.UsedLabelName, varInfo.DevId);
				// Only names with a numeric index such as "[3]" are expanded by index.
				if (StringHelper.IsMatch(varInfo.UsedLabelName, "\\[\\d{1,}\\]"))
				{
					int addr = label.DataVar.Addr;
					infos[0] = label.DataVar.DeepClone<DataVarInfo>();

					for (int i = 1; i < count; i++)
					{
						infos[i] = label.DataVar.DeepClone<DataVarInfo>();
						// Indexes count up from the label's address and are clamped to
						// 0..MaxRange. For example, address 5, count 3 and MaxRange 6 give the
						// first element, then Node[6] and Node[6].
						int idx = addr + i;
						if (idx < 0) idx = 0;
						else if (idx > eipLabel.MaxRange) idx = eipLabel.MaxRange;
						infos[i].UsedLabelName = string.Format("{0}[{1}]", eipLabel.NodeName, idx);
						infos[i].Addr = idx;
					}
				}
				else
				{
					for (int i = 0; i < count; i++)
					{
						infos[i] = varInfo.DeepClone<DataVarInfo>();
					}
				}
				break;
			}
			}
			return infos;
		}

		public static void UpdateVarIdRef(Hmi.Project.Var.DataVarIdRef varIdRef, Hmi.Project.Var.DataVarInfo varInfo, string ctrlName, int winNo)
		{
			if (varIdRef == null)
			{
				// The new reference is local to this method, so the caller sees no change from it.
				varIdRef = new Hmi.Project.Var.DataVarIdRef();
			}
			// A null variable clears a reference that is in use; a null variable with an empty
			// reference does nothing.
			if (!varIdRef.IsEmpty && varInfo == null)
			{
				varIdRef.Clear();
			}
			else if (varInfo != null)
			{
				varInfo.CtrlName = ctrlName;
				// The window number is narrowed with an unchecked cast, so a negative winNo wraps
				// instead of throwing.
				varInfo.WinNo = (ushort)winNo;
				if (varInfo.OffsetDataVar != null)
				{
					varInfo.OffsetDataVar.CtrlName = ctrlName;
					varInfo.OffsetDataVar.WinNo = (ushort)winNo;
					// With an offset (indirect) variable, the current address is also saved as
					// RawAddr, and the offset variable gets the same owner details.
					varInfo.RawAddr = varInfo.Addr;
				}
				varIdRef.VarInfo = varInfo;
			}
		}
		public static void VerifyDataVarCount(Hmi.Project.Var.DataVarInfo varInfo)
		{
			Hmi.Project.Var.LabelUsedType oldType = varInfo.UsedLabelType;
			Hmi.Project.Modules.PrjDev prjpoint = ProjectControl.Instance.ProjectDeviceControl.GetPrjPointById(varInfo.DevId);
			if (oldType == Hmi.Project.Var.LabelUsedType.Port && varInfo.DataType != (short)Hmi.Project.Enums.VarDataTypes.Bit)
			{
				// For a port variable that is not a bit, Count becomes the type value halved; bit
				// variables and labelled variables keep their Count.
				varInfo.Count = varInfo.DataType / 2;
			}
		}

		public static void UpdateVarIdRefs(Hmi.Project.Var.DataVarIdRef[] varIdRefs, Hmi.Project.Var.DataVarInfo[] varInfos, string ctrlName, int winNo, bool isUsed)
		{
			// Pairs are matched by index up to the shorter array. With isUsed false, each
			// reference in use is cleared.
			for (int i = 0; i < varIdRefs.Length && i < varInfos.Length; i++)
			{
				UpdateVarIdRef(varIdRefs[i], isUsed ? varInfos[i] : null, ctrlName, winNo);
			}
		}


		public static UndoRedoCmd UpdateDataVarId(bool IsChecked, Hmi.Project.Var.DataVarIdRef varIdRef, Hmi.Project.Var.DataVarInfo varInfo, string ctrlname, int winno)
		{
			if (varIdRef == null)
			{
				varIdRef = new Hmi.Project.Var.DataVarIdRef();
			}
			if (IsChecked)
			{
				// Convert.ToUInt16 throws an OverflowException for a winno outside 0..65535,
				// unlike the cast in UpdateVarIdRef. The method returns null on every path.
				varInfo.WinNo = Convert.ToUInt16(winno);
				varInfo.CtrlName = ctrlname;
				varIdRef.VarInfo = varInfo;
				if (varIdRef.VarInfo.OffsetDataVar != null)
				{
					varIdRef.VarInfo.OffsetDataVar.WinNo = (ushort)winno;
					varIdRef.VarInfo.OffsetDataVar.CtrlName = ctrlname;
					varIdRef.VarInfo.RawAddr = varIdRef.VarInfo.Addr;
				}
			}
			else
			{
				varIdRef.Clear();
			}
			return null;
		}

		public static void SetRegdisplay(System.Windows.Forms.Control ctrl, bool check)
		{
			ctrl.Visible = check;
		}

		public static void SetVarIdInit(Hmi.Project.Var.DataVarIdRef VarIdRef, ref Hmi.Project.Var.DataVarInfo VarInfo, System.Windows.Forms.Control ctrl, Hmi.Project.ProjectPortVarsInfo portVarInfos, short regType = 2)
		{
			VarInfo = VarIdRef.VarInfo;
			if (VarInfo == null)
			{
				// regType 2 gives a word and any other value gives a bit, with the register type
				// set on the default. Neither is written to VarIdRef.
				VarInfo = (regType == 2) ? Hmi.Project.Var.DataVarInfo.WordVar(0) : Hmi.Project.Var.DataVarInfo.BitVar(0, 0, -1, true);
				VarInfo.RegType = regType;
			}
			ctrl.Text = GetVarInfoName(VarInfo);
			Button btn = ctrl as Button;
			if (btn != null)
			{
				btn.AutoEllipsis = true;
			}
		}
		public static void InitReg()
		{
			// With no open project, the field keeps the value cached earlier.
			if (UIHelper.Ins.Project != null)
			{
				portVarInfos = UIHelper.Ins.Project.PortVarsInfo;
			}
		}
		public static string InitRegButtonName(Hmi.Project.Var.DataVarIdRef dataVarIdRef, ref Hmi.Project.Var.DataVarInfo dataVarInfo, int regtype = 2)
		{
			InitReg();

			// This overload returns the name without storing the default in the reference, unlike
			// InitScrollTextBtnName and the initAddr overload.
			dataVarInfo = dataVarIdRef.VarInfo;
			if (dataVarInfo == null)
			{
				if (regtype == 2)
				{
					dataVarInfo = Hmi.Project.Var.DataVarInfo.WordVar(0);
				}
				else
				{
					dataVarInfo = Hmi.Project.Var.DataVarInfo.BitVar(0, 0, -1, true);
				}
			}
			return GetVarInfoName(dataVarInfo);
		}

		public static string InitScrollTextBtnName(Hmi.Project.Var.DataVarIdRef dataVarIdRef, ref Hmi.Project.Var.DataVarInfo dataVarInfo, int regtype = 2)
		{
			InitReg();

			dataVarInfo = dataVarIdRef.VarInfo;
			if (dataVarInfo == null)
			{
				dataVarInfo = (regtype == 2) ? Hmi.Project.Var.DataVarInfo.WordVar(0) : Hmi.Project.Var.DataVarInfo.BitVar(0, 0, -1, true);
			}
			dataVarIdRef.VarInfo = dataVarInfo;
			return GetVarInfoName(dataVarInfo);
		}


		public static string InitRegButtonName(Hmi.Project.Var.DataVarIdRef dataVarIdRef, ref Hmi.Project.Var.DataVarInfo dataVarInfo, int initAddr, int regtype = 2)
		{
			InitReg();

			dataVarInfo = dataVarIdRef.VarInfo;
			if (dataVarInfo == null)
			{
				dataVarInfo = (regtype == 2) ? Hmi.Project.Var.DataVarInfo.WordVar(0) : Hmi.Project.Var.DataVarInfo.BitVar(0, 0, -1, true);
				// Only a newly built default takes initAddr; an existing variable keeps its
				// address.
				dataVarInfo.Addr = initAddr;
			}
			dataVarIdRef.VarInfo = dataVarInfo;
			return GetVarInfoName(dataVarInfo);
		}

		public static string RegButtonClickEvent(ref Hmi.Project.Var.DataVarInfo dataVarInfo, string title)
		{
			// The dialog always opens in word mode (type 0). It returns the dialog's button text
			// on OK and null on Cancel, leaving dataVarInfo unchanged.
			Hmi.Units.CommUI.SettingForms.SetAddress.IndirectAddrInfo ia = new Hmi.Units.CommUI.SettingForms.SetAddress.IndirectAddrInfo(dataVarInfo, 0);
			ia.Text = title;
			if (ia.ShowDialog() == DialogResult.OK)
			{
				dataVarInfo = ia.IndirectVarInfo;
				return ia.BtnName;
			}
			return null;
		}
		public static void SetVarId(System.Windows.Forms.Control ctrl, Hmi.Project.Var.DataVarIdRef varIdRef, ref Hmi.Project.Var.DataVarInfo varInfo, Hmi.UI.DigitalInputBox dtb, int datatype = 0)
		{
			varInfo = varIdRef.VarInfo;
			if (varInfo == null)
			{
				varInfo = (datatype == 0) ? Hmi.Project.Var.DataVarInfo.WordVar(0) : Hmi.Project.Var.DataVarInfo.BitVar(0, 0, -1, true);
			}
			Hmi.Units.CommUI.SettingForms.SetAddress.IndirectAddrInfo ia = new Hmi.Units.CommUI.SettingForms.SetAddress.IndirectAddrInfo(varInfo, datatype)
			{
				Text = LanguageHelper.Ins.GetValueFromText("寄存器地址")
			};
			if (ia.ShowDialog() == DialogResult.OK)
			{
				varInfo = ia.IndirectVarInfo;
				// The digital input box is limited to the number type chosen in the dialog, with
				// no range given (-1, -1).
				dtb.SetSupportType(ia.DigitalType, -1, -1);
				ctrl.Text = GetVarInfoName(varInfo);
			}
			varIdRef.VarInfo = varInfo;
		}

		public static string RegButtonClickEvent(Hmi.Project.Var.DataVarIdRef varIdRef, ref Hmi.Project.Var.DataVarInfo varInfo, string title, bool isBitType = false)
		{
			varInfo = varIdRef.VarInfo;
			if (varInfo == null)
			{
				varInfo = isBitType ? Hmi.Project.Var.DataVarInfo.BitVar(0, 0, -1, true) : Hmi.Project.Var.DataVarInfo.WordVar(0);
			}
			Hmi.Units.CommUI.SettingForms.SetAddress.IndirectAddrInfo ia = new Hmi.Units.CommUI.SettingForms.SetAddress.IndirectAddrInfo(varInfo, Convert.ToInt32(isBitType))
			{
				Text = title
			};
			// OK returns the dialog's button text. On Cancel the name is worked out from the kept
			// or default variable, so the caller always gets a label.
			if (ia.ShowDialog() == DialogResult.OK)
			{
				varInfo = ia.IndirectVarInfo;
				varIdRef.VarInfo = varInfo;
				return ia.BtnName;
			}
			varIdRef.VarInfo = varInfo;
			return GetVarInfoName(varInfo);
		}

		public static string RegGridButtonClickEvent(ref Hmi.Project.Var.DataVarInfo dataVarInfo, string title)
		{
			// The grid dialog does not offer string variables; the meaning of the other
			// constructor flags is not shown here.
			Hmi.Units.CommUI.SettingForms.SetAddress.SetAddressInfo ia = new Hmi.Units.CommUI.SettingForms.SetAddress.SetAddressInfo(dataVarInfo, 0, null, true, true, true, false, false){NeedString = false};
			if (ia.ShowDialog() == DialogResult.OK)
			{
				dataVarInfo = ia.VarInfo;
				return ProjectControl.Instance.ProjectDeviceControl.GetVarName(dataVarInfo);
			}
			return null;
		}

		/// <summary>
		/// 指定地址（isBit 时为位地址），确定后返回地址的显示名，取消返回 null
		/// </summary>
		public static string SetAddrInfoByBit(ref Hmi.Project.Var.DataVarInfo dataVarInfo, string title, bool isBit)
		{
			Hmi.Units.CommUI.SettingForms.SetAddress.SetAddressInfo ia = new Hmi.Units.CommUI.SettingForms.SetAddress.SetAddressInfo(dataVarInfo, isBit ? 1 : 0) { Text = title };
			if (ia.ShowDialog() == DialogResult.OK)
			{
				dataVarInfo = ia.VarInfo;
				return GetVarInfoName(dataVarInfo);
			}
			return null;
		}

		public static int SetVarId(System.Windows.Forms.Control ctrl, Hmi.Project.Var.DataVarIdRef varIdRef, ref Hmi.Project.Var.DataVarInfo varInfo, int logic, int datatype = 0)
		{
			varInfo = varIdRef.VarInfo;
			if (varInfo == null)
			{
				// Same as the other SetVarId overloads; logic is passed back unchanged, so the
				// caller can use the call as an expression.
				varInfo = (datatype == 0) ? Hmi.Project.Var.DataVarInfo.WordVar(0) : Hmi.Project.Var.DataVarInfo.BitVar(0, 0, -1, true);
			}
			Hmi.Units.CommUI.SettingForms.SetAddress.IndirectAddrInfo ia = new Hmi.Units.CommUI.SettingForms.SetAddress.IndirectAddrInfo(varInfo, datatype)
			{
				Text = LanguageHelper.Ins.GetValueFromText("寄存器指定")
			};
			if (ia.ShowDialog() == DialogResult.OK)
			{
				varInfo = ia.IndirectVarInfo;
				ctrl.Text = GetVarInfoName(varInfo);
			}
			varIdRef.VarInfo = varInfo;
			return logic;
		}

		public static void InitVarInfo(Hmi.Project.Var.DataVarIdRef varIdRef, ref Hmi.Project.Var.DataVarInfo varInfo, int datatype = 0)
		{
			varInfo = varIdRef.VarInfo;
			if (varInfo == null)
			{
				varInfo = (datatype == 0) ? Hmi.Project.Var.DataVarInfo.WordVar(0) : Hmi.Project.Var.DataVarInfo.BitVar(0, 0, -1, true);
			}
			varIdRef.VarInfo = varInfo;
		}
			/// <summary>
		/// 对窗体中的输入控件添加修改事件，任一值改变后启用“应用”按钮
		/// </summary>
		public static void UpdateEvent(Hmi.UI.Forms.HMIBaseForm form)
		{
			// Walks every nested control; each edit turns the form's Apply button on.
			AddModifyEvent(form.Controls, () => form.SetBtnApplyEnable(true));
		}

		private static void AddModifyEvent(Control.ControlCollection ctrls, Action modify)
		{
			foreach (Control ctrl in ctrls)
			{
				// Each call adds new handlers. Calling it twice on the same controls runs modify
				// twice per edit, which does no harm while modify only sets a state.
				if (ctrl is TextBoxBase || ctrl is ComboBox)
					ctrl.TextChanged += (sender, e) => modify();
				if (ctrl is ComboBox cb)
					cb.SelectedIndexChanged += (sender, e) => modify();
				else if (ctrl is CheckBox chb)
					chb.CheckedChanged += (sender, e) => modify();
				else if (ctrl is RadioButton rb)
					rb.CheckedChanged += (sender, e) => modify();
				else if (ctrl is NumericUpDown nud)
					nud.ValueChanged += (sender, e) => modify();
				else if (ctrl is DataGridView dgv)
					dgv.CellValueChanged += (sender, e) => modify();
				// Recursion reaches controls inside panels, group boxes and tab pages.
				AddModifyEvent(ctrl.Controls, modify);
			}
		}

		/// <summary>
		/// 弹出键盘窗口（画面 keypadWinNo）的位置：按 align（Alignments：上/下/中 与 左/右/中）放在控件 rect 的一侧，
		/// 并限制在屏幕内
		/// </summary>
		public static System.Drawing.Point GetKeypadPos(System.Drawing.Rectangle rect, int align, int keypadWinNo, int winNo)
		{
			var keypad = ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(keypadWinNo);
			// A missing keypad window counts as 0 × 0, so it is placed at the control's edge or
			// centre.
			int w = keypad?.Size.W ?? 0, h = keypad?.Size.H ?? 0;
			var setting = UIHelper.Ins.Project.Setting;
			// The low two bits choose vertical placement (1 above, 2 below, else centred); bits 4
			// and 8 choose horizontal (4 left, 8 right, else centred).
			int vertical = align & 3, horizontal = align & 12;
			int y = vertical == 1 ? rect.Y - h : vertical == 2 ? rect.Bottom : rect.Y + (rect.Height - h) / 2;
			int x = horizontal == 4 ? rect.X - w : horizontal == 8 ? rect.Right : rect.X + (rect.Width - w) / 2;
			// The screen clamp is applied first and the 0 floor last, so a keypad larger than the
			// screen sits at 0. For example, rect (100, 50, 80, 30), a 200 × 120 keypad and align
			// 10 give (180, 80) on an 800-wide screen.
			return new System.Drawing.Point(Math.Max(0, Math.Min(x, setting.ScreenWidth - w)), Math.Max(0, Math.Min(y, setting.ScreenHeight - h)));
		}

		/// <summary>
		/// 画面（如键盘窗口）的预览图：其图元按 width×height 缩放画出；没有该画面时为 null
		/// </summary>
		public static System.Drawing.Bitmap GetBmpByWinNo(int winNo, int width, int height)
		{
			var win = ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(winNo);
			if (win == null || width <= 0 || height <= 0) return null;
			// The caller owns the returned bitmap and must dispose it.
			var bmp = new System.Drawing.Bitmap(width, height);
			using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp))
			{
				g.Clear(win.WinColor.IntToColor());
				if (win.Size.W > 0 && win.Size.H > 0)
					g.ScaleTransform(width * 1f / win.Size.W, height * 1f / win.Size.H);
				foreach (var shape in win.shapes)
					shape.Draw(g);
			}
			return bmp;
		}

		/// <summary>
		/// 字符串的显示长度：非 ASCII 字符（如汉字）算 2
		/// </summary>
		public static int GetLength(this string str)
		{
			// Counted per UTF-16 char, so "ab汉" gives 4.
			return str.Sum(c => c > 127 ? 2 : 1);
		}

		/// <summary>
		/// 获取字符串中的数字，如 "a12b3" 得 123，"第-1组" 得 -1；空串得 -1
		/// </summary>
		public static int GetIntInString(this string str)
		{
			int strInt = -1;
			if (!string.IsNullOrEmpty(str))
			{
				// Every character except digits and '-' is removed before parsing. A non-empty
				// string with no digits leaves "", and a string like "1-2" leaves "1-2"; int.Parse
				// throws a FormatException on both.
				strInt = int.Parse(System.Text.RegularExpressions.Regex.Replace(str, @"[^0-9-]+", ""));
			}
			return strInt;
		}

		/// <summary>
		/// 变量的显示名（标签名或地址）
		/// </summary>
		public static string GetVarInfoName(this Hmi.Project.Var.DataVarInfo varInfo)
		{
			return ProjectControl.Instance.ProjectDeviceControl.GetVarName(varInfo);
		}
			/// <summary>
		/// 对一组控件（含子控件）添加修改事件，任一值改变后启用所在窗体的“应用”按钮
		/// </summary>
		public static void AddEvent(Control.ControlCollection ctrls)
		{
			// The flag is shared by all forms. Each call resets it, and handlers added by earlier
			// calls can still set it.
			controlChanged = false;
			AddModifyEvent(ctrls, () =>
			{
				// The owning form is looked up when the edit happens, so controls added before the
				// form is shown still work.
				controlChanged = true;
				(ctrls.Owner.FindForm() as Hmi.UI.Forms.HMIBaseForm)?.SetBtnApplyEnable(true);
			});
		}

		static bool controlChanged;

		/// <summary>
		/// 最近一次 AddEvent 之后，其控件中是否有值改变过
		/// </summary>
		public static bool IsChangeControl()
		{
			return controlChanged;
		}

		/// <summary>
		/// 表格（数据源为 BindingSource）的当前行上移、下移一行
		/// </summary>
		public static void btnUpMove_Click(DataGridView dgv)
		{
			MoveRow(dgv, -1);
		}

		public static void btnDownMove_Click(DataGridView dgv)
		{
			MoveRow(dgv, 1);
		}

		static void MoveRow(DataGridView dgv, int step)
		{
			BindingSource source = dgv.DataSource as BindingSource;
			// Works only with a BindingSource and a current row; otherwise it does nothing.
			if (source == null || dgv.CurrentRow == null) return;
			int from = dgv.CurrentRow.Index, to = from + step;
			// Moves past either end are ignored, so the first row cannot move up and the last
			// cannot move down.
			if (to < 0 || to >= source.Count) return;
			object item = source[from];
			// Removing the item and inserting it again moves it in the bound list. For example,
			// from 2 with step −1 it lands at 1. The current cell then follows it so the selection
			// stays on the moved row.
			source.RemoveAt(from);
			source.Insert(to, item);
			dgv.CurrentCell = dgv.Rows[to].Cells[0];
		}

		/// <summary>
		/// 数据类型的取值范围
		/// </summary>
		public static void GetRange(ref double max, ref double min, DigitalTypes type)
		{
			GetMaxMinValue(type, out max, out min);
		}

		/// <summary>
		/// 按数据类型（Word、DWord…）与格式（BCD、Hex、Signed、Unsigned、Float）取值范围
		/// </summary>
		public static DataRange GetValueRange(string type, string fmt)
		{
			// The type and format strings are turned into a DigitalTypes value first, then the
			// limits are read for that type.
			GetMaxMinValue(GetDigitalTypes(type, fmt), out double max, out double min);
			return new DataRange { Max = max, Min = min };
		}

		/// <summary>
		/// 一个该类型的值在此寄存器中所占的地址数：按位寻址的寄存器为位数，其余为字数（至少 1）
		/// </summary>
		public static int GetAddrSpace(string dataTypeStr, Hmi.Project.Var.DataVarInfo varInfo)
		{
			int bits;
			// Enum.Parse throws for a name that is not a VarDataTypes member. Types not listed
			// here count as 16 bits.
			switch ((VarDataTypes)Enum.Parse(typeof(VarDataTypes), dataTypeStr))
			{
				case VarDataTypes.Bit:
					bits = 1;
					break;
				case VarDataTypes.Byte:
					bits = 8;
					break;
				case VarDataTypes.DWord:
				case VarDataTypes.DWordOrder:
					bits = 32;
					break;
				case VarDataTypes.DDWord:
					bits = 64;
					break;
				default:
					bits = 16;
					break;
			}
			// A register with data type 1 is addressed by bit. For example, a DWord takes 32
			// addresses there but 2 on a word register, and a Byte rounds up to 1 word.
			if (ProjectControl.Instance.ProjectDeviceControl.GetRegDataType(varInfo.DevId, varInfo.RegType) == 1)
				return bits;
			return Math.Max(1, bits / 16);
		}

		/// <summary>
		/// 由图片文件的数据得到位图
		/// </summary>
		public static System.Drawing.Bitmap GetBitmapFromData(byte[] data)
		{
			using (var ms = new System.IO.MemoryStream(data))
			using (var img = System.Drawing.Image.FromStream(ms))
			{
				// GDI+ needs the stream for as long as an image made from it lives, so a separate
				// Bitmap copy is returned before the stream is disposed.
				return new System.Drawing.Bitmap(img);
			}
		}

		/// <summary>
		/// 把图片画成 width×height 的位图，按控件的方式旋转（360 - 角度，绕中心）并镜像（1 左右，2 左右上下，3 上下）
		/// </summary>
		public static System.Drawing.Bitmap RoateBitmap(System.Drawing.Bitmap bitmap, float rotateAngle, int width, int height, int mirrorState)
		{
			var result = new System.Drawing.Bitmap(width, height);
			using (var g = System.Drawing.Graphics.FromImage(result))
			{
				var matrix = new System.Drawing.Drawing2D.Matrix();
				// Angles of 0, 360 or more, or below 0, skip the rotation.
				if (rotateAngle > 0 && rotateAngle < 360)
					matrix.RotateAt(360 - rotateAngle, new System.Drawing.PointF(width / 2f, height / 2f));
				if (mirrorState == 1 || mirrorState == 2)
				{
					// Mirrors are added after the rotation. Each flip is followed by a shift of
					// the full width or height, so the image stays inside the bitmap.
					matrix.Scale(-1f, 1f, System.Drawing.Drawing2D.MatrixOrder.Append);
					matrix.Translate(width, 0, System.Drawing.Drawing2D.MatrixOrder.Append);
				}
				if (mirrorState == 2 || mirrorState == 3)
				{
					matrix.Scale(1f, -1f, System.Drawing.Drawing2D.MatrixOrder.Append);
					matrix.Translate(0, height, System.Drawing.Drawing2D.MatrixOrder.Append);
				}
				g.Transform = matrix;
				g.DrawImage(bitmap, 0, 0, width, height);
			}
			return result;
		}

		/// <summary>
		/// GIF 图片部件的资源：path 不为空时把该文件加为 resIdRef 的资源（旧资源留给撤销，命令移出历史时才释放），图片配置取部件大小；
		/// 动图资源补上动图配置（旧版本保存的没有）；按旧大小缓存的首帧清掉，下次绘制按部件大小重画
		/// </summary>
		public static void SetGifResourceItem(GGifPicUnit unit, ResIdRef resIdRef, string path, GifConfig.PictureFormat format)
		{
			var resources = ProjectControl.Instance.ProjectResourceControl;
			if (!string.IsNullOrEmpty(path))
			{
				// The image config is sized to the unit, so the new resource matches what is on
				// screen.
				resources.AddImageRes(path, resources.CreateConfig(path, unit.Size), resIdRef);
			}
			if (resIdRef.Item is GifProjectResourceItem gif && gif.GifConfig == null)
			{
				gif.GifConfig = new GifConfig();
			}
			if (resIdRef.Item != null)
			{
				// This runs after any replacement, so the cleared first-frame key belongs to the
				// resource now referenced.
				ResourceCache.Remove(resIdRef.Item.GetHash() + "|First");
			}
		}

		/// <summary>
		/// 文件是否被其他程序独占
		/// </summary>
		public static bool IsOccupied(string path)
		{
			if (!System.IO.File.Exists(path))
				return false;
			try
			{
				// The open allows others to read and write, so it fails only when another handle
				// denies sharing. Errors other than IOException, such as access denied, are not
				// caught.
				using (new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite))
				{
					return false;
				}
			}
			catch (System.IO.IOException)
			{
				return true;
			}
		}
	}

}
