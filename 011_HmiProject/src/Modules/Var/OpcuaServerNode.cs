/*
 * Serializable snapshot of one OPC UA server node: two variable references, a numeric data type, a
 * flag byte and a group flag. The copying constructor takes only IsGroup and, for a non-group
 * OpcuaServerTreeNode, the type code derived from its bound variable. The variable references and
 * flag byte stay unset.
 */
using System;

namespace Hmi.Project.Modules.Var
{
    [Serializable]
    public class OpcuaServerNode
    {
        /// <summary>
        /// 变量信息
        /// </summary>
        public Hmi.Project.Var.DataVarInfo NodeBaseVar { get; set; }

        /// <summary>
        /// 变量信息
        /// </summary>
        public Hmi.Project.Var.DataVarInfo NodeBaseVarOff { get; set; }

        /// <summary>
        /// 节点的变量类型
        /// </summary>
        public int NodeDataType { get; set; }

        public byte RegHasFlag { get; set; }

        /// <summary>
        /// 是否分组
        /// </summary>
        public bool IsGroup { get; set; }

        public OpcuaServerNode() { }

        public OpcuaServerNode(OpcuaServerTreeNodeBase opcuaServerTreeNodeBase) 
        {
            this.IsGroup =opcuaServerTreeNodeBase.IsGroup;
            if (!this.IsGroup && opcuaServerTreeNodeBase is OpcuaServerTreeNode) 
            {
                this.NodeDataType = (opcuaServerTreeNodeBase as OpcuaServerTreeNode).GetNodeValueType((opcuaServerTreeNodeBase as OpcuaServerTreeNode).GetNodeStringType());
            }            
        }
    }
}
