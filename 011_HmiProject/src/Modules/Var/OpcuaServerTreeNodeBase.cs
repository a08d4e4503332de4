/*
 * Base OPC UA server tree node that stores its location as an array of level names, with the root
 * name at index 0 and the node's own name last. The path properties read and write that array as
 * '|'-joined strings. NodeFullPath covers every level, NodeParentPath drops the last one, and
 * NodeGroupPath drops the root and, for non-group nodes, the trailing own name. NodeGroupPath's
 * setter sizes the array by IsGroup, so IsGroup must already hold its final value when that setter
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Hmi.Project.Modules.Var
{
    /// <summary>
    /// OPCUA SERVER 树节点
    /// </summary>
    [Serializable]
    public class OpcuaServerTreeNodeBase
    {
        string[] eachNodeName = null; //各层级节点的名称
        int nodeId;//节点编号 
        /// <summary>
        /// Left null until assigned; nothing here creates the list.
        /// </summary>
        List<OpcuaServerTreeNodeBase> subBaseNodes ;

        /// <summary>
        /// 节点名称
        /// </summary>
        public string[] EachNodeName
        {
            get { return eachNodeName; }
            set { eachNodeName = value; }
        }


        [Newtonsoft.Json.JsonIgnore()]
        public string NodeGroupPath
        {
            get
            {
                if (EachNodeName == null || EachNodeName.Length < 2) return null;
                // Group nodes keep their own name in the path and other nodes omit it: for [Root,
                // A, B] a group gives "A|B" and a non-group gives "A"; a non-group with two
                // entries gives "".
                int len = IsGroup ? EachNodeName.Length - 1 : EachNodeName.Length - 2;
                StringBuilder sb = new StringBuilder();
                for (int i = 1; i <= len; i++)
                {
                    if (i < len) { sb.Append(EachNodeName[i]).Append("|"); }
                    else { sb.Append(EachNodeName[i]); }
                }
                return sb.ToString();
            }
            set
            {
                if (string.IsNullOrEmpty(value)) return;
                var res = value.Split(new char[] { '|' });
                if (res.Length > 0)
                {
                    // The extra slots hold the root and, for non-group nodes, a trailing null that
                    // NodeName fills later; e.g. "A|B" on a non-group gives [Root, A, B, null].
                    EachNodeName = IsGroup ? new string[res.Length + 1] : new string[res.Length + 2];
                    EachNodeName[0] = ConstConfig.OSRootNodeName;
                    for (int i = 0; i < res.Length; i++)
                    {
                        EachNodeName[(i + 1)] = res[i];
                    }
                }
            }
        }

        [Newtonsoft.Json.JsonIgnore()]
        public string NodeName //名称
        {
            get
            {
                if (EachNodeName == null || EachNodeName.Length < 1) return null;
                return EachNodeName[EachNodeName.Length - 1];
            }
            set
            {
                if (string.IsNullOrEmpty(value)) return;
                // With fewer than two entries the array is replaced by [Root, value], dropping a
                // lone existing entry; otherwise only the last entry is overwritten.
                if (null == EachNodeName || EachNodeName.Length < 2)
                {
                    EachNodeName = new string[2];
                    EachNodeName[0] = ConstConfig.OSRootNodeName;
                }
                EachNodeName[EachNodeName.Length - 1] = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore()]
        public string NodeFullPath //节点全路径
        {
            get
            {
                // An empty array gives "" rather than null, since the loop body never runs.
                if (EachNodeName == null) return null;
                StringBuilder sb = new StringBuilder();
                int EachLen = EachNodeName.Length - 1;
                for (int i = 0; i <= EachLen; i++)
                {
                    if (i < EachLen) { sb.Append(EachNodeName[i]).Append("|"); }
                    else { sb.Append(EachNodeName[i]); }
                }
                return sb.ToString();
            }
            set
            {
                if (string.IsNullOrEmpty(value)) return;
                // Unlike NodeGroupPath, no root entry is prepended; the first '|' part becomes
                // index 0.
                var res = value.Split(new char[] { '|' });
                if (res.Length > 0)
                {
                    EachNodeName = new string[res.Length];
                    for (int i = 0; i < res.Length; i++)
                    {
                        EachNodeName[i] = res[i];
                    }
                }
            }
        }

        [Newtonsoft.Json.JsonIgnore()]
        public string NodeParentPath //节点父目录路径
        {
            get
            {
                // For [Root, A, B] this gives "Root|A"; a single-entry array gives null.
                if (EachNodeName == null || EachNodeName.Length < 2) return null;
                StringBuilder sb = new StringBuilder();
                int EachLen = EachNodeName.Length - 2;
                for (int i = 0; i <= EachLen; i++)
                {
                    if (i < EachLen) { sb.Append(EachNodeName[i]).Append("|"); }
                    else { sb.Append(EachNodeName[i]); }
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// 是否根节点
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public bool IsRoot
        {
            // True only for a one-entry array holding exactly ConstConfig.OSRootNodeName, compared
            // by ordinal string equality.
            get { return EachNodeName != null && EachNodeName.Length == 1 && EachNodeName[0] == ConstConfig.OSRootNodeName; }
        }

        /// <summary>
        /// 是否组节点
        /// </summary>
        public bool IsGroup { get; set; } = true;

        /// <summary>
        /// 节点编号
        /// </summary>
        public int NodeId
        {
            get { return nodeId; }
            set { nodeId = value; }
        }
        /// <summary>
        /// 树节点
        /// </summary>
        public List<OpcuaServerTreeNodeBase> SubBaseNodes
        {
            get { return subBaseNodes; }
            set { subBaseNodes = value; }
        }
        public OpcuaServerTreeNodeBase(bool isGroup)
        {
            this.IsGroup = isGroup;
        }
    }
}
