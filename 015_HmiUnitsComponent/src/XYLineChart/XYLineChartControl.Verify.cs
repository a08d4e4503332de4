/*
 * Checks each data channel of the XY line chart configuration and brings the X and Y variable
 * settings into line with their labels. On each side, a user label on a drive address becomes a
 * control label with framing off. A database label is looked up by name, and its data type and
 * format are copied into the variable info and mapped onto the channel's XType/YType or
 * XFormat/YFormat. Changes that alter a channel mark that variable's window page through
 * ProjectManager. The X and Y halves run the same steps on separate fields.
 */
namespace Hmi.Units.Component.XYLineChart
{
    using Hmi.Project;
    using Hmi.Project.Control;
    using Hmi.Project.Var;
    using Hmi.UI;
    using System.Drawing;
    using DataType = Hmi.Project.Enums.DataTypes;
    using DataFormat = Hmi.Project.Enums.DigitalFmts;

    /// <summary>
    /// The XY line chart's variable check at compile time (split from XYLineChartControl.cs; out of
    /// the build: it needs VarLabeType and LabelUsedType.DriveAddress/DataBase, which nothing defines).
    /// </summary>
    public partial class XYLineChartControl : IVerifyControlProperty
    {
        /// <summary>
        /// 变量定义检查
        /// </summary>
        /// <param name="g"></param>
        public void VerifyControlProperty(Graphics g)
        {
            // With no channels there is nothing to check, and no page is marked.
            if (uintConfig.DataChanels == null || uintConfig.DataChanels.Length == 0)
                return;

            // Channels are handled one by one; when XAdd, YAdd or their VarInfo is null, only that
            // side is skipped.
            for (int i = 0; i < uintConfig.DataChanels.Length; i++)
            {
                //XY曲线图控件中对变量的解析并不完善,这里根据自定义变量的名称,来默认的进行匹配
                #region 0--XY曲线图控件变量定义检查
                #region X
                if (uintConfig.DataChanels[i].XAdd?.VarInfo != null)
                {
                    //1) 地址驱动设备的自定义变量检查
                    if (uintConfig.DataChanels[i].XAdd.VarInfo.UsedLabelType == LabelUsedType.DriveAddress
                        && uintConfig.DataChanels[i].XAdd.VarInfo.LabelType == VarLabeType.UserLabel)
                    {
                        // After this, LabelType is ControLabel, so a later run leaves the variable
                        // alone and does not mark its page again.
                        uintConfig.DataChanels[i].XAdd.VarInfo.LabelType = VarLabeType.ControLabel;
                        uintConfig.DataChanels[i].XAdd.VarInfo.IsAllowFraming = false;//关闭是否分帧
                        // The database step below needs UsedLabelType DataBase, so at most one of
                        // the two steps runs for a given variable.
                        ProjectManager.Ins.RegisterChangedPage(uintConfig.DataChanels[i].XAdd.VarInfo.WinNo, false);
                    }

                    //2) 数据库地址的自定义变量检查,检查数据类型是否兼容
                    if (uintConfig.DataChanels[i].XAdd.VarInfo.UsedLabelType == LabelUsedType.DataBase)
                    {
                        // The label is found by the variable's UsedLabelName.
                        DataVarLabel userLabel = ProjectControl.Instance.ProjectPortVarControl.GetUserLabelByName(uintConfig.DataChanels[i].XAdd.VarInfo.UsedLabelName);
                        // Set only when XType or XFormat actually changes; copying DataType or
                        // DataFmt into VarInfo alone does not set it.
                        bool isChanged = false;
                        // If the label or its DataVar is null, nothing is copied and the page is
                        // not marked.
                        if (userLabel != null && userLabel.DataVar != null)
                        {
                            //判断数据类型是否一致
                            if (uintConfig.DataChanels[i].XAdd.VarInfo.DataType != userLabel.DataVar.DataType)
                            {
                                // VarInfo takes the label's type code first. The branches below
                                // then pick at most one XType, and a code that matches none of
                                // them, such as 32, changes VarInfo only.
                                uintConfig.DataChanels[i].XAdd.VarInfo.DataType = userLabel.DataVar.DataType;

                                // Any code above 32 maps to String and is tested before the exact
                                // codes. Example: 40 gives String, while 16 gives DDWord.
                                if (userLabel.DataVar.DataType > 32 && uintConfig.DataChanels[i].XType != DataType.String)
                                {
                                    uintConfig.DataChanels[i].XType = DataType.String;
                                    isChanged = true;
                                }
                                else if (userLabel.DataVar.DataType == 16/*ULONG*/ && uintConfig.DataChanels[i].XType != DataType.DDWord)
                                {
                                    // Only the first matching branch runs, so XType is assigned at
                                    // most once per check.
                                    uintConfig.DataChanels[i].XType = DataType.DDWord;
                                    isChanged = true;
                                }
                                else if (userLabel.DataVar.DataType == 8/*UINT*/ && uintConfig.DataChanels[i].XType != DataType.DWord)
                                {
                                    uintConfig.DataChanels[i].XType = DataType.DWord;
                                    isChanged = true;
                                }
                                else if (userLabel.DataVar.DataType == 4/*USHORT*/ && uintConfig.DataChanels[i].XType != DataType.Word)
                                {
                                    uintConfig.DataChanels[i].XType = DataType.Word;
                                    isChanged = true;
                                }
                                else if (userLabel.DataVar.DataType == 1/*BOOL*/ && uintConfig.DataChanels[i].XType != DataType.Bool)
                                {
                                    uintConfig.DataChanels[i].XType = DataType.Bool;
                                    isChanged = true;
                                }
                                else if (userLabel.DataVar.DataType == 2/*BYTE*/ && uintConfig.DataChanels[i].XType != DataType.Byte)
                                {
                                    uintConfig.DataChanels[i].XType = DataType.Byte;
                                    isChanged = true;
                                }
                            }

                            //判断数据格式是否一致
                            if (uintConfig.DataChanels[i].XAdd.VarInfo.DataFmt != userLabel.DataVar.DataFmt)
                            {
                                // Same pattern for the format: codes 0 to 4 map to BCD, Hex,
                                // Signed, Unsigned and Float. Any other code is copied into
                                // VarInfo without touching XFormat.
                                uintConfig.DataChanels[i].XAdd.VarInfo.DataFmt = userLabel.DataVar.DataFmt;

                                // A branch is also skipped when XFormat already has its target.
                                // Example: label format 1 with XFormat already Hex updates VarInfo
                                // but leaves isChanged false.
                                if (userLabel.DataVar.DataFmt == 0/*BCD*/ && uintConfig.DataChanels[i].XFormat != DataFormat.BCD)
                                {
                                    uintConfig.DataChanels[i].XFormat = DataFormat.BCD;
                                    isChanged = true;
                                }
                                else if (userLabel.DataVar.DataFmt == 1/*HEX*/ && uintConfig.DataChanels[i].XFormat != DataFormat.Hex)
                                {
                                    uintConfig.DataChanels[i].XFormat = DataFormat.Hex;
                                    isChanged = true;
                                }
                                else if (userLabel.DataVar.DataFmt == 2/*Signed*/ && uintConfig.DataChanels[i].XFormat != DataFormat.Signed)
                                {
                                    uintConfig.DataChanels[i].XFormat = DataFormat.Signed;
                                    isChanged = true;
                                }
                                else if (userLabel.DataVar.DataFmt == 3/*Unsigned*/ && uintConfig.DataChanels[i].XFormat != DataFormat.Unsigned)
                                {
                                    uintConfig.DataChanels[i].XFormat = DataFormat.Unsigned;
                                    isChanged = true;
                                }
                                else if (userLabel.DataVar.DataFmt == 4/*Float*/ && uintConfig.DataChanels[i].XFormat != DataFormat.Float)
                                {
                                    uintConfig.DataChanels[i].XFormat = DataFormat.Float;
                                    isChanged = true;
                                }

                            }
                        }

                        //发生变化
                        if (isChanged)
                        {
                            // One mark covers both a type change and a format change on this side.
                            ProjectManager.Ins.RegisterChangedPage(uintConfig.DataChanels[i].XAdd.VarInfo.WinNo, false);
                        }
                    }
                }
                #endregion
            
                #region Y
                // The Y side repeats the X steps on YAdd, YType and YFormat, and a change here
                // marks the page named by the Y variable's own WinNo.
                if (uintConfig.DataChanels[i].YAdd?.VarInfo != null)
                {
                    //1) 地址驱动设备的自定义变量检查
                    if (uintConfig.DataChanels[i].YAdd.VarInfo.UsedLabelType == LabelUsedType.DriveAddress 
                        && uintConfig.DataChanels[i].YAdd.VarInfo.LabelType == VarLabeType.UserLabel)
                    {
                        // As on the X side, the switch to ControLabel keeps this step from
                        // repeating on a later run.
                        uintConfig.DataChanels[i].YAdd.VarInfo.LabelType = VarLabeType.ControLabel;
                        uintConfig.DataChanels[i].YAdd.VarInfo.IsAllowFraming = false;//关闭是否分帧
                        ProjectManager.Ins.RegisterChangedPage(uintConfig.DataChanels[i].YAdd.VarInfo.WinNo, false);
                    }

                    //2) 数据库地址的自定义变量检查,检查数据类型是否兼容
                    if (uintConfig.DataChanels[i].YAdd.VarInfo.UsedLabelType == LabelUsedType.DataBase)
                    {
                        // Looked up separately from the X label, by the Y variable's
                        // UsedLabelName.
                        DataVarLabel userLabel = ProjectControl.Instance.ProjectPortVarControl.GetUserLabelByName(uintConfig.DataChanels[i].YAdd.VarInfo.UsedLabelName);
                        bool isChanged = false;
                        // Without a label or its DataVar, the Y settings stay as they are.
                        if (userLabel != null && userLabel.DataVar != null)
                        {
                            //判断数据类型是否一致
                            if (uintConfig.DataChanels[i].YAdd.VarInfo.DataType != userLabel.DataVar.DataType)
                            {
                                uintConfig.DataChanels[i].YAdd.VarInfo.DataType = userLabel.DataVar.DataType;

                                // Example: a label type of 8 sets DWord when YType is anything
                                // else; if YType is already DWord, isChanged stays false.
                                if (userLabel.DataVar.DataType > 32 && uintConfig.DataChanels[i].YType != DataType.String)
                                {
                                    uintConfig.DataChanels[i].YType = DataType.String;
                                    isChanged = true;
                                }
                                else if (userLabel.DataVar.DataType == 16/*ULONG*/ && uintConfig.DataChanels[i].YType != DataType.DDWord)
                                {
                                    uintConfig.DataChanels[i].YType = DataType.DDWord;
                                    isChanged = true;
                                }
                                else if (userLabel.DataVar.DataType == 8/*UINT*/ && uintConfig.DataChanels[i].YType != DataType.DWord)
                                {
                                    uintConfig.DataChanels[i].YType = DataType.DWord;
                                    isChanged = true;
                                }
                                else if (userLabel.DataVar.DataType == 4/*USHORT*/ && uintConfig.DataChanels[i].YType != DataType.Word)
                                {
                                    uintConfig.DataChanels[i].YType = DataType.Word;
                                    isChanged = true;
                                }
                                else if (userLabel.DataVar.DataType == 1/*BOOL*/ && uintConfig.DataChanels[i].YType != DataType.Bool)
                                {
                                    uintConfig.DataChanels[i].YType = DataType.Bool;
                                    isChanged = true;
                                }
                                else if (userLabel.DataVar.DataType == 2/*BYTE*/ && uintConfig.DataChanels[i].YType != DataType.Byte)
                                {
                                    uintConfig.DataChanels[i].YType = DataType.Byte;
                                    isChanged = true;
                                }
                            }

                            //判断数据格式是否一致
                            if (uintConfig.DataChanels[i].YAdd.VarInfo.DataFmt != userLabel.DataVar.DataFmt)
                            {
                                // DataFmt is copied even when no YFormat branch fires.
                                uintConfig.DataChanels[i].YAdd.VarInfo.DataFmt = userLabel.DataVar.DataFmt;

                                if (userLabel.DataVar.DataFmt == 0/*BCD*/ && uintConfig.DataChanels[i].YFormat != DataFormat.BCD)
                                {
                                    uintConfig.DataChanels[i].YFormat = DataFormat.BCD;
                                    isChanged = true;
                                }
                                else if (userLabel.DataVar.DataFmt == 1/*HEX*/ && uintConfig.DataChanels[i].YFormat != DataFormat.Hex)
                                {
                                    uintConfig.DataChanels[i].YFormat = DataFormat.Hex;
                                    isChanged = true;
                                }
                                else if (userLabel.DataVar.DataFmt == 2/*Signed*/ && uintConfig.DataChanels[i].YFormat != DataFormat.Signed)
                                {
                                    uintConfig.DataChanels[i].YFormat = DataFormat.Signed;
                                    isChanged = true;
                                }
                                else if (userLabel.DataVar.DataFmt == 3/*Unsigned*/ && uintConfig.DataChanels[i].YFormat != DataFormat.Unsigned)
                                {
                                    uintConfig.DataChanels[i].YFormat = DataFormat.Unsigned;
                                    isChanged = true;
                                }
                                else if (userLabel.DataVar.DataFmt == 4/*Float*/ && uintConfig.DataChanels[i].YFormat != DataFormat.Float)
                                {
                                    uintConfig.DataChanels[i].YFormat = DataFormat.Float;
                                    isChanged = true;
                                }

                            }
                        }

                        //发生变化
                        if (isChanged)
                        {
                            // The page is marked once for this side, even when both type and
                            // format changed.
                            ProjectManager.Ins.RegisterChangedPage(uintConfig.DataChanels[i].YAdd.VarInfo.WinNo, false);
                        }
                    }
                }
                #endregion
            #endregion
            }
        }
    }
}
