/*
 * Inserts a channel row below the selected one, or moves the selected row down one place, in the
 * channel grid of a data group editor. Both handlers work on the subset of
 * dataSimpleUnit.ChannelSetLst whose IsContinue flag matches the "continuous address" checkbox;
 * that subset is what the grid shows, so grid row indices are indices into it. In continuous mode
 * the channels after the edited position are re-addressed so they keep following one another: by
 * walking to following labels for CodeSys and user labels, or by adding an address step for plain
 * device registers. Each edit then writes the subset back to the end of ChannelSetLst, rebuilds
 * channelDisPlayers from it, renumbers and rebinds the grid, and reapplies the type/format columns
 * and read-only state.
 */
using Hmi.BaseTool;
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.Project.Enums;
using Hmi.Project.Modules.FormDisplayUnit;
using Hmi.Project.Units;
using Hmi.Project.Units.Data;
using Hmi.Project.Var;
using Hmi.UI.Forms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Hmi.Units.Component.DataHandle
{
    /// <summary>
    /// 简化组设置
    /// </summary>
    public partial class DataSimpleConfigFrm : HMIBaseForm
    {
        /// <summary>
        /// Inserts a new channel right after the selected grid row, taking its address from the
        /// address picker (gapReadAddr); with no selected row it falls back to AddChanel_Click and
        /// appends instead.
        /// </summary>
        private void InsertChannel_Click(object sender, EventArgs e)
        {
            if ((SimpleChanelSetdgv.CurrentRow == null) || (SimpleChanelSetdgv.CurrentRow.Index < 0))
            {
                AddChanel_Click(sender, e);
            }
            else
            {
                // Grid row index, which is also the index into the filtered channel list built
                // below; the new channel goes to index + 1.
                var index = SimpleChanelSetdgv.CurrentRow.Index;
                SimpleChannel sc = new SimpleChannel();
                // The group name is reduced to the digits of the text before the first ':', and
                // the group number is parsed from the text box, so a non-numeric entry throws
                // here.
                sc.SimpleGroupName = simpleConfig.SimpleGroupName.Split(':')[0].GetIntInString();
                sc.SimpleGroupNo = int.Parse(txtGroupNo.Text);
                // Address picked in the editor; the continuous branches below choose their path by
                // this address's label type, not by the label type of the selected channel.
                var addrInfo = gapReadAddr.GetAddrInfo(false);
                OuterDeviceRegInfo info = null;
                // Register metadata is needed for any address that is not a CodeSys label, which
                // includes user labels; if the DB id and register type pair is unknown, the insert
                // stops with an exception before the list changes.
                if (addrInfo.UsedLabelType != LabelUsedType.UsedCodeSysLabel) //工程变量的情况应该获取变量的类型
                {
                    info = ProjectControl.Instance.ProjectPortVarControl.GetOutReginfo(addrInfo.DBId, addrInfo.RegType);

                    if (info == null)
                    {
                        throw new Exception(
                            string.Format(LanguageHelper.Ins.GetValueFromText("无法找到dbid={0},regtype={1}的数据"),
                                addrInfo.DBId, addrInfo.RegType));
                    }
                }

                // Only channels in the current mode (continuous or not) are shown, so this copy
                // lines up one-to-one with the grid rows and is the list that gets edited.
                var AddrChanel =
                    dataSimpleUnit.ChannelSetLst.ToList().FindAll(t => t.IsContinue == chkContinueAddr.Checked);

                // In this branch the new channel is added straight to ChannelSetLst, not to
                // AddrChanel, so it ends up after the rewritten subset at the end of the method.
                if ((SimpleChanelSetdgv.Rows.Count == 0) && chkContinueAddr.Checked)
                {
                    sc.VarInfo = BaseVar.Clone(addrInfo) as DataVarInfo;
                    sc.IsContinue = true;
                    dataSimpleUnit.ChannelSetLst.Add(sc);
                }
                else if ((SimpleChanelSetdgv.Rows.Count != 0) && chkContinueAddr.Checked)
                {
                    // AddrCurrentChanel is the selected channel; the new channel's address is
                    // derived from it.
                    int i = index;
                    var AddrCurrentChanel = AddrChanel[i];
                    if (addrInfo.UsedLabelType == LabelUsedType.UsedCodeSysLabel)
                    {
                        // Finds the tree node of the selected channel's CodeSys label; the label
                        // one position after it under the same parent becomes the new channel's
                        // variable.
                        var mlab = ProjectControl.Instance.ProjectPortVarControl.GetCodeSysByNode(
                            AddrCurrentChanel.VarInfo.UsedLabelName, AddrCurrentChanel.VarInfo.DevId);
                        var varlab = mlab?.ParentNode?.GetNextLabel(mlab?.NodeName, 1)?.VarInfo;
                        if (varlab != null)
                        {
                            sc.VarInfo.UsedLabelType = varlab.DataVar.UsedLabelType;
                            sc.VarInfo.UsedLabelName = varlab.DataVar.UsedLabelName;
                            sc.VarInfo.Count = varlab.DataVar.Count;
                            sc.VarInfo.CodesysCount = varlab.DataVar.CodesysCount;
                            sc.VarInfo.Addr = varlab.DataVar.Addr;
                            sc.VarInfo.CodeSysType = varlab.DataVar.CodeSysType;
                            sc.VarInfo.DBId = varlab.DataVar.DBId;
                            sc.VarInfo.DevId = varlab.DataVar.DevId;
                            sc.VarInfo.StaNo = varlab.DataVar.StaNo;
                            // Data types above String are stored as String; otherwise the picker's
                            // type is kept, not the label's.
                            sc.VarInfo.DataType = varlab.DataVar.DataType > (short)VarDataTypes.String
                                ? (short)VarDataTypes.String
                                : addrInfo.DataType;
                            sc.VarInfo.DataFmt = varlab.DataVar.DataFmt;
                        }

                        sc.Addr = sc.VarInfo.GetVarInfoName();
                        // DataStyle and DataFormat are the enum member names of the picker's type
                        // and format, and WordNum is chosen from the DataStyle name.
                        sc.DataStyle = Enum.GetName(typeof(VarDataTypes), addrInfo.DataType);
                        sc.DataFormat = Enum.GetName(typeof(DigitalFmts), addrInfo.DataFmt);

                        // Words taken per channel: Byte 0.5, Word 1, DWord 2, DDWord 4; String and
                        // any other name count as 1.
                        switch (sc.DataStyle)
                        {
                            case "Byte":
                                sc.WordNum = 0.5f;
                                break;
                            case "Word":
                                sc.WordNum = 1f;
                                break;
                            case "DWord":
                                sc.WordNum = 2f;
                                break;
                            case "DDWord":
                                sc.WordNum = 4f;
                                break;
                            case "String":
                                sc.WordNum = 1f;
                                break;
                            default:
                                sc.WordNum = 1f;
                                break;
                        }

                        sc.IsContinue = true;
                        // After this insert, every channel from index + 2 onward sits one place
                        // later than before and must be re-pointed.
                        AddrChanel.Insert(index + 1, sc);

                        // Each later channel j is given the label j positions after the picker's
                        // label, so a channel's list position is its offset from that base label.
                        // Example: inserting after row 2 re-points rows 4 and 5 to the labels 4
                        // and 5 positions after the base.
                        for (int j = index + 2; j < AddrChanel.Count; j++)
                        {
                            // The base node is looked up again with the same picker label on every
                            // pass of the loop.
                            var ParentNode =
                                ProjectControl.Instance.ProjectPortVarControl.GetCodeSysByNode(
                                    addrInfo.UsedLabelName, addrInfo.DevId);

                            // If no label exists at offset j (past the end of the parent's
                            // children), the channel keeps its old variable, and only its Addr
                            // text is rebuilt.
                            var nextlab = ParentNode?.ParentNode?.GetNextLabel(ParentNode?.NodeName, j)?.VarInfo;
                            if (nextlab != null)
                            {
                                AddrChanel[j].VarInfo.UsedLabelType = nextlab.DataVar.UsedLabelType;
                                AddrChanel[j].VarInfo.UsedLabelName = nextlab.DataVar.UsedLabelName;
                                AddrChanel[j].VarInfo.Count = nextlab.DataVar.Count;
                                AddrChanel[j].VarInfo.CodesysCount = nextlab.DataVar.CodesysCount;
                                AddrChanel[j].VarInfo.Addr = nextlab.DataVar.Addr;
                                AddrChanel[j].VarInfo.CodeSysType = nextlab.DataVar.CodeSysType;
                                AddrChanel[j].VarInfo.DBId = nextlab.DataVar.DBId;
                                AddrChanel[j].VarInfo.DevId = nextlab.DataVar.DevId;
                                AddrChanel[j].VarInfo.StaNo = nextlab.DataVar.StaNo;
                                AddrChanel[j].VarInfo.DataType = nextlab.DataVar.DataType > (short)VarDataTypes.String
                                    ? (short)VarDataTypes.String
                                    : addrInfo.DataType;
                                AddrChanel[j].VarInfo.DataFmt = nextlab.DataVar.DataFmt;
                            }

                            // Addr is the display name rebuilt from VarInfo, so it has to be
                            // refreshed after any VarInfo change.
                            AddrChanel[j].Addr = AddrChanel[j].VarInfo.GetVarInfoName();
                        }
                    }
                    else if (addrInfo.UsedLabelType == LabelUsedType.UsedUserLabel)
                    {
                        // For user labels, the selected channel's label is looked up by name, and
                        // that same label, not the next one, supplies the new channel's fields.
                        var mlab =
                            ProjectControl.Instance.ProjectPortVarControl.GetUserLabelByName(
                                AddrCurrentChanel.VarInfo.UsedLabelName);
                        var varlab = mlab;

                        if (varlab != null)
                        {
                            sc.VarInfo.UsedLabelType = varlab.DataVar.UsedLabelType;
                            sc.VarInfo.UsedLabelName = varlab.DataVar.UsedLabelName;
                            sc.VarInfo.Count = varlab.DataVar.Count;
                            sc.VarInfo.CodesysCount = varlab.DataVar.CodesysCount;
                            sc.VarInfo.Addr = varlab.DataVar.Addr;
                            sc.VarInfo.CodeSysType = varlab.DataVar.CodeSysType;
                            sc.VarInfo.DBId = varlab.DataVar.DBId;
                            sc.VarInfo.DevId = varlab.DataVar.DevId;
                            sc.VarInfo.StaNo = varlab.DataVar.StaNo;
                            sc.VarInfo.DataType = varlab.DataVar.DataType > (short)VarDataTypes.String
                                ? (short)VarDataTypes.String
                                : addrInfo.DataType;
                            sc.VarInfo.DataFmt = varlab.DataVar.DataFmt;
                            // Unlike the CodeSys path, user labels also carry over the byte order
                            // (LHBytes) and the original data type.
                            sc.VarInfo.LHBytes = varlab.DataVar.LHBytes;
                            sc.VarInfo.OriDataType = varlab.DataVar.OriDataType;
                        }

                        sc.Addr = sc.VarInfo.GetVarInfoName();
                        sc.DataStyle = Enum.GetName(typeof(VarDataTypes), addrInfo.DataType);
                        sc.DataFormat = Enum.GetName(typeof(DigitalFmts), addrInfo.DataFmt);

                        switch (sc.DataStyle)
                        {
                            case "Byte":
                                sc.WordNum = 0.5f;
                                break;
                            case "Word":
                                sc.WordNum = 1f;
                                break;
                            case "DWord":
                                sc.WordNum = 2f;
                                break;
                            case "DDWord":
                                sc.WordNum = 4f;
                                break;
                            case "String":
                                sc.WordNum = 1f;
                                break;
                            default:
                                sc.WordNum = 1f;
                                break;
                        }

                        sc.IsContinue = true;
                        AddrChanel.Insert(index + 1, sc);

                        // The later channels are re-pointed as in the CodeSys branch, but through
                        // the POU label tree, and each label is converted to a data-var label
                        // first.
                        for (int j = index + 2; j < AddrChanel.Count; j++)
                        {
                            var ParentNode =
                                ProjectControl.Instance.ProjectPortVarControl.GetPouLabelByNode(
                                    addrInfo.UsedLabelName, addrInfo.DevId);
                            var nextlab = ParentNode?.ParentNode?.GetNextLabel(ParentNode?.NodeName, j);

                            // A label that cannot be converted leaves that channel's variable
                            // unchanged.
                            var nextlabvar = nextlab?.ToDataVarLabel();
                            if (nextlabvar != null)
                            {
                                AddrChanel[j].VarInfo.UsedLabelType = nextlabvar.DataVar.UsedLabelType;
                                AddrChanel[j].VarInfo.UsedLabelName = nextlabvar.DataVar.UsedLabelName;
                                AddrChanel[j].VarInfo.Count = nextlabvar.DataVar.Count;
                                AddrChanel[j].VarInfo.CodesysCount = nextlabvar.DataVar.CodesysCount;
                                AddrChanel[j].VarInfo.Addr = nextlabvar.DataVar.Addr;
                                AddrChanel[j].VarInfo.CodeSysType = nextlabvar.DataVar.CodeSysType;
                                AddrChanel[j].VarInfo.DBId = nextlabvar.DataVar.DBId;
                                AddrChanel[j].VarInfo.DevId = nextlabvar.DataVar.DevId;
                                AddrChanel[j].VarInfo.StaNo = nextlabvar.DataVar.StaNo;
                                AddrChanel[j].VarInfo.DataType = nextlabvar.DataVar.DataType > (short)VarDataTypes.String
                                    ? (short)VarDataTypes.String
                                    : addrInfo.DataType;
                                AddrChanel[j].VarInfo.DataFmt = nextlabvar.DataVar.DataFmt;
                            }

                            AddrChanel[j].Addr = AddrChanel[j].VarInfo.GetVarInfoName();
                        }
                    }
                    else
                    {
                        // Plain register addressing: size is the register's own data type from the
                        // register metadata, and the address step is measured in units of it.
                        var size = (VarDataTypes) Enum.Parse(typeof (VarDataTypes), info.DataType);
                        // Address step taken by the selected channel: for strings ceil(WordNum × 4
                        // / size); otherwise the channel's type value divided by size, with
                        // integer division. Example: WordNum 3 and size 2 give ceil(6.0) = 6.
                        var infosize = AddrCurrentChanel.VarInfo.DataType == (short)VarDataTypes.String
                            ? (int) Math.Ceiling(AddrCurrentChanel.WordNum*4.0*1/(short) size)
                            : AddrCurrentChanel.VarInfo.DataType/(short) size;
                        // The new channel starts right after the selected one, but never past the
                        // register area's highest address; near the end, several channels can end
                        // up clamped onto the same maximum address.
                        var addr = AddrCurrentChanel.VarInfo.Addr + infosize;
                        if (addr > info.GetAddrMax(true))
                        {
                            addr = (int) info.GetAddrMax(true);
                        }
                        // The new channel copies the selected channel's variable, including its
                        // type, and only the address is changed.
                        sc.VarInfo = BaseVar.Clone(AddrCurrentChanel.VarInfo) as DataVarInfo;
                        sc.VarInfo.Addr = addr;
                        sc.Addr = sc.VarInfo.GetVarInfoName();
                        // Style, format and WordNum still come from the picker, so the step used
                        // for the later channels can differ from the step of the selected channel.
                        sc.DataStyle = Enum.GetName(typeof(VarDataTypes), addrInfo.DataType);
                        sc.DataFormat = Enum.GetName(typeof(DigitalFmts), addrInfo.DataFmt);

                        switch (sc.DataStyle)
                        {
                            case "Byte":
                                sc.WordNum = 0.5f;
                                break;
                            case "Word":
                                sc.WordNum = 1f;
                                break;
                            case "DWord":
                                sc.WordNum = 2f;
                                break;
                            case "DDWord":
                                sc.WordNum = 4f;
                                break;
                            case "String":
                                sc.WordNum = 1f;
                                break;
                            default:
                                sc.WordNum = 1f;
                                break;
                        }

                        sc.IsContinue = true;
                        AddrChanel.Insert(index + 1, sc);

                        // Step used to shift the later channels: the inserted channel's width,
                        // worked out with the same formula.
                        if (sc.VarInfo.DataType == (short)VarDataTypes.String)
                        {
                            infosize = (int) Math.Ceiling(sc.WordNum*4.0*1/(short) size);
                        }
                        else
                            infosize = sc.VarInfo.DataType/(short) size;

                        // Each later channel moves forward by that step from its own current
                        // address and is clamped to the register maximum, so the gaps between them
                        // are kept.
                        for (int j = index + 2; j < AddrChanel.Count; j++)
                        {
                            addr = AddrChanel[j].VarInfo.Addr + infosize;

                            if (addr > info.GetAddrMax(true))
                            {
                                addr = (int) info.GetAddrMax(true);
                            }

                            AddrChanel[j].VarInfo.Addr = addr;
                            AddrChanel[j].Addr = AddrChanel[j].VarInfo.GetVarInfoName();
                        }
                    }
                }
                else if (!chkContinueAddr.Checked)
                {
                    // In non-continuous mode, the new channel takes the picker's address
                    // unchanged, and no other channel is re-addressed.
                    sc.VarInfo = BaseVar.Clone(addrInfo) as DataVarInfo;
                    sc.DataStyle = Enum.GetName(typeof(VarDataTypes), addrInfo.DataType);
                    sc.DataFormat = Enum.GetName(typeof(DigitalFmts), addrInfo.DataFmt);

                    switch (sc.DataStyle)
                    {
                        case "Byte":
                            sc.WordNum = 0.5f;
                            break;
                        case "Word":
                            sc.WordNum = 1f;
                            break;
                        case "DWord":
                            sc.WordNum = 2f;
                            break;
                        case "DDWord":
                            sc.WordNum = 4f;
                            break;
                        case "String":
                            sc.WordNum = 1f;
                            break;
                        default:
                            sc.WordNum = 1f;
                            break;
                    }

                    sc.IsContinue = false;
                    AddrChanel.Insert(index + 1, sc);
                }

                // Removing the subset and then appending it writes the new order back, with the
                // current mode's channels at the end of ChannelSetLst and the other mode's
                // channels in front of them.
                dataSimpleUnit.ChannelSetLst.RemoveAll(t => AddrChanel.Contains(t));
                dataSimpleUnit.ChannelSetLst.AddRange(AddrChanel);
                // channelDisPlayers is the grid's data source, rebuilt with the same filter so it
                // matches the new order.
                this.channelDisPlayers =
                    dataSimpleUnit.ChannelSetLst.ToList().FindAll(t => t.IsContinue == chkContinueAddr.Checked);

                // SortChannelNumber runs before the name is built, because the name uses
                // sc.Channel.
                SortChannelNumber();
                // The default name is the localized "channel" text plus the channel number; a
                // suffix _1, _2, … is added until the name is unique.
                var ChannelName = LanguageHelper.Ins.GetValueFromText("通道") + sc.Channel.ToString();
                var curentName = ChannelName;

                for (var i = 0;;)
                {
                    sc.ChannelName = i == 0 ? ChannelName : ChannelName + "_" + i;
                    curentName = sc.ChannelName;
                    var tempA = channelDisPlayers.Where(n => n.ChannelName == curentName).ToList();
                    // sc is itself in the list, so a count of one means only sc holds the name;
                    // two or more means another channel already uses it.
                    if ((tempA.Count() == 0) || ((tempA.Count() == 1) && tempA[0].ChannelName == curentName))
                    {
                        break;
                    }
                    else
                    {
                        // Guard against the counter overflowing: the base name gets "_" plus
                        // int.MaxValue appended, and counting restarts at 1.
                        if (i == int.MaxValue)
                        {
                            ChannelName = ChannelName + "_" + int.MaxValue;
                            i = 1;
                        }
                        else
                        {
                            i++;
                        }
                    }
                }

                // Type/format columns are prepared before binding and adjusted after it.
                FirstSetTypeAndFmt();
                SimpleChanelSetdgv.DataSource = channelDisPlayers;

                // Continuous mode adjusts the columns once from the picker's address (row -1);
                // otherwise each row is adjusted from its own variable and row index.
                if (chkContinueAddr.Checked)
                {
                    ReSetTypeAndFmt(addrInfo, -1, null);
                }
                else
                {
                    for (int k = 0; k < channelDisPlayers.Count; k++)
                    {
                        ReSetTypeAndFmt(channelDisPlayers[k].VarInfo, k, null);
                    }
                }

                SetChanelsReadOnly(channelDisPlayers);

                int row = SimpleChanelSetdgv.RowCount;
                if (row > 0)
                {
                    // Selects the inserted row, which sits at index + 1 after the insert.
                    SimpleChanelSetdgv.CurrentCell = SimpleChanelSetdgv.Rows[index + 1].Cells[0];
                }

                // Capacity is recalculated, since the new channel uses extra words.
                SetCapacoty(true);
            }
        }

        /// <summary>
        /// Moves the selected channel one row down by swapping it with the next row; in continuous
        /// mode the two addresses are reassigned so they stay in sequence.
        /// </summary>
        private void DownChannel_Click(object sender, EventArgs e)
        {
            // Nothing happens without a selected row, and a message is shown if the last row is
            // selected.
            if ((SimpleChanelSetdgv.CurrentRow == null) || (SimpleChanelSetdgv.CurrentRow.Index < 0))
            {
            }
            else
            {
                if (SimpleChanelSetdgv.CurrentRow.Index == (SimpleChanelSetdgv.RowCount - 1))
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("已是最后一行"));
                }
                else
                {
                    var index = SimpleChanelSetdgv.CurrentRow.Index;
                    // Same mode-filtered list the grid shows; TempUP is the selected row and
                    // TempDown is the one below it.
                    var ContAddrChanel =
                        dataSimpleUnit.ChannelSetLst.ToList().FindAll(t => t.IsContinue == chkContinueAddr.Checked);
                    var TempUP = ContAddrChanel[index];
                    var TempDown = ContAddrChanel[index + 1];

                    if ((SimpleChanelSetdgv.Rows.Count != 0) && chkContinueAddr.Checked)
                    {
                        // Branches on the lower channel's label type, which becomes the first of
                        // the two after the swap.
                        if (TempDown.VarInfo.UsedLabelType == LabelUsedType.UsedCodeSysLabel)
                        {
                            // The lower channel takes over the upper one's label, cloned before
                            // the upper channel's fields are overwritten below, so it keeps the
                            // first address.
                            TempDown.VarInfo = (DataVarInfo)BaseVar.Clone(TempUP.VarInfo);
                            TempDown.Addr = TempDown.VarInfo.GetVarInfoName();

                            var mlab = ProjectControl.Instance.ProjectPortVarControl.GetCodeSysByNode(
                                TempDown.VarInfo.UsedLabelName, TempDown.VarInfo.DevId);

                            // The upper channel, which moves down, takes the label one position
                            // after that one, so the pair stays consecutive.
                            var varlab = mlab?.ParentNode?.GetNextLabel(mlab?.NodeName, 1)?.VarInfo;

                            if (varlab != null)
                            {
                                TempUP.VarInfo.UsedLabelType = varlab.DataVar.UsedLabelType;
                                TempUP.VarInfo.UsedLabelName = varlab.DataVar.UsedLabelName;
                                TempUP.VarInfo.Count = varlab.DataVar.Count;
                                TempUP.VarInfo.CodesysCount = varlab.DataVar.CodesysCount;
                                TempUP.VarInfo.Addr = varlab.DataVar.Addr;
                                TempUP.VarInfo.CodeSysType = varlab.DataVar.CodeSysType;
                                TempUP.VarInfo.DBId = varlab.DataVar.DBId;
                                TempUP.VarInfo.DevId = varlab.DataVar.DevId;
                                TempUP.VarInfo.StaNo = varlab.DataVar.StaNo;
                                // Types above String are stored as String; otherwise the type is
                                // taken from the lower channel, which now holds the upper one's
                                // former type.
                                TempUP.VarInfo.DataType = varlab.DataVar.DataType > (short)VarDataTypes.String
                                    ? (short)VarDataTypes.String
                                    : TempDown.VarInfo.DataType;
                                TempUP.VarInfo.DataFmt = varlab.DataVar.DataFmt;
                                TempUP.Addr = TempUP.VarInfo.GetVarInfoName();
                            }
                        }
                        else if (TempDown.VarInfo.UsedLabelType == LabelUsedType.UsedUserLabel)
                        {
                            TempDown.VarInfo = (DataVarInfo)BaseVar.Clone(TempUP.VarInfo);
                            TempDown.Addr = TempDown.VarInfo.GetVarInfoName();

                            // The user label is looked up by the same name the lower channel now
                            // carries, not by the next label.
                            var mlab = ProjectControl.Instance.ProjectPortVarControl.GetUserLabelByName(
                                TempDown.VarInfo.UsedLabelName);
                            var varlab = mlab;

                            if (varlab != null)
                            {
                                TempUP.VarInfo.UsedLabelType = varlab.DataVar.UsedLabelType;
                                TempUP.VarInfo.UsedLabelName = varlab.DataVar.UsedLabelName;
                                TempUP.VarInfo.Count = varlab.DataVar.Count;
                                TempUP.VarInfo.CodesysCount = varlab.DataVar.CodesysCount;
                                TempUP.VarInfo.Addr = varlab.DataVar.Addr;
                                TempUP.VarInfo.CodeSysType = varlab.DataVar.CodeSysType;
                                TempUP.VarInfo.DBId = varlab.DataVar.DBId;
                                TempUP.VarInfo.DevId = varlab.DataVar.DevId;
                                TempUP.VarInfo.StaNo = varlab.DataVar.StaNo;
                                TempUP.VarInfo.DataType = varlab.DataVar.DataType > (short)VarDataTypes.String
                                    ? (short)VarDataTypes.String
                                    : TempDown.VarInfo.DataType;
                                TempUP.VarInfo.DataFmt = varlab.DataVar.DataFmt;
                                TempUP.VarInfo.LHBytes = varlab.DataVar.LHBytes;
                                TempUP.VarInfo.OriDataType = varlab.DataVar.OriDataType;
                                TempUP.Addr = TempUP.VarInfo.GetVarInfoName();
                            }
                        }
                        else
                        {
                            // Plain registers: the lower channel takes the upper one's start
                            // address, and the upper one is placed one step after it.
                            var addr0 = TempUP.VarInfo.Addr;
                            TempDown.VarInfo.Addr = addr0;
                            TempDown.Addr = TempDown.VarInfo.GetVarInfoName();

                            // Register metadata for the lower channel's register; if it is
                            // missing, an exception is thrown, and by then TempDown's address has
                            // already been changed.
                            var info0 = ProjectControl.Instance.ProjectPortVarControl.GetOutReginfo(
                                TempDown.VarInfo.DBId,
                                TempDown.VarInfo.RegType);
                            if (info0 == null)
                            {
                                throw new Exception(
                                    string.Format(LanguageHelper.Ins.GetValueFromText("无法找到dbid={0},regtype={1}的数据"),
                                        TempDown.VarInfo.DBId, TempDown.VarInfo.RegType));
                            }

                            var size = (VarDataTypes) Enum.Parse(typeof (VarDataTypes), info0.DataType);

                            // Step = width of the channel that now comes first, using the same
                            // string and integer-division formula as in the insert.
                            var infosize = TempDown.VarInfo.DataType == (short)VarDataTypes.String
                                ? (int) Math.Ceiling(TempDown.WordNum*4.0*1/(short) size)
                                : TempDown.VarInfo.DataType/(short) size;
                            var addr1 = TempDown.VarInfo.Addr + infosize;

                            // Clamped to the highest address of the register area.
                            if (addr1 > info0.GetAddrMax(true))
                            {
                                addr1 = (int) info0.GetAddrMax(true);
                            }
                            TempUP.VarInfo.Addr = addr1;
                            TempUP.Addr = TempUP.VarInfo.GetVarInfoName();
                        }
                    }

                    // The swap in the list happens in both modes; in non-continuous mode the
                    // addresses stay as they were.
                    ContAddrChanel[index] = TempDown;
                    ContAddrChanel[index + 1] = TempUP;

                    // Writes the swapped subset back to the end of ChannelSetLst and rebuilds the
                    // grid's source, the same way as the insert does.
                    dataSimpleUnit.ChannelSetLst.RemoveAll(t => ContAddrChanel.Contains(t));
                    dataSimpleUnit.ChannelSetLst.AddRange(ContAddrChanel);
                    this.channelDisPlayers =
                        dataSimpleUnit.ChannelSetLst.ToList().FindAll(t => t.IsContinue == chkContinueAddr.Checked);
                    SortChannelNumber();
                    FirstSetTypeAndFmt();
                    SimpleChanelSetdgv.DataSource = channelDisPlayers;
                    // Both rows get their type/format cells refreshed at their new positions.
                    ReSetTypeAndFmt(TempDown.VarInfo, index, null);
                    ReSetTypeAndFmt(TempUP.VarInfo, index + 1, null);
                    SetChanelsReadOnly(channelDisPlayers);
                    int row = SimpleChanelSetdgv.RowCount;
                    if (row > 0)
                    {
                        // Moves the selection to index + 1, so it follows the channel that moved
                        // down.
                        SimpleChanelSetdgv.CurrentCell = SimpleChanelSetdgv.Rows[index + 1].Cells[0];
                    }
                }
            }
        }
    }
}
