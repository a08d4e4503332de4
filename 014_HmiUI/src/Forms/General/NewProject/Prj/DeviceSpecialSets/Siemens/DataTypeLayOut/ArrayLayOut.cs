/*
 * Lays out a Siemens array and expands it into one label per element, each named with its indexes
 * and addressed from a start byte. Length, Dimension and ElementDataTypeLayOut are read by every
 * sizing and labelling method, so they need setting first; Dimension also sizes the per-level
 * offset array. GetLabels starts at the input's StartDbByteNumber, while FillLabelsForStruct
 * starts at an address given by an enclosing struct. Both let the recursive FillLabels fill a .NET
 * array shaped like Length, then flatten it in row-major order into one list.
 */
using Hmi.Project.Var;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;

namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.DataTypeLayOut
{
    /// <summary>
    /// 数组类型
    /// </summary>
    internal class ArrayLayOut : AbstractLayOut
    {
        /// <summary>
        /// Layout of one element; its IsBit and IsStruct flags choose between packing bits, placing
        /// fixed-size values and expanding struct members.
        /// </summary>
        private IDataTypeLayOut elementDataTypeLayOut;
        /// <summary>
        /// Size of each dimension in index order; for a[3,4] this is {3, 4}.
        /// </summary>
        private int[] length;
        private int dimension;
        /// <summary>
        /// Running byte offset per nesting level during FillLabels: entry k is how far level k has
        /// moved from the base address it was given.
        /// </summary>
        private int[] byteoffset;
        /// <summary>
        /// Bit position within the current byte, shared by all levels so bit elements keep packing
        /// across row ends; each label pass resets it.
        /// </summary>
        private int bitoffset;
        public override bool IsArray => true;


        public IDataTypeLayOut ElementDataTypeLayOut
        {
            get { return elementDataTypeLayOut; }
            set { elementDataTypeLayOut = value; }
        }
        public int[] Length
        {
            get
            {
                return length;
            }

            set
            {
                length = value;
            }
        }

        /// <summary>
        /// Total size = element size × every dimension length, with odd-sized structs padded first.
        /// For example, a 3×4 array of 2-byte elements gives 2 × 3 × 4 = 24. Bit elements pack eight
        /// to a byte, so ten of them take 2.
        /// </summary>
        public override int OccupiedByteCount
        {
            get
            {
                if (elementDataTypeLayOut.IsBit)
                {
                    return (ElementCount + 7) / 8;
                }
                int result = GetElementOccupiedByteNumber();
                for (int i = 0; i < dimension; i++)
                {
                    result *= length[i];
                }

                return result;
            }
        }

        /// <summary>
        /// Product of the dimension lengths, e.g. 3 × 4 = 12; with Dimension 0 the empty product
        /// gives 1.
        /// </summary>
        public int ElementCount
        {
            get
            {
                int result = 1;
                for (int i = 0; i < dimension; i++)
                {
                    result *= length[i];
                }
                return result;
            }
           
        }
        public int Dimension
        {
            get
            {
                return dimension;
            }
            set
            {
                //创建array
                dimension = value;
                // The offset array is created only once, with the length of the first Dimension
                // given.
                if (byteoffset == null)
                {
                    byteoffset = new int[value];
                }
            }
        }
        public ArrayLayOut() : base()
        {
            DataTypeName = "Array";
            IsBit = false;
        }
        /// <summary>
        /// 获取数组元素所占的字节数，保证每个元素都是在偶数地址上
        /// </summary>
        /// <returns></returns>
        public int GetElementOccupiedByteNumber()

        {
            // Struct elements with an odd size are padded by one byte so the next one starts on an
            // even address, e.g. a 5-byte struct takes 6; a 1-byte Byte element stays 1.
            int result = elementDataTypeLayOut.OccupiedByteCount;
            if (elementDataTypeLayOut.OccupiedByteCount % 2 != 0 && elementDataTypeLayOut.IsStruct)
            {
                result++;
            }

            return result;
        }
        /// <summary>
        /// Entry point for a top-level array: fills from the input's StartDbByteNumber, with
        /// labelName as the base of every element name, and returns labels in row-major order, e.g.
        /// a[0,0], a[0,1], a[1,0].
        /// </summary>
        public List<DataVarLabel> GetLabels(ConvertToLabelInputData convertToLabelInputData, string labelName)
        {
            Debug.WriteLine("ArrayLayOut,GetLabels");
            //由当前lab，数组长度，数组元素创建array，填充
            Array allLabels;
            // Plain elements get one label per cell, struct elements a whole member list per cell,
            // hence the two cell types.
            if (!elementDataTypeLayOut.IsStruct)
            {
                allLabels = Array.CreateInstance(typeof(DataVarLabel), length);

            }
            else
            {
                allLabels = Array.CreateInstance(typeof(List<DataVarLabel>), length);
            }

            // The enumerator reads the cells as it moves, so although it is taken before filling
            // it yields the filled values, last index fastest.
            var enumerator = allLabels.GetEnumerator();

            // Bit packing restarts at bit 0 of the start byte, whatever an earlier call left
            // behind.
            bitoffset = 0;
            List<DataVarLabel> result = new List<DataVarLabel>();
            // Current index per dimension, all zero at first; FillLabels advances and resets it in
            // place and also uses it as the SetValue position and the name suffix.
            int[] indexs = new int[dimension];
            FillLabels(allLabels, convertToLabelInputData, convertToLabelInputData.StartDbByteNumber, labelName, enumerator, 1, indexs);

            if (!elementDataTypeLayOut.IsStruct)
            {
                while (enumerator.MoveNext())
                {
                    if (enumerator.Current is DataVarLabel item)
                        result.Add(item);
                }
            }
            else
            {
                while (enumerator.MoveNext())
                {
                    if (enumerator.Current is List<DataVarLabel> item)
                        result.AddRange(item);
                }
            }
            return result;
        }
        //提供给其他结构体调用
        public List<DataVarLabel> FillLabelsForStruct(string baseName, ConvertToLabelInputData inputData, int baseAddr)
        {
            // Works like GetLabels, but the start address and base name come from an enclosing
            // struct, so an array member lands at that struct's offset.
            Debug.WriteLine("ArrayLayOut,FillLabelsForStruct");
            //由当前lab，数组长度，数组元素创建array，填充
            Array allLabels;
            if (!elementDataTypeLayOut.IsStruct)
            {
                allLabels = Array.CreateInstance(typeof(DataVarLabel), length);

            }
            else
            {
                allLabels = Array.CreateInstance(typeof(List<DataVarLabel>), length);
            }

            var enumerator = allLabels.GetEnumerator();

            bitoffset = 0;
            List<DataVarLabel> result = new List<DataVarLabel>();
            int[] indexs = new int[dimension];
            FillLabels(allLabels, inputData, baseAddr, baseName, enumerator, 1, indexs);

            if (!elementDataTypeLayOut.IsStruct)
            {
                Debug.WriteLine("ArrayLayOut,FillLabelsForStruct 普通的");
                while (enumerator.MoveNext())
                {
                    if (enumerator.Current is DataVarLabel item)
                        result.Add(item);
                }
            }
            else
            {
                Debug.WriteLine("ArrayLayOut,FillLabelsForStruct IsStruct");

                while (enumerator.MoveNext())
                {
                    if (enumerator.Current is List<DataVarLabel> item)
                        result.AddRange(item);
                }
            }
            return result;
        }
        /// <summary>
        /// Recursive filler for one level, with currentRank counting from 1. Outer levels recurse
        /// once per index, moving the base by the bytes this level has used so far. The innermost
        /// level creates labels at increasing offsets. Trace for a 2×3 array of 2-byte values at
        /// base 10: row 0 gets 10, 12 and 14, byteoffset[0] grows by 6, then row 1 gets 16, 18 and
        /// 20.
        /// </summary>
        private void FillLabels(Array array, ConvertToLabelInputData convertToLabelInputData, int baseAddr, string stringBuilder, IEnumerator enumerator, int currentRank, params int[] indexs)
        {
            Debug.WriteLine("ArrayLayOut,FillLabels");
            if (currentRank - 1 < Dimension)
            {
                // Each call starts its level at zero, so offsets are relative to the baseAddr just
                // passed in.
                byteoffset[currentRank - 1] = 0;
            }

            Int32 currentDimensionLength = array.GetLength(currentRank - 1);
            //当数组是原子数据类型，先按顺序把结果填充进数组，然后再把数组展开成一维的list
            if (!elementDataTypeLayOut.IsStruct)
            {
                Debug.WriteLine("ArrayLayOut,FillLabels,普通的");
                Debug.Assert(array.GetType().GetElementType() == typeof(DataVarLabel), "数组元素的类型不是datavarlabel");

                for (int i = 0; i < currentDimensionLength; i++)
                {
                    //当数组元素不是在最底一级
                    if (currentRank < dimension)
                    {
                        // Recurse into the next level; the base moves past what earlier sub-rows
                        // at this level already took.
                        FillLabels(array, convertToLabelInputData, baseAddr + byteoffset[currentRank - 1], stringBuilder,
                            enumerator, currentRank + 1, indexs);
                    }
                    //数组元素在数组的最底层
                    else if (currentRank == Dimension)
                    {
                        // Innermost level: one label per cell, built by the element layout with
                        // its variable type and format.
                        DataVarLabel currentLabel = null;

                        //创建当前label
                        currentLabel = elementDataTypeLayOut.CreatNewLabel();

                        //为当前label加上Name
                        currentLabel.LabelName = GetCurrentIndex(stringBuilder, indexs);
                        //为当前label的datavar设置devdatainfo
                        if (!elementDataTypeLayOut.IsBit)
                        {
                            // Byte-sized elements: the address is base plus this level's offset,
                            // Count is the element's byte size, and the offset moves on by that
                            // size, e.g. 2 for WChar and 256 for String.
                            SiemensImportHelper.SetDatavarInfoDevdata(currentLabel.DataVar, convertToLabelInputData);
                            currentLabel.DataVar.Addr = baseAddr + byteoffset[currentRank - 1];
                            currentLabel.DataVar.Count = elementDataTypeLayOut.OccupiedByteCount;
                            byteoffset[currentRank - 1] += elementDataTypeLayOut.OccupiedByteCount;
                        }
                        else
                        {
                            // bitoffset is not reset per row, so a 2×3 Bool array puts row 1 at
                            // bits 3 to 5 of the same byte as row 0.
                            SiemensImportHelper.SetDatavarInfoDevdata(currentLabel.DataVar, convertToLabelInputData);
                            // Addr holds the byte and Addr2 the bit position, 0 to 7. Eight bits
                            // in a row move the byte offset on by one.
                            currentLabel.DataVar.Addr = baseAddr + byteoffset[currentRank - 1];
                            currentLabel.DataVar.Addr2 = bitoffset;
                            bitoffset++;
                            if (bitoffset > 7)
                            {
                                bitoffset = 0;
                                byteoffset[currentRank - 1] += 1;
                            }
                        }

                        //将创建的label放在对应Array的对应位置
                        array.SetValue(currentLabel, indexs);
                    }
                    // After each cell this level's index moves on; after the last cell it equals
                    // the length, and the enclosing level zeroes it before its next pass.
                    if (indexs[currentRank - 1] < currentDimensionLength)
                    {
                        indexs[currentRank - 1]++;//当前维度加1，进入下一循环。

                        int j = currentRank;//记录当前维度
                        if (currentRank < Dimension)//当前维度在array的偏移曾加，以便填充下一行时地址正确。
                        {
                            // Carry the bytes used by the sub-row just filled into this level, so
                            // the next recursive call starts right after it; a row of three 2-byte
                            // values adds 6.
                            byteoffset[currentRank - 1] += byteoffset[currentRank];
                        }

                        //下一维度归零
                        for (int k = 0; k < Dimension - currentRank; k++)
                        {
                            // Deeper indexes and offsets start over for the next sub-row, so names
                            // restart at 0 and addresses are relative again.
                            indexs[j] = 0;
                            byteoffset[j] = 0;
                            j++;
                        }
                    }
                }
            }
            //如果数组元素是复合数据类型，先把array填充成list【datavarlabel】，然后再填充成一个大的list【datavarlabel】
            //先得到List-datavarlabel，获取lable的index，然后调用结构体的方法给label添加父名，
            else
            {
                Debug.WriteLine("ArrayLayOut,FillLabels,IsStruct");

                Debug.Assert(array.GetType().GetElementType() == typeof(List<DataVarLabel>), "数组元素的类型不是list<datavarlabel>");
                for (int i = 0; i < currentDimensionLength; i++)
                {
                    if (currentRank < dimension)
                    {
                        FillLabels(array, convertToLabelInputData, baseAddr + byteoffset[currentRank - 1], stringBuilder,
                            enumerator, currentRank + 1, indexs);
                    }
                    else if (currentRank == Dimension)
                    {
                        // The indexed name, e.g. arr[2], is handed to the struct layout, which
                        // builds this cell's member labels at the current address.
                        string arrayElementName = GetCurrentIndex(stringBuilder, indexs);
                        //1.生成每个结构体的变量item.创建并填充了同时返回成员是datavarlabel的list
                        //2.将带数组下标的名字传给item中每个item
                        //3.将item传给array的对应位置
                        AbstractStructLayOut abstractStructLayOut = elementDataTypeLayOut as AbstractStructLayOut;
                        List<DataVarLabel> result = abstractStructLayOut.FillLabelsForArray(arrayElementName, convertToLabelInputData, baseAddr + byteoffset[currentRank - 1], 0, 0);
                        // Advance by the struct's size and round up to even: a 5-byte struct at
                        // offset 0 puts the next element at 6, matching
                        // GetElementOccupiedByteNumber.
                        byteoffset[currentRank - 1] += abstractStructLayOut.OccupiedByteCount;
                        if (byteoffset[currentRank - 1] % 2 != 0 && elementDataTypeLayOut.IsStruct)
                        {
                            byteoffset[currentRank - 1] += 1;
                        }
                        // The whole member list goes into the cell; the callers later concatenate
                        // these lists.
                        array.SetValue(result, indexs);
                    }
                    if (indexs[currentRank - 1] < currentDimensionLength)
                    {
                        indexs[currentRank - 1]++;//当前维度加1，进入下一循环。

                        int j = currentRank;//记录当前维度
                        if (currentRank < Dimension)//当前维度在array的偏移曾加，以便填充下一行时地址正确。
                        {
                            byteoffset[currentRank - 1] += byteoffset[currentRank];
                        }

                        //下一维度归零
                        for (int k = 0; k < Dimension - currentRank; k++)
                        {
                            indexs[j] = 0;
                            byteoffset[j] = 0;
                            j++;
                        }
                    }
                }

            }
        }
        /// <summary>
        ///   用循环生成输出当前元素名字，例如a[i,j]
        /// </summary>
        /// <param name="start"></param>
        /// <param name="indexs"></param>
        /// <returns></returns>
        private string GetCurrentIndex(string start, int[] indexs)
        {
            // Builds start plus the bracketed indexes, comma-separated: one index gives a[3], two
            // give a[1,2], three give a[1,2,0].
            StringBuilder result = new StringBuilder();
            if (indexs.Length == 1)
            {
                result.Append(start + "[" + indexs[0] + "]");
            }
            else
            {
                for (int i = 0; i < indexs.Length; i++)
                {
                    if (i == 0)
                    {
                        result.Append(start + "[" + indexs[i]);
                    }
                    else if (i == indexs.Length - 1)
                    {
                        result.Append("," + indexs[i] + "]");

                    }
                    else
                    {
                        result.Append("," + indexs[i]);
                    }
                }
            }
            return result.ToString();
        }
    }
}
