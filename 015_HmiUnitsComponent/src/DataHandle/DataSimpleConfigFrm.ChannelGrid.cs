/*
 * Drives the channel grid of the form that configures a data block as sampling channels. It
 * handles moving a channel up, editing a channel's data type and format through the grid's combo
 * boxes, checking string word counts, showing an address picker button over a cell, and wiring
 * form-level events. Grid rows map by index onto the subset of dataSimpleUnit.ChannelSetLst whose
 * IsContinue equals chkContinueAddr.Checked, so each handler filters the list that way before
 * indexing it. The editing combo boxes for the Ctype and CFormat columns are tracked in preCtype
 * and preCFormat, keyed by row. After a model change the handlers call ReUpdataChannel, or rebuild
 * channelDisPlayers and rebind the grid.
 */
using Hmi.BaseTool;
using Hmi.Project.Control;
using Hmi.Project.Enums;
using Hmi.Project.Modules;
using Hmi.Project.Units.Data;
using Hmi.Project.Var;
using Hmi.UI.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Hmi.Units.Component.DataHandle
{
	/// <summary>
	/// 以采样通道方式配置数据块的窗体
	/// </summary>
	public partial class DataSimpleConfigFrm : HMIBaseForm
	{
		/// <summary>
		/// 上移
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void UpChannel_Click(object sender, EventArgs e)
		{
			// With no selected row there is nothing to move.
			if (this.SimpleChanelSetdgv.CurrentRow == null) return;

			if (this.SimpleChanelSetdgv.CurrentRow.Index <= 0)
			{
				MessageBox.Show(LanguageHelper.Ins.GetValueFromText("已是第一行"));
				return;
			}

			// The grid is bound to channelDisPlayers, which is built with the same IsContinue
			// filter, so the row index is also the channel's position in the filtered list below.
			int curIndex = this.SimpleChanelSetdgv.CurrentRow.Index;

			// The swap is done on this filtered copy and written back into ChannelSetLst only
			// after both channels have been adjusted.
			var ContAddrChanel = dataSimpleUnit.ChannelSetLst.ToList().FindAll(t => t.IsContinue == chkContinueAddr.Checked);

			var preChannel = ContAddrChanel[curIndex - 1];
			var thisChannel = ContAddrChanel[curIndex];

			// In continuous-address mode the two channels also exchange addresses so the block
			// stays contiguous. In the other mode only their order changes.
			if (this.SimpleChanelSetdgv.Rows.Count > 0 && this.chkContinueAddr.Checked)
			{
				// For a CodeSys label channel, the channel moving up takes a clone of its
				// predecessor's variable. The predecessor is then pointed at the label that
				// follows that variable in the same parent node.
				if (thisChannel.VarInfo.UsedLabelType == LabelUsedType.UsedCodeSysLabel)
				{
					thisChannel.VarInfo = preChannel.VarInfo.Clone();
					thisChannel.Addr = PartHelper.GetVarInfoName(thisChannel.VarInfo);

					var preCodeNode = ProjectControl.Instance.ProjectPortVarControl.GetCodeSysByNode(thisChannel.VarInfo.UsedLabelName, thisChannel.VarInfo.DevId);

					// If the node, its parent or a following label cannot be found, nextCodeNode
					// is null and preChannel keeps its variable info unchanged.
					var nextCodeNode = preCodeNode?.ParentNode?.GetNextLabel(preCodeNode?.NodeName, 1)?.VarInfo;
					if (nextCodeNode != null)
					{

						preChannel.VarInfo.UsedLabelType = nextCodeNode.DataVar.UsedLabelType;
						preChannel.VarInfo.UsedLabelName = nextCodeNode.DataVar.UsedLabelName;
						preChannel.VarInfo.Count = nextCodeNode.DataVar.Count;
						preChannel.VarInfo.CodesysCount = nextCodeNode.DataVar.CodesysCount;
						preChannel.VarInfo.Addr = nextCodeNode.DataVar.Addr;
						preChannel.VarInfo.CodeSysType = nextCodeNode.DataVar.CodeSysType;
						preChannel.VarInfo.DBId = nextCodeNode.DataVar.DBId;
						preChannel.VarInfo.DevId = nextCodeNode.DataVar.DevId;
						preChannel.VarInfo.StaNo = nextCodeNode.DataVar.StaNo;


						// Data types above String are stored as String. Otherwise preChannel takes
						// thisChannel's data type, not the data type of the next label.
						preChannel.VarInfo.DataType = (nextCodeNode.DataVar.DataType) > (short)VarDataTypes.String ? (short)VarDataTypes.String : thisChannel.VarInfo.DataType;
						preChannel.VarInfo.DataFmt = nextCodeNode.DataVar.DataFmt;

						preChannel.Addr = PartHelper.GetVarInfoName(preChannel.VarInfo);
					}

				}
				else
				{
					// Register-address branch: the channel moving up takes its predecessor's start
					// address, and the predecessor is placed directly after it.
					int tmpAddr = preChannel.VarInfo.Addr;

					thisChannel.VarInfo.Addr = tmpAddr;

					thisChannel.Addr = PartHelper.GetVarInfoName(thisChannel.VarInfo);

					var thisRegInfo = ProjectControl.Instance.ProjectPortVarControl.GetOutReginfo(thisChannel.VarInfo.DBId, thisChannel.VarInfo.RegType);

					if (thisRegInfo == null)
					{
						// A channel whose DBId and RegType resolve to no register stops the move
						// with an exception before either list is changed.
						throw new Exception(string.Format(LanguageHelper.Ins.GetValueFromText("无法找到dbid={0},regtype={1}的数据"), thisChannel.VarInfo.DBId, thisChannel.VarInfo.RegType));
					}

					// Enum.Parse throws if the register's DataType string does not name a
					// VarDataTypes member.
					VarDataTypes vdt = (VarDataTypes)Enum.Parse(typeof(VarDataTypes), thisRegInfo.DataType);


					int addrLength;

					short dataType = thisChannel.VarInfo.DataType;
					// For strings the length is WordNum * 4 divided by the register type's numeric
					// value, rounded up. For example, WordNum 3 with a type value of 8 gives 12 /
					// 8 = 1.5, which becomes 2. Other data types use integer division of dataType
					// by that value, so 16 / 16 gives 1.
					if (dataType == 32)   //字符串
					{
						addrLength = (int)Math.Ceiling(thisChannel.WordNum * 4f * 1d / (short)vdt);

					}
					else
					{
						addrLength = dataType / (short)vdt;
					}

					int preNewAddr = thisChannel.VarInfo.Addr + addrLength;

					//如果越界，只能重新计算前面的一个
					if (preNewAddr > thisRegInfo.GetAddrMax(true))
					{
						// The new address is clamped to GetAddrMax(true), the highest address the
						// register allows.
						preNewAddr = (int)thisRegInfo.GetAddrMax(true);
					}

					preChannel.VarInfo.Addr = preNewAddr;
					preChannel.Addr = PartHelper.GetVarInfoName(preChannel.VarInfo);


				}

			}

			// Exchange the two positions in the filtered copy.
			ContAddrChanel[curIndex - 1] = thisChannel;
			ContAddrChanel[curIndex] = preChannel;

			// The whole filtered group is removed and appended again in its new order. Channels of
			// the other IsContinue value keep their relative order ahead of this group.
			dataSimpleUnit.ChannelSetLst.RemoveAll(t => ContAddrChanel.Contains(t));
			dataSimpleUnit.ChannelSetLst.AddRange(ContAddrChanel);

			// Rebuild the display list from the reordered ChannelSetLst so the grid reflects the
			// swap.
			channelDisPlayers = dataSimpleUnit.ChannelSetLst.ToList().FindAll(t => t.IsContinue == chkContinueAddr.Checked);

			SortChannelNumber();

			FirstSetTypeAndFmt();

			// Rebinding discards per-row cell settings. The two swapped rows then get their type
			// and format options reapplied at their new indexes, and the read-only states are
			// restored.
			this.SimpleChanelSetdgv.DataSource = channelDisPlayers;

			ReSetTypeAndFmt(thisChannel.VarInfo, curIndex - 1, null);
			ReSetTypeAndFmt(preChannel.VarInfo, curIndex, null);

			SetChanelsReadOnly(channelDisPlayers);

			int newDataCount = this.SimpleChanelSetdgv.RowCount;
			if (newDataCount > 0)
			{
				// Keep the selection on the moved channel, which now sits one row higher.
				this.SimpleChanelSetdgv.CurrentCell = this.SimpleChanelSetdgv.Rows[curIndex - 1].Cells[0];
			}
		}



		private void cmbFrequencyUnit_IndexChanged(object sender, EventArgs e)
		{
			ComboBox cmb = sender as ComboBox;
			bool isTimespan = cmb.SelectedIndex == 0;
		}

		private void cmbCycleUnit_IndexChanged(object sender, EventArgs e)
		{
			ComboBox cmb = sender as ComboBox;
			bool isTimespan = cmb.SelectedIndex == 0;
		}

		private void CmbTrigerCondition_SelectedIndexChanged(object sender, EventArgs e)
		{
			// In bit-trigger mode the reset checkbox caption uses the trigger text before the
			// first '-'. For example, "A-B" yields "A". Text without a '-' leaves the caption
			// unchanged.
			if (this.rdoBit.Checked)
			{
				int idx = this.cmbTrigerCondition.Text.IndexOf('-');
				if (idx != -1)
				{
					this.chkResetState.Text = string.Format(LanguageHelper.Ins.GetValueFromText("采样结束后设置为{0}"), this.cmbTrigerCondition.Text.Substring(0, idx));
				}
			}

		}


		private void DataStyle_Changed(object sender, EventArgs e)
		{
			// Returns when the current cell is the format column (3), so this handler only acts
			// while the type column is being edited.
			if (this.SimpleChanelSetdgv.CurrentCell.ColumnIndex == 3) return;

			ComboBox state = null;

			// Only the combo registered for the current row by EditingControlShowing is acted on.
			// Any other combo leaves state null and the handler does nothing.
			if (preCtype.ContainsKey(this.SimpleChanelSetdgv.CurrentRow.Index))
			{
				state = preCtype[this.SimpleChanelSetdgv.CurrentRow.Index];
			}


			if (state != null && state.SelectedValue != null)
			{
				int index = this.SimpleChanelSetdgv.CurrentRow.Index;
				if (chkContinueAddr.Checked)
				{
					var continueAddrChannel = dataSimpleUnit.ChannelSetLst.ToList().FindAll(t => t.IsContinue == true);
					this.SimpleChanelSetdgv.Rows[index].Cells[3].ReadOnly = false;
					// Word counts per type: Byte 0.5, Word 1, DWord 2, DDWord 4, String 1. Byte
					// and Word cannot hold Float, so Float becomes Unsigned. The word-count column
					// (4) is editable only for String. String forces the format to Unsigned and
					// locks the format column.
					switch (state.SelectedValue as string)
					{
						case "Byte":
							channelDisPlayers[index].WordNum = 0.5f;
							if (this.SimpleChanelSetdgv.Rows[index].Cells[3].Value.ToString() == "Float")
								this.SimpleChanelSetdgv.Rows[index].Cells[3].Value = "Unsigned";
							this.SimpleChanelSetdgv.Rows[index].Cells[4].ReadOnly = true;
							this.SimpleChanelSetdgv.Rows[index].Cells[3].ReadOnly = false;

							break;
						case "Word":
							channelDisPlayers[index].WordNum = 1;
							if (this.SimpleChanelSetdgv.Rows[index].Cells[3].Value.ToString() == "Float")
								this.SimpleChanelSetdgv.Rows[index].Cells[3].Value = "Unsigned";
							this.SimpleChanelSetdgv.Rows[index].Cells[4].ReadOnly = true;
							this.SimpleChanelSetdgv.Rows[index].Cells[3].ReadOnly = false;
							break;
						case "DWord":
							channelDisPlayers[index].WordNum = 2;
							//基于dword数据类型，可以设定为float
							this.SimpleChanelSetdgv.Rows[index].Cells[4].ReadOnly = true;
							this.SimpleChanelSetdgv.Rows[index].Cells[3].ReadOnly = false;
							break;
						case "DDWord":
							channelDisPlayers[index].WordNum = 4;
							//基于dword数据类型，可以设定为float
							this.SimpleChanelSetdgv.Rows[index].Cells[4].ReadOnly = true;
							this.SimpleChanelSetdgv.Rows[index].Cells[3].ReadOnly = false;
							break;
						case "String":
							channelDisPlayers[index].WordNum = 1;
							this.SimpleChanelSetdgv.Rows[index].Cells[4].ReadOnly = false;
							if (this.SimpleChanelSetdgv.Rows[index].Cells[3].Value.ToString() != "Unsigned")
							{
								this.SimpleChanelSetdgv.Rows[index].Cells[3].Value = "Unsigned";
								MessageBox.Show(LanguageHelper.Ins.GetValueFromText("String类型将默认格式为Unsigned"));
							}
							this.SimpleChanelSetdgv.Rows[index].Cells[3].ReadOnly = true;
							break;
					}

					// The switch is keyed on the combo's SelectedValue, but the channel stores the
					// combo's displayed Text as its DataStyle.
					continueAddrChannel[index].DataStyle = state.Text;
				}
				else
				{
					// Same rules as above, applied to the channels with discontinuous addresses.
					List<SimpleChannel> ContAddrChanel = dataSimpleUnit.ChannelSetLst.ToList().FindAll(t => t.IsContinue == false);

					switch (state.SelectedValue as string)
					{
						case "Byte":
							ContAddrChanel[index].WordNum = 0.5f;
							if (this.SimpleChanelSetdgv.Rows[index].Cells[3].Value.ToString() == "Float")
								this.SimpleChanelSetdgv.Rows[index].Cells[3].Value = "Unsigned";
							this.SimpleChanelSetdgv.Rows[index].Cells[4].ReadOnly = true;
							this.SimpleChanelSetdgv.Rows[index].Cells[3].ReadOnly = false;

							break;
						case "Word":
							ContAddrChanel[index].WordNum = 1;
							if (this.SimpleChanelSetdgv.Rows[index].Cells[3].Value.ToString() == "Float")
								this.SimpleChanelSetdgv.Rows[index].Cells[3].Value = "Unsigned";
							this.SimpleChanelSetdgv.Rows[index].Cells[4].ReadOnly = true;
							this.SimpleChanelSetdgv.Rows[index].Cells[3].ReadOnly = false;
							break;
						case "DWord":
							ContAddrChanel[index].WordNum = 2;
							//基于dword数据类型，可以设定为float
							this.SimpleChanelSetdgv.Rows[index].Cells[4].ReadOnly = true;
							this.SimpleChanelSetdgv.Rows[index].Cells[3].ReadOnly = false;
							break;
						case "DDWord":
							ContAddrChanel[index].WordNum = 4;
							//基于dword数据类型，可以设定为float
							this.SimpleChanelSetdgv.Rows[index].Cells[4].ReadOnly = true;
							this.SimpleChanelSetdgv.Rows[index].Cells[3].ReadOnly = false;
							break;
						case "String":
							ContAddrChanel[index].WordNum = 1;
							this.SimpleChanelSetdgv.Rows[index].Cells[4].ReadOnly = false;
							if (this.SimpleChanelSetdgv.Rows[index].Cells[3].Value.ToString() != "Unsigned")
							{
								this.SimpleChanelSetdgv.Rows[index].Cells[3].Value = "Unsigned";
								MessageBox.Show(LanguageHelper.Ins.GetValueFromText("String类型将默认格式为Unsigned"));
							}
							this.SimpleChanelSetdgv.Rows[index].Cells[3].ReadOnly = true;
							break;
					}

					ContAddrChanel[index].DataStyle = state.Text;
				}

				ReUpdataChannel();

				// EndEdit commits the pending combo edit to the cell, and Refresh redraws the
				// changed cells.
				this.SimpleChanelSetdgv.EndEdit();
				this.SimpleChanelSetdgv.Refresh();
			}
		}

		private void DataFormat_Changed(object sender, EventArgs e)
		{
			// Returns when the current cell is the type column (2), mirroring the guard in
			// DataStyle_Changed.
			if (this.SimpleChanelSetdgv.CurrentCell.ColumnIndex == 2) return;

			ComboBox state = null;

			if (preCFormat.ContainsKey(this.SimpleChanelSetdgv.CurrentRow.Index))
			{
				state = preCFormat[this.SimpleChanelSetdgv.CurrentRow.Index];
			}


			if (state != null && state.SelectedValue != null)
			{
				int index = this.SimpleChanelSetdgv.CurrentRow.Index;
				if (chkContinueAddr.Checked)
				{
					var continueAddrChannel = dataSimpleUnit.ChannelSetLst.ToList().FindAll(t => t.IsContinue == true);
					// Float needs at least a double word. A Word, Byte or String row is promoted
					// to DWord if the Ctype column offers it, otherwise to DDWord, and its word
					// count becomes 2 or 4 to match.
					if (string.Equals(state.SelectedValue.ToString(), "Float"))
					{
						if (this.SimpleChanelSetdgv.Rows[index].Cells[2].Value.ToString() == "Word" || this.SimpleChanelSetdgv.Rows[index].Cells[2].Value.ToString() == "Byte" || this.SimpleChanelSetdgv.Rows[index].Cells[2].Value.ToString() == "String")
						{
							string tmp = (this.Ctype.DataSource as BindingList<string>).Contains("DWord") ? "DWord" : "DDWord";
							this.SimpleChanelSetdgv.Rows[index].Cells[2].Value = tmp;
							this.SimpleChanelSetdgv.Rows[index].Cells[4].Value = tmp == "DWord" ? 2 : 4;
							continueAddrChannel[index].DataFormat = state.Text;
							continueAddrChannel[index].DataStyle = tmp;
							continueAddrChannel[index].WordNum = tmp == "DWord" ? 2 : 4;
						}

					}

					// Any other format is stored only when it differs from the channel's current
					// value.
					if (continueAddrChannel[index].DataFormat != state.Text)
					{
						continueAddrChannel[index].DataFormat = state.Text;
					}

				}
				else
				{

					var ContAddrChanel = dataSimpleUnit.ChannelSetLst.ToList().FindAll(t => t.IsContinue == false);



					if (string.Equals(state.SelectedValue.ToString(), "Float"))
					{
						if (this.SimpleChanelSetdgv.Rows[index].Cells[2].Value.ToString() == "Word" || this.SimpleChanelSetdgv.Rows[index].Cells[2].Value.ToString() == "Byte" || this.SimpleChanelSetdgv.Rows[index].Cells[2].Value.ToString() == "String")
						{
							string tmp = (this.Ctype.DataSource as BindingList<string>).Contains("DWord") ? "DWord" : "DDWord";
							this.SimpleChanelSetdgv.Rows[index].Cells[2].Value = tmp;
							this.SimpleChanelSetdgv.Rows[index].Cells[4].Value = tmp == "DWord" ? 2 : 4;
							ContAddrChanel[index].DataFormat = state.Text;
							ContAddrChanel[index].DataStyle = tmp;
							ContAddrChanel[index].WordNum = tmp == "DWord" ? 2 : 4;
						}
					}


					if (ContAddrChanel[index].DataFormat != state.Text)
					{
						ContAddrChanel[index].DataFormat = state.Text;
					}
				}

				ReUpdataChannel();

				this.SimpleChanelSetdgv.EndEdit();
				this.SimpleChanelSetdgv.Refresh();
			}
		}

		private void DgvText_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
		{
			if (e.Value == null)
			{
			}
		}

		private void DgvText_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (e.Value == null) return;

			if (e.ColumnIndex == 2)
			{


			}
		}

		private void DgvSampleChannel_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			// Validation applies only to the word-count column (4) of rows whose type is String.
			if (e.ColumnIndex == 4 && e.RowIndex >= 0)
			{
				DataGridView dgv = sender as DataGridView;
				string colType = dgv[2, e.RowIndex].Value.ToString();

				if (colType == "String")
				{
					short maxCount = ConstValueBase.MaxByteCount;
					short wordCnt;

					// In continuous mode the limit comes from the address currently entered in
					// gapReadAddr.
					if (chkContinueAddr.Checked)
					{
						//取地址界面的值
						DataVarInfo info = this.gapReadAddr.GetAddrInfo(false);

						maxCount = PartHelper.GetRegMaxCnt(info);

					}
					else
					{
						List<SimpleChannel> curChanel = this.dataSimpleUnit.ChannelSetLst.FindAll(t => t.IsContinue == false);

						if (e.RowIndex < curChanel.Count)
						{
							DataVarInfo info = curChanel[e.RowIndex].VarInfo;

							// CodeSys label channels use the fixed ConstValueBase.MaxByteCount.
							// Register channels use the limit for their device register's type. If
							// the row is out of range or the type string does not parse, the
							// MaxByteCount default stays.
							if (info.UsedLabelType == LabelUsedType.UsedCodeSysLabel)
							{
								maxCount = ConstValueBase.MaxByteCount;
							}
							else
							{

								var regInf = ProjectControl.Instance.ProjectDeviceControl.GetReg(info.DevId, info.RegType);
								VarDataTypes vdt;
								if (Enum.TryParse<VarDataTypes>(regInf.DataType, out vdt))
								{
									maxCount = PartHelper.GetRegMaxCnt(info, vdt);
								}


							}
						}
					}

					// Accepted input is an integer from 1 to maxCount. For example, with maxCount
					// 20, "0", "25" and "abc" are rejected. CancelEdit then restores the cell's
					// previous value.
					if (!(short.TryParse(dgv[4, e.RowIndex].EditedFormattedValue.ToString(), out wordCnt) && wordCnt >= 1
						&& wordCnt <= maxCount))
					{
						MessageBox.Show(LanguageHelper.Ins.GetValueFromText("输入字数无效, 请重新输入") + "\r\n"
						   + LanguageHelper.Ins.GetValueFromText("字数范围") + "[1 ~ " + maxCount + "]", LanguageHelper.Ins.GetValueFromText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
						dgv.CancelEdit();
					}
				}
			}
		}

		private void SimpleChanelSetdgv_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex == -1) return;
			DataGridView dgv = sender as DataGridView;
			if (dgv.CurrentCell.ColumnIndex == 4)
			{
				// A word count of 0 is replaced with 1. Setting the value raises this event again,
				// and that second pass sees "1".
				if (dgv.Rows[e.RowIndex].Cells[4].Value.ToString() == "0")
				{
					dgv.Rows[e.RowIndex].Cells[4].Value = 1;

					ReUpdataChannel();

					this.SimpleChanelSetdgv.Refresh();
				}


				ReUpdataChannel();
				this.SimpleChanelSetdgv.Refresh();
				// After a word-count change the channels are recalculated and the block capacity
				// is updated.
				SetCapacoty(true);
			}

		}



		private void SimpleChanelSetdgv_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
		}

		private void SimpleChanelSetdgv_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			DataGridView dgv = sender as DataGridView;
			// DataGridView reuses its editing combo boxes, so handlers are first detached from
			// every previously tracked combo. The current combo is then subscribed exactly once,
			// because -= comes before +=.
			if (dgv.CurrentCell.OwningColumn.Name.Equals("Ctype"))
			{
				if (e.Control is ComboBox)
				{
					ComboBox cmb = e.Control as ComboBox;

					if (preCtype != null && preCtype.Count > 0)
					{
						foreach (ComboBox item in preCtype.Values)
						{
							item.SelectedValueChanged -= DataStyle_Changed;
						}
					}

					if (preCFormat != null && preCFormat.Count > 0)
					{
						foreach (ComboBox item in preCFormat.Values)
						{
							item.SelectedValueChanged -= DataFormat_Changed;
						}
					}

					cmb.SelectedValueChanged -= DataStyle_Changed;
					cmb.SelectedValueChanged += DataStyle_Changed;

					// Both dictionaries are reset to hold only this row's combo, which is how
					// DataStyle_Changed and DataFormat_Changed find it through CurrentRow.Index.
					this.preCtype.Clear();
					this.preCFormat.Clear();
					this.preCtype.Add(dgv.CurrentCell.RowIndex, cmb);
				}
			}
			if (dgv.CurrentCell.OwningColumn.Name.Equals("CFormat"))
			{
				if (e.Control is ComboBox)
				{
					ComboBox cmb = e.Control as ComboBox;

					if (preCtype != null && preCtype.Count > 0)
					{
						foreach (ComboBox item in preCtype.Values)
						{
							item.SelectedValueChanged -= DataStyle_Changed;
						}
					}

					if (preCFormat != null && preCFormat.Count > 0)
					{
						foreach (ComboBox item in preCFormat.Values)
						{
							item.SelectedValueChanged -= DataFormat_Changed;
						}
					}


					cmb.SelectedValueChanged -= DataFormat_Changed;
					cmb.SelectedValueChanged += DataFormat_Changed;

					this.preCtype.Clear();
					this.preCFormat.Clear();
					this.preCFormat.Add(dgv.CurrentCell.RowIndex, cmb);
				}
			}
		}

		private void CmbType_Leave(object sender, EventArgs e)
		{
			ComboBox cmb = sender as ComboBox;
			// Detaching on Leave stops value changes made outside an edit session from reaching
			// DataStyle_Changed.
			cmb.SelectedValueChanged -= DataStyle_Changed;
		}

		private void CmbFmt_Leave(object sender, EventArgs e)
		{
			ComboBox cmb = sender as ComboBox;
			// Detaching on Leave stops value changes made outside an edit session from reaching
			// DataFormat_Changed.
			cmb.SelectedValueChanged -= DataFormat_Changed;
		}

		/// <summary>
		/// 设置地址按钮激活
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SimpleChanelSetdgv_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			DataGridView dgv = sender as DataGridView;
			// A click on a button cell in column 2 opens the variable selection for a
			// discontinuous channel.
			if (dgv.CurrentCell != null && dgv.CurrentCell.GetType().Name == "DataGridViewButtonCell" && dgv.CurrentCell.ColumnIndex == 2)
			{
				SetDisContinueChannelVarInfo();
			}
		}

		private void SimpleChanelSetdgv_CellEnter(object sender, DataGridViewCellEventArgs e)
		{
			// Any earlier overlay button is removed and btnInfo cleared, so at most one "..."
			// button exists at a time.
			this.SimpleChanelSetdgv.Controls.Clear();
			btnInfo.Clear();

			// The address column (1) gets a picker button only when addresses are not continuous.
			if (e.ColumnIndex == 1 && !chkContinueAddr.Checked)
			{
				Rectangle r = this.SimpleChanelSetdgv.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
				Button btn = new Button()
				{
					Text = "...",
					BackColor = Color.White
				};

				btn.Name = "btn";
				btn.Font = new Font("Calibri", 9);
				btn.Visible = true;
				btn.Location = r.Location;
				// The button sits at the cell's right edge and is the row height plus 15 wide,
				// capped at the cell width. For example, a cell 22 high and 120 wide gives a
				// button 37 wide and 21 high.
				btn.Width = (r.Height + 15 < r.Width) ? r.Height + 15 : r.Width;
				btn.Height = r.Height - 1;

				btn.Location = new Point(r.Right - btn.Width, r.Y);
				btn.Click += new EventHandler(Btn_Click);
				this.SimpleChanelSetdgv.Controls.Add(btn);

				// btnInfo records the button's column and row so the paint handlers can reposition
				// it.
				btnInfo.Add(btn, new int[] { e.ColumnIndex, e.RowIndex });
			}
			if (e.ColumnIndex == 2 && e.RowIndex >= 0)
			{
				// Entering the type column (2) rebuilds the display list and reapplies that row's
				// type and format options.
				channelDisPlayers = dataSimpleUnit.ChannelSetLst.ToList().FindAll(t => t.IsContinue == chkContinueAddr.Checked);
				ReSetTypeAndFmt(channelDisPlayers[e.RowIndex].VarInfo, e.RowIndex, null);
			}
		}

		private void Btn_Click(object sender, EventArgs e)
		{
			SetDisContinueChannelVarInfo();
		}

		private void SimpleChanelSetdgv_RowHeightChanged(object sender, DataGridViewRowEventArgs e)
		{
			// Only the button recorded in btnInfo is redrawn after a row height change.
			if (this.SimpleChanelSetdgv.Controls.ContainsKey("btn"))
			{
				Button btn = this.SimpleChanelSetdgv.Controls["btn"] as Button;
				if (btnInfo.ContainsKey(btn))
				{
					btn.Refresh();
				}
			}

		}

		private void SimpleChanelSetdgv_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
		{
			// Only the button recorded in btnInfo is redrawn after a column width change.
			if (this.SimpleChanelSetdgv.Controls.ContainsKey("btn"))
			{
				Button btn = this.SimpleChanelSetdgv.Controls["btn"] as Button;
				if (btnInfo.ContainsKey(btn))
				{
					btn.Refresh();
				}
			}

		}

		private void SimpleChanelSetdgv_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
		{
			if (this.SimpleChanelSetdgv.Controls.ContainsKey("btn"))
			{
				Button btn = this.SimpleChanelSetdgv.Controls["btn"] as Button;
				if (btnInfo.ContainsKey(btn))
				{
					// After each row paint the button is re-laid over its recorded cell with the
					// same sizing rule, so it follows scrolling and resizing.
					Rectangle r = this.SimpleChanelSetdgv.GetCellDisplayRectangle(btnInfo[btn][0], btnInfo[btn][1], true);

					btn.Width = (r.Height + 15 < r.Width) ? r.Height + 15 : r.Width;
					btn.Height = r.Height - 1;

					btn.Location = new Point(r.Right - btn.Width, r.Y);
				}
			}
		}

		#region 控件事件实现
		private void GeneralAddrPanelEventRegister()
		{
			this.FormClosing += (sender, e) =>
			{
				// Closing with any result other than OK or Cancel runs OnCancel. In every case the
				// combo handlers are detached.
				if (DialogResult != DialogResult.OK && DialogResult != DialogResult.Cancel)
				{
					OnCancel();
				}

				if (preCtype != null && preCtype.Count > 0)
				{
					foreach (var item in preCtype.Values)
					{
						item.SelectedValueChanged -= DataStyle_Changed;
					}
				}


				if (preCFormat != null && preCFormat.Count > 0)
				{
					foreach (var item in preCFormat.Values)
					{
						item.SelectedValueChanged -= DataFormat_Changed;
					}
				}
			};

			this.gapReadAddr.SelectedTypeChanged += (sender, e) =>
			{
				// A change of register type in gapReadAddr refreshes the register type used by the
				// channels.
				this.UpdataRegType();
			};

			this.gapReadAddr.AddrValueChanged += (sender, e) =>
			{
				// A change of start address in gapReadAddr reloads the continuous channel display.
				this.LoadCotinueChannelDisplay();
			};
		}
		#endregion
	}

}
