/*
 * Holds one parsed DB block, its number and its members, and turns them into communication labels.
 * GetLabels walks the members in list order and hands each one a shared ConvertToLabelInputData
 * saying where it starts. After each member it advances the byte and bit position from the
 * returned ConvertToLabelResult. Consecutive bits pack into one byte. An odd offset is padded to
 * even after an array or struct, or before a member of two or more bytes, so the computed
 * addresses depend on the order of Models.
 */
using Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.DataTypeLayOut;
using Hmi.Project.Modules;
using Hmi.Project.Var;
using System.Collections.Generic;
using System.Diagnostics;

namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens
{
    public class DbModel
    {
        /// <summary>
        /// Members are kept in declaration order. A null list makes GetLabels return null, while an
        /// empty list gives an empty label list.
        /// </summary>
        private List<ISiemensModel> models;

        public List<ISiemensModel> Models { get => models; set => models = value; }
        /// <summary>
        /// DB块编号
        /// </summary>
        public string DbNumber { get ; set ; }

        /// <summary>
        /// 获取全部的标签
        /// 标签由2部分组成，第一部分为组内大标签，第二部分为组内小标签
        /// </summary>
        /// <param name="protocoName"></param>
        /// <param name="selecteddev"></param>
        /// <returns></returns>
        public List<DataVarLabel> GetLabels(string protocoName,PrjDev selecteddev)
        {
            Debug.WriteLine("DbModel,GetLabels");
            if (models == null)
            {
                return null;
            }

            // One input struct is reused across the loop, so its position accumulates from byte 0,
            // bit 0, with IsPreModelBit false for the first member.
            ConvertToLabelInputData convertToLabelInputData = new ConvertToLabelInputData();
            convertToLabelInputData.DBNumber = this.DbNumber;
            convertToLabelInputData.ProtocoName = protocoName;
            convertToLabelInputData.Selecteddev = selecteddev;
            List<DataVarLabel> dataVarLabels = new List<DataVarLabel>();
            for (int i = 0; i < Models.Count; i++)
            {
                Debug.WriteLine("DbModel,GetLabels,遍历每一条 i" + i);
                DataVarLabel[] datavarLabelArray;
                ConvertToLabelResult convertToLabelResult = Models[i].ConvertToLabel(convertToLabelInputData, out datavarLabelArray);
                // A member that produced no labels is skipped without advancing the position or
                // changing IsPreModelBit.
                if (datavarLabelArray == null)
                {
                    continue;
                }
                dataVarLabels.AddRange(datavarLabelArray);
                if (convertToLabelResult.IsBit == true)
                {
                    convertToLabelInputData.IsPreModelBit = true;
                    // A bit member that reports 0 bytes leaves the byte unchanged here; the steps
                    // below decide where the next member starts.
                    convertToLabelInputData.StartDbByteNumber += convertToLabelResult.ByteOccupied;
                    if (i < Models.Count - 1)
                    {
                        if (Models[i + 1].DataTypeLayOut.IsBit)
                        {
                            // When the next member is also a bit, it takes the next bit in the
                            // same byte, wrapping after bit 7. For example, eight Bools from byte
                            // 0 take bits 0 to 7, and a ninth lands at byte 1, bit 0.
                            convertToLabelInputData.BitOffset += 1;
                            if (convertToLabelInputData.BitOffset > 7)
                            {
                                convertToLabelInputData.BitOffset = 0;
                                convertToLabelInputData.StartDbByteNumber += 1;
                            }
                        }
                        else
                        {
                            // A non-bit after a bit starts at the next byte. For example, a Bool
                            // at byte 0 moves the position to byte 1, which is odd, so it is
                            // padded to byte 2 before a 2-byte member but stays at 1 before a
                            // 1-byte member.
                            convertToLabelInputData.BitOffset = 0;
                            convertToLabelInputData.StartDbByteNumber += 1;
                            if (convertToLabelInputData.StartDbByteNumber % 2 != 0)//字对齐
                            {
                                //如果当前为数组类型或结构体类型，则需进行字对齐，因为其不会被分解为单个的标签
                                if (Models[i].DataTypeLayOut.IsArray || Models[i].DataTypeLayOut.IsStruct)
                                {
                                    convertToLabelInputData.StartDbByteNumber += 1;
                                }
                                else if (Models[i + 1].DataTypeLayOut.OccupiedByteCount >= 2)
                                {
                                    convertToLabelInputData.StartDbByteNumber += 1;
                                }
                            }
                        }
                    }
                }
                else
                {
                    convertToLabelInputData.IsPreModelBit = false;
                    // After a non-bit member its byte count is added. Unless this is the last
                    // member, an odd offset is made even when this member is an array or struct,
                    // or when the next one spans two or more bytes. For example, a 1-byte member
                    // at 0 leaves 1, bumped to 2 before a 2-byte member.
                    convertToLabelInputData.StartDbByteNumber += convertToLabelResult.ByteOccupied;
                    if (i < Models.Count - 1)
                        if (convertToLabelInputData.StartDbByteNumber % 2 != 0)//字对齐
                        {
                            //如果当前为数组类型或结构体类型，则需进行字对齐，因为其不会被分解为单个的标签
                            if (Models[i].DataTypeLayOut.IsArray || Models[i].DataTypeLayOut.IsStruct)
                            {
                                convertToLabelInputData.StartDbByteNumber += 1;
                            }
                            else if (Models[i + 1].DataTypeLayOut.OccupiedByteCount >= 2)
                            {
                                convertToLabelInputData.StartDbByteNumber += 1;
                            }
                        }
                }
            }
            return dataVarLabels;
        }

    }
}
