/*
 * Tree node for the OPC UA server that binds a PLC variable and derives the node's OPC UA data
 * type from it. GetNodeStringType reads the variable's data type and format and returns a type
 * name. GetNodeValueType turns that name into an OPCUAServerNodeType number, and OpcuaServerNode
 * calls the two in that order.
 */
using System;
using Hmi.Project.Enums;
using Hmi.Project.Var;

namespace Hmi.Project.Modules.Var
{
    /// <summary>
    /// OPC UA SERVER 树节点
    /// </summary>
    [Serializable]
    public class OpcuaServerTreeNode : OpcuaServerTreeNodeBase
    {
        /// <summary>
        /// Zero has a special meaning in GetNodeStringType: with a non-negative Addr2 the node is
        /// reported as Boolean whatever its data type.
        /// </summary>
        int registerType = 0; //数据寄存器类型

        /// <summary>
        /// 寄存器类型
        /// </summary>
        public int RegisterType
        {
            get { return registerType; }
            set { registerType = value; }
        }

        /// <summary>
        /// Starts as an empty reference; the setter accepts null, which GetNodeStringType tolerates
        /// through its ?. access.
        /// </summary>
        DataVarIdRef dataVarRef = new DataVarIdRef(); //PLC变量引用

        /// <summary>
        /// PLC变量引用
        /// </summary>
        public DataVarIdRef DataVarRef
        {
            get { return dataVarRef; }
            set { dataVarRef = value; }
        }
        int readWriteable = 0; //数据变量的读写权限

        /// <summary>
        /// 数据变量的读写权限
        /// </summary>
        public int ReadWriteable
        {
            get { return readWriteable; }
            set { readWriteable = value; }
        }
        
        /// <summary>
        /// Passes the group flag to the base; register type and read/write permission start at 0.
        /// </summary>
        public OpcuaServerTreeNode(bool isGroup):base(isGroup)
        {
        }


        /// <summary>
        /// 节点类型对应内部的字符串描述
        /// </summary>
        /// <returns></returns>
        public string GetNodeStringType()
        {
            // With no bound variable info the name is "", which GetNodeValueType then fails to
            // parse.
            DataVarInfo plcVarInfo = this.DataVarRef?.VarInfo;
            if ((null!=plcVarInfo))
            {
                // Checks run in order and the first match wins, so the register-type rule beats
                // every format rule; e.g. RegisterType 0 with Addr2 3 on a DWord gives Boolean.
                // Any data type and format pair not listed falls through to "".
                if (this.RegisterType == 0 && plcVarInfo.Addr2 >= 0) return "Boolean";
                else if (plcVarInfo.DataType == (short)VarDataTypes.Bit && plcVarInfo.DataFmt == (short)DigitalFmts.Unsigned) return "Boolean";
                else if (plcVarInfo.DataType == (short)VarDataTypes.Byte && plcVarInfo.DataFmt == (short)DigitalFmts.Unsigned) return "Byte";
                else if (plcVarInfo.DataType == (short)VarDataTypes.Byte && plcVarInfo.DataFmt == (short)DigitalFmts.Signed) return "SByte";
                else if (plcVarInfo.DataType == (short)VarDataTypes.Word && plcVarInfo.DataFmt == (short)DigitalFmts.Signed) return "Int16";
                else if (plcVarInfo.DataType == (short)VarDataTypes.Word && (plcVarInfo.DataFmt == (short)DigitalFmts.Unsigned || plcVarInfo.DataFmt == (short)DigitalFmts.BCD || plcVarInfo.DataFmt == (short)DigitalFmts.Hex)) return "UInt16";
                else if (plcVarInfo.DataType == (short)VarDataTypes.DWord && plcVarInfo.DataFmt == (short)DigitalFmts.Signed) return "Int32";
                else if (plcVarInfo.DataType == (short)VarDataTypes.DWord && (plcVarInfo.DataFmt == (short)DigitalFmts.Unsigned || plcVarInfo.DataFmt == (short)DigitalFmts.BCD || plcVarInfo.DataFmt == (short)DigitalFmts.Hex)) return "UInt32";
                else if (plcVarInfo.DataType == (short)VarDataTypes.String && plcVarInfo.DataFmt == (short)DigitalFmts.Unsigned) return "DateTime";
                else if (plcVarInfo.DataType == (short)VarDataTypes.DWord && plcVarInfo.DataFmt == (short)DigitalFmts.Float) return "Float";
                else if (plcVarInfo.DataType == (short)VarDataTypes.DDWord && plcVarInfo.DataFmt == (short)DigitalFmts.Float) return "Double";
                else if (plcVarInfo.DataType == (short)VarDataTypes.DDWord && plcVarInfo.DataFmt == (short)DigitalFmts.Signed) return "Int64";
                else if (plcVarInfo.DataType == (short)VarDataTypes.DDWord && (plcVarInfo.DataFmt == (short)DigitalFmts.Unsigned || plcVarInfo.DataFmt == (short)DigitalFmts.BCD || plcVarInfo.DataFmt == (short)DigitalFmts.Hex)) return "UInt64";
                else if (plcVarInfo.DataType == (short)VarDataTypes.Words && plcVarInfo.DataFmt == (short)DigitalFmts.Unsigned) return "String";
                else if (plcVarInfo.DataType == (short)VarDataTypes.DWord && plcVarInfo.DataFmt == (short)DigitalFmts.Unsigned) return "String";
            }
            return "";
        }

        /// <summary>
        /// 节点类型对应内部的类型描述
        /// </summary>
        /// <param name="nodeType"></param>
        /// <returns></returns>
        public int GetNodeValueType(string nodeType)
        {
            // Parsing is by exact, case-sensitive member name; any name without a matching member,
            // including "", is logged and falls back to 5.
            if (Enum.TryParse(nodeType, out OPCUAServerNodeType result))
            {
                return (int)(result);
            }
            else
            {
                Hmi.BaseTool.LoggingService.Error($"opcua server 寄存器类型不在范围内:{nodeType}");
                return 5;
            }
        }
    }
}
