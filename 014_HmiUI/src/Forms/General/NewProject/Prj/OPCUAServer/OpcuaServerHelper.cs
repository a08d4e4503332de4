/*
 * Provides static helpers for an OPC UA server configuration form: finding a child tree node by
 * name, capping TextBox input at 300 UTF-8 bytes, and building an XmlNamespaceManager from a
 * document's root element. ResultMsg is a plain holder for a success flag, position, message and
 * node dictionary. The two Limit300 methods are event-handler bodies that share the same 300-byte
 * limit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Hmi.Project.Modules.Var;
using System.Xml;

namespace Hmi.UI.Forms.General.NewProject.Prj.OPCUAServer
{
    public class ResultMsg
    {
        private bool success;
        /// <summary>
        /// 成功或失败
        /// </summary>
        public bool Success
        {
            get { return success; }
            set { success = value; }
        }

        private int index;
        /// <summary>
        /// 查询位置
        /// </summary>
        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        private string msg;
        /// <summary>
        /// 判断提示信息
        /// </summary>
        public string Msg
        {
            get { return msg; }
            set { msg = value; }
        }

        /// <summary>
        /// Starts as null and is only set through Resut.
        /// </summary>
        private Dictionary<string, OpcuaServerTreeNodeBase> resut;

        public Dictionary<string, OpcuaServerTreeNodeBase> Resut
        {
            get { return resut; }
            set { resut = value; }
        }

        public ResultMsg()
        { 
        }
        
    }
    public class OpcuaServerHelper
    {
        /// <summary>
        /// 获取父节点下相同名称的子节点
        /// </summary>
        /// <param name="treeNode"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        public static TreeNode GetSameTextNode(TreeNode treeNode, string text)
        {
            if (treeNode == null)
                return null;

            // Child lookup depends on the tag's SubTreeNodes dictionary, not on the TreeView's own
            // Nodes collection. A node whose Tag is not an OpcuaServerNodeTag therefore always
            // yields null.
            var opcuaNode = treeNode.Tag as OpcuaServerNodeTag;
            if (opcuaNode != null)
            {
                if (opcuaNode.SubTreeNodes.ContainsKey(text))
                {
                    return  opcuaNode.SubTreeNodes[text];
                }
            }
            return null;
        }
        /// <summary>
        /// 验证文本框中字符长度
        /// </summary>
        /// <param name="sender"></param>
        public static void Limit300LostFocus(object sender)
        {
            var txt = sender as TextBox;
            if (txt != null)
            { 
                var byteArr = System.Text.Encoding.UTF8.GetBytes(txt.Text);
                var totalLength = 300;
                if (byteArr.Length > totalLength)
                {
                    var cut = totalLength;
                    // byteArr[cut] is the first byte that would be dropped. If it is a UTF-8
                    // continuation byte (10xxxxxx), the cut moves back to that character's lead
                    // byte, so no character is split. Example: 299 ASCII bytes followed by a
                    // 3-byte character at 299–301 give cut 299.
                    while (cut > 0 && (byteArr[cut] & 0xC0) == 0x80)
                        cut--;
                    // Take(cut) keeps bytes 0..cut-1, so the result is at most 300 bytes.
                    var arr = byteArr.Take(cut).ToArray();
                    var s = System.Text.Encoding.UTF8.GetString(arr);
                    txt.Text = s;
                }
            }
        }
        /// <summary>
        /// 验证文本框中字符长度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void Limit300KeyPress(object sender, KeyPressEventArgs e)
        {
            var txt = sender as TextBox;
            if (txt != null)
            {
                var totalLength = 300; 
                int inputLen = System.Text.Encoding.UTF8.GetByteCount(txt.Text);
                // The count covers the text before the pressed key is added. A multi-byte
                // character typed at 299 bytes can still push the total past 300, and
                // Limit300LostFocus trims it later.
                if (inputLen >= totalLength)
                {
                    // KeyChar 8 is backspace.
                    if (e.KeyChar != 8 && e.KeyChar !='\r')//退格键和回车键不限制
                    {
                        e.Handled = true;
                    }
                }
            }
        }
        /// <summary>
        /// 获取XmlNamespaceManager
        /// </summary>
        /// <param name="xmlDocument"></param>
        /// <returns></returns>
        public static XmlNamespaceManager GetXmlNamespaceManager(XmlDocument xmlDocument)
        {
            XmlNamespaceManager nameSpace = null;
            // ChildNodes[1] is taken as the root element, assuming node 0 is the XML declaration.
            // The method returns null when there is no second node or it has no namespace.
            if (xmlDocument.ChildNodes.Count > 1 && !string.IsNullOrWhiteSpace(xmlDocument.ChildNodes[1].NamespaceURI))
            {
                nameSpace = new XmlNamespaceManager(xmlDocument.NameTable);
                if (xmlDocument.ChildNodes[1].Attributes != null && xmlDocument.ChildNodes[1].Attributes.Count > 0)
                {
                    foreach (XmlAttribute attribute in xmlDocument.ChildNodes[1].Attributes)
                    {
                        if (attribute.Name.StartsWith("xmlns:"))
                        {
                            // For an attribute such as xmlns:ua, LocalName is the prefix "ua" and
                            // InnerXml is its URI text.
                            nameSpace.AddNamespace(attribute.LocalName, attribute.InnerXml);
                        }
                    }
                    // The root's default namespace gets the fixed prefix "nsUrl" so XPath queries
                    // can address unprefixed elements. It is only registered when the root carries
                    // attributes.
                    nameSpace.AddNamespace(@"nsUrl", xmlDocument.ChildNodes[1].NamespaceURI);
                }
            }
            return nameSpace;
        }

    }

}
