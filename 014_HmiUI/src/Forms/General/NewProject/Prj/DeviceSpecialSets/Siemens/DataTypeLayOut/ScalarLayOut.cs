/*
 * Byte layouts of Siemens data types, used to place HMI labels at byte and bit addresses inside a
 * data block. Each scalar layout only sets fixed values in its constructor: type name, bytes used,
 * bit flag, and the matching HMI data type and format. AbstractStructLayOut keeps an ordered list
 * of named member layouts. Its OccupiedByteCount walks that list to total the size, and
 * FillLabelsForArray walks it again under the same packing rules to make one label per scalar
 * member, recursing into nested structs and arrays. The two walks must stay in step: after a
 * nested member's labels are made, the parent advances its offset by that member's
 * OccupiedByteCount.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Hmi.Project.Enums;
using Hmi.Project.Var;


namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.DataTypeLayOut
{
    #region "USInt"

    /// <summary>
    /// One unsigned byte.
    /// </summary>
    class USIntLayOut:AbstractLayOut
    {
        public USIntLayOut()
        {
            this.DataTypeName = "USInt";
            OccupiedByteCount = 1;
            IsBit = false;
            MatchedVarDatatype = VarDataTypes.Byte;
            MatchedDigitalFmts = DigitalFmts.Unsigned;
        }
    }

    #endregion
    #region "Word"

    /// <summary>
    /// Two bytes, read as an unsigned word.
    /// </summary>
    class WordLayOut : AbstractLayOut
    {
        public WordLayOut()
        {
            this.DataTypeName = "Word";
            OccupiedByteCount = 2;
            IsBit = false;
            MatchedVarDatatype = VarDataTypes.Word;
            MatchedDigitalFmts = DigitalFmts.Unsigned;


        }
    }

    #endregion
    #region "Struct"

    //定义类型数据布局 
    public abstract class AbstractStructLayOut : AbstractLayOut
    {
        /// <summary>
        /// Member name and layout pairs in declaration order; offsets build up in this order, and
        /// entries with a null layout are skipped by both walks.
        /// </summary>
        private List<KeyValuePair<string, IDataTypeLayOut>> subLayouts;
        //定义类型的子Layouts ,虽然结构本身不是基础类型，但单独提出来方便后续算法使用
        public virtual List<KeyValuePair<string, IDataTypeLayOut>> SubLayouts
        {
            get { return subLayouts; }
            set { subLayouts = value; }

        }
        //返回该结构所占用的字节数
        public override int OccupiedByteCount
        {
            // Bits pack eight to a byte; a non-bit member after bits starts a new byte; an odd
            // count is padded to even before a non-bit member when the current member is an array
            // or struct, or the next one takes 2 bytes or more. Example: Bool, Bool, Int gives 1
            // byte after the bits, padded to 2, plus 2 for the Int, so 4. USInt then USInt gives 2
            // with no padding.
            get
            {
                int iBytesCounter = 0;
                // Bits used so far in the byte that is being filled.
                int iBitsCounter = 0;
                for (int i = 0; i < SubLayouts.Count; i++)
                {
                    KeyValuePair<string, IDataTypeLayOut> structmembermodel = SubLayouts[i];
                    if (structmembermodel.Value != null)
                    {
                        if (!structmembermodel.Value.IsBit)
                        {
                            iBytesCounter += structmembermodel.Value.OccupiedByteCount;
                            //人项目要求2字节整数的起点须为偶数，布置时保持偶数
                            iBitsCounter = 0;//为0跳过8位bool中的所有位置

                            // Padding is only considered when another member follows, so the total
                            // is not padded after a final non-bit member.
                            if (i < SubLayouts.Count - 1)
                            {
                                // The member after this one may be null, like the current member.
                                if (SubLayouts[i + 1].Value != null && !SubLayouts[i + 1].Value.IsBit)
                                {
                                    // Example: USInt then Int gives a count of 1, which is odd;
                                    // the Int takes 2 bytes, so the count goes to 2 and the total
                                    // is 4.
                                    if (iBytesCounter % 2 != 0)
                                    {
                                        //item是array或struct，或下一个的OccupiedByteCount不小于2
                                        if ((structmembermodel.Value.IsArray || (structmembermodel.Value.IsStruct)) ||
                                            !(SubLayouts[i + 1].Value.OccupiedByteCount < 2))
                                        {
                                            iBytesCounter++;
                                        }

                                    }
                                }
                            }

                        }
                        else
                        {
                            // After the eighth bit the byte is counted and the bit counter wraps;
                            // eight Bools followed by an Int therefore count 1 here and 1 more
                            // below, so the Int starts at offset 2.
                            iBitsCounter++;
                            if (iBitsCounter > 7)
                            {
                                iBitsCounter = 0;
                                iBytesCounter++;
                            }

                            if (i < SubLayouts.Count - 1)
                            {
                                if (SubLayouts[i + 1].Value != null && !SubLayouts[i + 1].Value.IsBit) //下一个不是位变量时加一个字节
                                {
                                    // Closes the partly filled bit byte before a non-bit member.
                                    iBytesCounter++;

                                    if (iBytesCounter % 2 != 0)
                                    {
                                        //在目前的情况下，当前不会是array或struct，但保险起见加上判定
                                        if ((structmembermodel.Value.IsArray || (structmembermodel.Value.IsStruct)) ||
                                            !(SubLayouts[i + 1].Value.OccupiedByteCount < 2))
                                        {
                                            iBytesCounter++;
                                        }
                                    }
                                }
                            }
                            else if (i == SubLayouts.Count - 1)
                            {
                                // A bit as the final member closes its byte, so a lone Bool member
                                // counts as 1 byte.
                                iBytesCounter++;
                            }
                        }
                    }
                }
                return iBytesCounter;
            }
        }

        /// <summary>
        /// Fixed flags; IsStruct true is what makes a parent pad after this member when its offset
        /// is odd.
        /// </summary>
        public override bool IsStruct
        {
            get { return true; }
        }

        public override bool IsBit 
        {
            get { return false; }
        }

        public override bool IsArray
        {
            get { return false; }
        }

        //递归的生成该结构下包含的lables数据
        public virtual List<DataVarLabel> GetLabels(ConvertToLabelInputData convertToLabelInputData, string labelName)
        {
            Debug.WriteLine("AbstractStructLayOut,GetLabels");

            // Member labels are placed from the data block start byte given in the input and are
            // named labelName.member.
            int baseAddr = convertToLabelInputData.StartDbByteNumber;
            return FillLabelsForArray(labelName, convertToLabelInputData, baseAddr);
        }

        //填充Array==>Struct==>Array==>Array==>Array==>Struct....
        public virtual List<DataVarLabel> FillLabelsForArray(string baseName, ConvertToLabelInputData inputData, int baseAddr, int byteoffset = 0, int bitOffset = 0)
        {
            // baseAddr is the absolute byte where this struct starts; byteoffset and bitOffset
            // track the running position inside it. Each scalar member gives one label; array and
            // struct members add the labels from their own walk.
            Debug.WriteLine("AbstractStructLayOut,FillLabelsForArray");

            //解析开始就新建一个信息
            List<DataVarLabel> labels = new List<DataVarLabel>();

            for (int i = 0; i < SubLayouts.Count; i++)
            {
                KeyValuePair<string, IDataTypeLayOut> structmembermodel = SubLayouts[i];
                if (structmembermodel.Value != null)
                {
                    if (structmembermodel.Value.IsArray)
                    {
                        Debug.WriteLine("AbstractStructLayOut,FillLabelsForArray IsArray");
                        var structmemberLayOut = structmembermodel.Value as ArrayLayOut;
                        Debug.Assert(structmemberLayOut != null, "类型转换失败");

                        // Nested arrays get the absolute address of their own start, so their
                        // offsets begin at zero.
                        List<DataVarLabel> arraylabels = structmemberLayOut.FillLabelsForStruct(
                            baseName + "." + structmembermodel.Key, inputData, baseAddr + byteoffset);
                        //处理解析完的情况
                        if (arraylabels != null)
                        {
                            labels.AddRange(arraylabels);

                            // The offset moves on by the array's computed size, not by the labels
                            // it returned, and the next member starts at bit 0.
                            byteoffset += structmemberLayOut.OccupiedByteCount;
                            bitOffset = 0;
                            //人项目要求2字节整数的起点须为偶数，布置时保持偶数
                            if (i < SubLayouts.Count - 1)
                            {
                                if (SubLayouts[i + 1].Value != null && !SubLayouts[i + 1].Value.IsBit)
                                {
                                    if (byteoffset % 2 != 0)
                                    {
                                        if ((structmembermodel.Value.IsArray || (structmembermodel.Value.IsStruct)) ||
                                            !(SubLayouts[i + 1].Value.OccupiedByteCount < 2))
                                        {
                                            byteoffset++;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (structmembermodel.Value.IsStruct)
                    {
                        Debug.WriteLine("AbstractStructLayOut,FillLabelsForArray IsStruct");

                        var structmemberLayOut = structmembermodel.Value as AbstractStructLayOut;
                        Debug.Assert(structmemberLayOut != null, "类型转换失败");

                        // Nested structs recurse with their own start as the new base address.
                        List<DataVarLabel> arraylabels = structmemberLayOut.FillLabelsForArray(
                            baseName + "." + structmembermodel.Key, inputData, baseAddr + byteoffset);
                        //处理解析完的情况
                        if (arraylabels != null)
                        {
                            labels.AddRange(arraylabels);

                            // Uses the same size that OccupiedByteCount gives the nested struct,
                            // which keeps the parent's offset in step with the nested layout.
                            byteoffset += structmemberLayOut.OccupiedByteCount;
                            bitOffset = 0;
                            //人项目要求2字节整数的起点须为偶数，布置时保持偶数
                            if (i < SubLayouts.Count - 1)
                            {
                                if (SubLayouts[i + 1].Value != null && !SubLayouts[i + 1].Value.IsBit)
                                {
                                    if (byteoffset % 2 != 0)
                                    {
                                        if ((structmembermodel.Value.IsArray || (structmembermodel.Value.IsStruct)) ||
                                            !(SubLayouts[i + 1].Value.OccupiedByteCount < 2))
                                        {
                                            byteoffset++;
                                        }
                                    }
                                }
                            }
                        }

                    }
                    else
                    {
                        Debug.WriteLine("AbstractStructLayOut,FillLabelsForArray 普通的");

                        DataVarLabel labeltemp = null;

                        // The layout creates the label with its own data type settings; only the
                        // name, device data and address are filled in here.
                        labeltemp = structmembermodel.Value.CreatNewLabel();
                        labeltemp.LabelName = baseName + "." + structmembermodel.Key;

                        if (!structmembermodel.Value.IsBit)
                        {
                            //设置基础变量信息
                            SiemensImportHelper.SetDatavarInfoDevdata(
                                labeltemp.DataVar, inputData);
                            // Addr is the absolute byte and Count is the byte width, for example 2
                            // for a Word.
                            labeltemp.DataVar.Addr = baseAddr + byteoffset;
                            labeltemp.DataVar.Count = structmembermodel.Value.OccupiedByteCount;

                            byteoffset += structmembermodel.Value.OccupiedByteCount;

                            bitOffset = 0;
                            //字节型，加完后字节偏移和位偏移都从零开始计算,人项目要求2字节整数的起点须为偶数，布置时保持偶数
                            //按字进行对齐
                            if (i < SubLayouts.Count - 1)
                            {
                                if (SubLayouts[i + 1].Value != null && !SubLayouts[i + 1].Value.IsBit)
                                {
                                    if (byteoffset % 2 != 0)
                                    {
                                        //该项是array或struct，或下一项占用空间不小于一个字
                                        if ((structmembermodel.Value.IsArray || (structmembermodel.Value.IsStruct)) ||
                                            !(SubLayouts[i + 1].Value.OccupiedByteCount < 2))
                                        {
                                            byteoffset++;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            //设置基础变量信息
                            SiemensImportHelper.SetDatavarInfoDevdata(
                                labeltemp.DataVar, inputData);
                            // Addr2 holds the bit number 0 to 7 inside byte Addr.
                            labeltemp.DataVar.Addr = baseAddr + byteoffset;
                            labeltemp.DataVar.Addr2 = bitOffset;
                            labeltemp.DataVar.Count = 1;

                            // Example: at base 10, three Bools land at 10.0, 10.1 and 10.2; a
                            // following Int moves the offset to 1 and then pads it to 2, so the
                            // Int is at 12. No byte is added here after a final bit member; the
                            // parent takes this struct's size from OccupiedByteCount, which does
                            // count that byte.
                            bitOffset++;
                            //从0开始
                            if (bitOffset > 7)
                            {
                                bitOffset = 0;
                                byteoffset++;
                            }

                            //布尔类型，加完后只在最后需要的时候加上字节偏移，位偏移始终从零开始计算
                            if (i < SubLayouts.Count - 1)
                            {
                                if (SubLayouts[i + 1].Value != null && !SubLayouts[i + 1].Value.IsBit)
                                {
                                    byteoffset++;
                                    //按字对齐
                                    if (byteoffset % 2 != 0)
                                    {
                                        //该项是array或struct，或下一项占用空间不小于一个字
                                        if ((structmembermodel.Value.IsArray || (structmembermodel.Value.IsStruct)) ||
                                            !(SubLayouts[i + 1].Value.OccupiedByteCount < 2))
                                        {
                                            byteoffset++;
                                        }
                                    }
                                }
                            }
                        }
                        labels.Add(labeltemp);
                    }
                }
            }
            // Empty when there are no members or every member layout is null.
            return labels;
        }
    }

    #endregion

    #region "Date"

    /// <summary>
    /// Two bytes, read as an unsigned word.
    /// </summary>
    class DateLayOut : AbstractLayOut
    {
        public DateLayOut()
        {
            this.DataTypeName = "Date";
            OccupiedByteCount = 2;
            IsBit = false;
            MatchedVarDatatype = VarDataTypes.Word;
            MatchedDigitalFmts = DigitalFmts.Unsigned;

        }
    }

    #endregion
    #region "DTL"

    /// <summary>
    /// Twelve bytes mapped to unsigned word data.
    /// </summary>
    class DTLLayOut:AbstractLayOut
    {
        public DTLLayOut()
        {
            this.DataTypeName = "DTL";
            OccupiedByteCount = 12;
            IsBit = false;
            MatchedVarDatatype = VarDataTypes.Word;
            MatchedDigitalFmts = DigitalFmts.Unsigned;
        }
    }

    #endregion
    #region "Time"

    /// <summary>
    /// Four bytes, read as an unsigned double word.
    /// </summary>
    class TimeLayOut:AbstractLayOut
    {
        public TimeLayOut()
        {
            this.DataTypeName = "Time";
            OccupiedByteCount = 4;
            IsBit = false;
            MatchedVarDatatype = VarDataTypes.DWord;
            MatchedDigitalFmts = DigitalFmts.Unsigned;
        }
    }

    #endregion
    #region "WString"

    /// <summary>
    /// Counted as 512 bytes and mapped to string data; no digital format is set, so it keeps the
    /// base default.
    /// </summary>
    class WStringLayOut:AbstractLayOut
    {
        public WStringLayOut()
        {
            this.DataTypeName = "WString";
            OccupiedByteCount = 512;  //长度的不知道，按Unicode的最大长度xml文件中写的
            IsBit = false;
            MatchedVarDatatype = VarDataTypes.String;
        }
    }

    #endregion
    #region "Time_Of_Day"

    /// <summary>
    /// Four bytes, read as an unsigned double word.
    /// </summary>
    class Time_Of_DayLayOut:AbstractLayOut
    {
        public Time_Of_DayLayOut()
        {
            // The name is compared as plain "Time_Of_Day".
            this.DataTypeName = "Time_Of_Day";
            OccupiedByteCount = 4;
            IsBit = false;
            MatchedVarDatatype = VarDataTypes.DWord;
            MatchedDigitalFmts = DigitalFmts.Unsigned;
        }
    }

    #endregion
    #region "UserDefine"

    /// <summary>
    /// A user-defined type starts with an empty member list, so its size is 0 until members are
    /// added to SubLayouts.
    /// </summary>
    class UserDefineLayOut : AbstractStructLayOut
    {
        public UserDefineLayOut()
        {
            this.DataTypeName = "Struct";
            SubLayouts = new List<KeyValuePair<string, IDataTypeLayOut>>();
        }
    }

    #endregion
}
