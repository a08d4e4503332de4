/*
 * Describes where a variable lives and how it is read: device, block, station, register type,
 * start address, secondary address, length in register points, data type, display format and label
 * type. Each property simply wraps its private field, and the field initializers give a new
 * instance the defaults of a two-point Word at offset 0, shown in hex.
 */
using System;
using System.Runtime.InteropServices;
using Hmi.BaseTool;
using Hmi.Project.Enums;
using Newtonsoft.Json;

namespace Hmi.Project.Var
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class BaseVar
    {
        public short DevId
        {
            get { return devid; }
            set { devid = value; }
        }

        public short DBId
        {
            get { return dbId; }
            set { dbId = value; }
        }
        public short StaNo
        {
            get { return staNo; }
            set { staNo = value; }
        }

        public short RegType
        {
            get { return regType; }
            set { regType = value; }
        }

        public int Addr
        {
            get { return addr; }
            set { addr = value; }
        }

        public int Addr2
        {
            get { return addr2; }
            set { addr2 = value; }
        }

        public int Count
        {
            get { return count; }
            set { count = value; }
        }

        public short DataType
        {
            get { return dataType; }
            set { dataType = value; }
        }

        public short DataFmt
        {
            get { return dataFmt; }
            set { dataFmt = value; }
        }

 
        public short LabelType
        {
            get { return labelType; }
            set { labelType = value; }
        }


        /// <summary>
        /// Static counterpart of DataVarInfo.Clone, using the same
        /// SerializableHelper.DeepCopyByBinary call; the result is typed BaseVar whatever the
        /// input's runtime type.
        /// </summary>
        public static BaseVar Clone(BaseVar var)
        {
            return SerializableHelper.DeepCopyByBinary(var);
        }

        private short devid = 0; //设备ID

        private short dbId = 0;
        private short staNo = 0;

        private short regType = (short)RegTypes.VarOffset; //寄存器类型
        private int addr = 0;                          //起始寄存器首地址在标签块中的索引值
        /// <summary>
        /// Defaults to -1, the same value the DataVarInfo factories use when no second address is
        /// given.
        /// </summary>
        private int addr2 = -1;
        private int count = 2;                           //变量长度，单位寄存器点

        private short dataType = (short) VarDataTypes.Word;   //数据类型
        private short dataFmt = (short)DigitalFmts.Hex;    //数据格式

        private short labelType = 0;
    }
}
