/*
 * Holds the data attached to an OPC UA server tree node: its server tree node object and its child
 * tree nodes keyed by node id.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using Hmi.Project.Modules.Var;

namespace Hmi.UI.Forms.General.NewProject.Prj.OPCUAServer
{
    public class OpcuaServerNodeTag
    {
        public OpcuaServerTreeNodeBase ServerTreeNodeBase { get; set; }
        /// <summary>
        /// string 对应节点id
        /// </summary>
        public Dictionary<string, TreeNode> SubTreeNodes { get; set; }

        public OpcuaServerNodeTag(OpcuaServerTreeNodeBase serverTreeNodeBase, Dictionary<string, TreeNode> subTreeNodes)
        {
            this.ServerTreeNodeBase = serverTreeNodeBase;
            // The caller's dictionary instance itself is kept, so later changes to it show through
            // SubTreeNodes.
            this.SubTreeNodes = subTreeNodes;
        }
    }
}
