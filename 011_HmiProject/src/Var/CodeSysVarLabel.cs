/*
 * Models one node of a CODESYS variable tree. Each node has a name, a parent path, a type class,
 * array ranges and, on leaves, a DataVarLabel. An array node keeps a single template child in
 * SubLabels[0]. Its elements are made on demand by cloning that template under an index name such
 * as "[2,1]", and IndexOfArray and CalcNodeName convert between those names and a row-major flat
 * index. GetNode walks a path split into tokens down the tree, making array elements and string
 * variables as it goes, and writes the flat index into the found label's DataVar.Addr. First
 * searches depth-first for a leaf that matches a type mask. Clone copies a subtree and rewrites
 * label names by substring replacement.
 */
using Hmi.BaseTool;
using Hmi.Project.Enums;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;

namespace Hmi.Project.Var
{
    /// <summary>
    /// codesyes变量树形结构的节点类
    /// </summary>
    [Serializable]
    public class CodeSysVarLabel : DatGridExpand
    {
        /// <summary>
        /// Backing field for SubLabels. It stays null until the property is first read.
        /// </summary>
        private CodeSysVarLabelCollection subLabels;
        /// <summary>
        /// Backing field for Ranges, filled lazily in the same way as subLabels.
        /// </summary>
        private List<RangeDef> _ranges;

        /// <summary>
        /// 当前节点包含的子节点
        /// </summary>
        public CodeSysVarLabelCollection SubLabels
        {
            // Creates an empty collection on first read, so callers can use Count, indexers and
            // ForEach without a null check. Setting null through the setter is undone on the next
            // read.
            get
            {
                if (subLabels == null)
                {
                    subLabels = new CodeSysVarLabelCollection();
                }
                return subLabels;
            }
            set
            {
                subLabels = value;
            }
        }

        /// <summary>
        /// Kept out of JSON. It is only filled by the private GetNode, which sets it on the label
        /// it returns when that label has no parent yet.
        /// </summary>
        [JsonIgnore]
        [CompileReflectionIgnoreAttribuate]
        public CodeSysVarLabel ParentNode { get; set; }

        /// <summary>
        /// 父节点名称,[Root/node1/node2/node3];
        /// </summary>
        public string ParentPath { get; set; }

        /// <summary>
        /// 当前节点名称
        /// </summary>
        public string NodeName { get; set; }

        /// <summary>
        /// Joins ParentPath and NodeName with no separator, so ParentPath must already end with its
        /// separator. Example: ParentPath "ROOT/Prog." and NodeName "x" give "Prog.x", because the
        /// five-character "ROOT/" prefix is dropped.
        /// </summary>
        public string NodePath
        {
            get
            {
                if (string.IsNullOrWhiteSpace(ParentPath))
                {
                    return NodeName;
                }
                if (ParentPath.StartsWith("ROOT/"))
                {
                    return ParentPath.Substring(5) + NodeName;
                }
                return ParentPath + NodeName;
            }
        }

        private string _typeclass = string.Empty;

        /// <summary>
        /// codesys中的变量类型：
        /// 例如：Simple = 基本类型，Derived = 结构体/位域，Array = 数组，String = 字符
        /// </summary>
        public string TypeClass
        {
            get
            {
                // A stored "String" class is reported as "WString" when this node's DataVar, or
                // the first child's DataVar if this node has none, has DataType 256. IsWString and
                // IsString both build on this.
                if (_typeclass == null) { return null; }
                if ("String".Equals(_typeclass))
                {
                    // String nodes often have no VarInfo of their own, because their characters
                    // sit in the children. That is why the first child is checked as a fallback.
                    var var = VarInfo?.DataVar;
                    if (var == null && SubLabels.Count > 0)
                        var = SubLabels[0].VarInfo?.DataVar;

                    if (var?.DataType == 256)
                        return "WString";
                }
                return _typeclass;
            }
            set
            {
                _typeclass = value;
            }
        }

        /// <summary>
        /// codesys中的变量基础类型,例如：INT,STRING,WSTRING,REAL,LREAL等等
        /// </summary>
        public string BaseType { get; set; }

        /// <summary>
        /// 数组最小范围
        /// </summary>
        public int MinRange { get; set; }

        /// <summary>
        /// 数组最大范围
        /// </summary>
        public int MaxRange { get; set; }

        /// <summary>
        /// 数组范围集合：[MinRange1..MaxRange1], [MinRange2..MaxRange2], [MinRange3..MaxRange3]
        /// </summary>
        public List<RangeDef> Ranges {
            get {
                if (_ranges == null) {
                    _ranges = new List<RangeDef>();
                }
                return _ranges;
            }
            set {
                _ranges = value;
            }
        }

        /// <summary>
        /// 如果当前节点为叶节点，包含变量关联指针信息
        /// </summary>
        public DataVarLabel VarInfo { get; set; }

        /// <summary>
        /// 包含PLC变量的类型
        /// LabelVarType.None - 树叶节点都没变量标签
        /// LabelVarType.BitType - 树叶节点都是bit类型
        /// LabelVarType.ByteType - 树叶节点都是byte类型
        /// LabelVarType.TypeOrder - 树叶节点都没非位字节结构
        /// LabelVarType.Array - 树节点包含数组类型
        /// </summary>
        public LabelVarType LabelVarType
        {
            get
            {
                // A leaf with no VarInfo counts as BitType. A branch takes the OR of all
                // children's flags, so a struct with one bit leaf and one byte leaf yields BitType
                // | ByteType.
                LabelVarType varType = LabelVarType.None;
                if (SubLabels.Count <= 0)
                {
                    if (VarInfo != null)
                    {
                        if (VarInfo.IsBit)
                            varType = LabelVarType.BitType;
                        else if (VarInfo.IsByte)
                            varType = LabelVarType.ByteType;
                        else if (VarInfo.Datatype == VarDataTypes.DWords) //必须放在typeorder前
                            varType = LabelVarType.DWordFloat;
                        else
                            varType = LabelVarType.TypeOrder;
                    }
                    else
                        varType = LabelVarType.BitType;
                }
                else
                {
                    // The value is recomputed recursively over the whole subtree on every read, so
                    // reading it on a large tree costs a full walk.
                    SubLabels.ForEach(x => varType = x.LabelVarType | varType);
                }
                // The Array flag is added at each array level on top of whatever the children
                // contribute.
                if (this.IsArray)
                {
                    varType |= LabelVarType.Array;
                }
                return varType;
            }
        }

        /// <summary>
        /// 是否为WString类型
        /// </summary>
        public bool IsWString
        {
            // Compares case-insensitively by upper-casing. A null TypeClass gives false.
            get { return "WSTRING".Equals(TypeClass?.ToUpper()); }
        }

        /// <summary>
        /// 是字符串类型
        /// </summary>
        public bool IsString
        {
            get { return "STRING".Equals(TypeClass?.ToUpper()) || IsWString; }
        }

        /// <summary>
        /// 是否定时器类型
        /// </summary>
        [JsonIgnore]
        public bool IsTimeOrDate
        {
            // Matches only the four exact type class names DATE, DATEANDTIME, TIME and TIMEOFDAY,
            // ignoring case.
            get { return (TypeClass?.ToUpper() == "DATE" || TypeClass?.ToUpper() == "DATEANDTIME" || TypeClass?.ToUpper() == "TIME" || TypeClass?.ToUpper() == "TIMEOFDAY"); }
        }

        /// <summary>
        /// 是数组类型
        /// </summary>
        public bool IsArray
        {
            // This is a substring test, so any type class that contains "array" in any case counts
            // as an array.
            get { return !string.IsNullOrEmpty(this.TypeClass) && this.TypeClass.IndexOf("array", StringComparison.OrdinalIgnoreCase) >= 0; }
        }

        /// <summary>
        /// 是数组或者字符串类型
        /// </summary>
        public bool IsArrayOrString
        {
            // Returns the same value as IsArray. Callers that also need strings test IsString or
            // IsWString separately.
            get { return this.IsArray; }
        }

        /// <summary>
        /// 变量描述
        /// </summary>
        public string Description
        {
            // Never returns null, which lets callers concatenate or compare without a check.
            get
            {
                if (VarInfo == null)
                {
                    return string.Empty;
                }
                return VarInfo.Description ?? string.Empty;
            }
        }

        /// <summary>
        /// 树节点构造函数
        /// </summary>
        public CodeSysVarLabel()
        {
        }

        /// <summary>
        /// 树节点构造函数
        /// </summary>
        /// <param name="node">节点名称</param>
        /// <param name="typeClass">当前codesys变量的节点，例如：Simple、Derived、Array</param>
        public CodeSysVarLabel(string node = "", string typeClass = "")
            : this()
        {
            // Goes through the TypeClass setter, which stores the value unchanged. The "String" to
            // "WString" mapping happens only when the value is read.
            NodeName = node;
            TypeClass = typeClass;
        }

        /// <summary>
        /// 树节点构造函数
        /// </summary>
        /// <param name="var">节点关联的变量指针</param>
        /// <param name="node">节点名称</param>
        /// <param name="typeClass">当前codesys变量的节点，例如：Simple、Derived、Array</param>
        public CodeSysVarLabel(DataVarLabel var, string node = "", string typeClass = "")
            : this(node, typeClass)
        {
            // ParentPath is taken by cutting the node name off the end of the label name. Example:
            // LabelName "Prog.a.b" and node "b" give "Prog.a.". The node must not be longer than
            // LabelName, or Substring throws.
            VarInfo = var;
            if (VarInfo != null && !string.IsNullOrWhiteSpace(VarInfo.LabelName))
            {
                ParentPath = VarInfo.LabelName.Substring(0, VarInfo.LabelName.Length - node.Length);
            }
        }

        /// <summary>
        /// 给当前树节点添加子节点
        /// </summary>
        /// <param name="var">子节点包含的变量指针</param>
        /// <param name="node">子节点名称</param>
        /// <param name="typeClass">子节点codesys变量对应的变量节点</param>
        public void Add(DataVarLabel var, string node = "", string typeClass = "")
        {
            // The child is built with the VarInfo constructor, so its ParentPath comes from the
            // variable's LabelName and not from this node.
            SubLabels.Add(new CodeSysVarLabel(var, node, typeClass));
        }

        /// <summary>
        /// 当前树节点添加子节点
        /// </summary>
        /// <param name="treeVar"></param>
        public void Add(CodeSysVarLabel treeVar)
        {
            SubLabels.Add(treeVar);
        }

        /// <summary>
        /// 当前树节点删除子节点
        /// </summary>
        /// <param name="treeVar"></param>
        public void Remove(CodeSysVarLabel treeVar)
        {
            SubLabels.Remove(treeVar);
        }

        /// <summary>
        /// 加载树节点下所有PLC变量,展开数组
        /// </summary>
        /// <returns></returns>
        [Obsolete("此方法应弃用，数据大时展开内存太高")]
        public List<DataVarLabel> LoadALLLabels()
        {
            // Leaf and string nodes contribute their own VarInfo, or nothing when it is null.
            // Array nodes clone the template once per index string from Expand and recurse into
            // each clone. Every other node recurses into all of its children. Each array element
            // is created in memory.
            List<DataVarLabel> vars = new List<DataVarLabel>();
            if (SubLabels.Count == 0 || IsString || IsWString)
            {
                if (VarInfo != null)
                {
                    vars.Add(VarInfo);
                }
            }
            else if (IsArrayOrString)
            {
                string[] strArraies = Expand();
                foreach (string str in strArraies)
                {
                    // The template is cloned under the index name. Clone's default renaming
                    // replaces the template's path with the element's path inside every label name
                    // in the copy.
                    var deepLabel = SubLabels[0].Clone(SubLabels[0].NodeName, str);
                    if (deepLabel.SubLabels.Count > 0)
                    {
                        // Grandchildren get the element's path as their parent path, with "/" and
                        // the index name appended, so deeper lookups see the element and not the
                        // template.
                        deepLabel.SubLabels.ForEach(x => x.ParentPath = deepLabel.ParentPath + "/" + deepLabel.NodeName);
                    }
                    vars.AddRange(deepLabel.LoadALLLabels());
                }
            }
            else
            {
                SubLabels.ForEach(x => vars.AddRange(x.LoadALLLabels()));
            }
            return vars;
        }

        /// <summary>
        /// 加载树节点下所有PLC变量，不展开数组或字符串
        /// </summary>
        /// <returns></returns>
        public List<CodeSysVarLabel> LoadAllWithoutExpand()
        {
            // Returns nodes rather than their VarInfo. Leaves and string nodes are returned as
            // themselves, so string characters are never listed one by one.
            List<CodeSysVarLabel> vars = new List<CodeSysVarLabel>();
            if (SubLabels.Count == 0 || IsString || IsWString)
            {
                vars.Add(this);
            }
            else if (IsArrayOrString || IsString || IsWString)
            {
                // An array whose template has no BaseType, or has "Char", is returned whole as one
                // node instead of being expanded per element.
                if (SubLabels[0].BaseType == null || SubLabels[0].BaseType == "Char")
                {
                    vars.Add(this);
                }
                else
                {
                    var arrayStr = this.Expand();
                    foreach (var str in arrayStr)
                    {
                        // Each element is cloned from the template and its grandchildren's
                        // ParentPath is rewritten, in the same way as in LoadALLLabels.
                        var deepLabel = this.SubLabels[0].Clone(this.SubLabels[0].NodeName, str);
                        if (deepLabel.SubLabels.Count > 0)
                        {
                            deepLabel.SubLabels.ForEach(x => x.ParentPath = deepLabel.ParentPath + "/" + deepLabel.NodeName);
                        }
                        vars.AddRange(deepLabel.LoadAllWithoutExpand());
                    }
                }
            }
            else
            {
                SubLabels.ForEach(x => vars.AddRange(x.LoadAllWithoutExpand()));
            }
            return vars;
        }

        /// <summary>
        /// 获取树节点下所有PLC变量总数
        /// </summary>
        /// <returns></returns>
        public int GetALLLabelsCount()
        {
            // Counts leaves recursively without making any clones. A leaf counts 1. A branch
            // counts the sum of its children's counts, multiplied by MaxRange - MinRange + 1 when
            // it is an array.
            int totalCount = 0;
            if (SubLabels.Count > 0)
            {
                int varCount = 1;
                if (IsArray)
                {
                    // Only the MinRange and MaxRange pair is used here, not Ranges. Example: an
                    // array with MinRange 1 and MaxRange 3, over a template with 2 leaves, gives 3
                    // * 2 = 6.
                    varCount = MaxRange - MinRange + 1;
                }
                int totalLen = 0;
                SubLabels.ForEach(x => totalLen += x.GetALLLabelsCount());
                totalCount += varCount * totalLen;
            }
            else
            {
                totalCount++;
            }
            return totalCount;
        }

        /// <summary>
        /// 展开当前节点
        /// </summary>
        /// <returns>字符串形式的节点索引，非节点名称，[1,1],[2,1],[1,2],[2,2]类型</returns>
        public string[] Expand()
        {
            // With no ranges of its own, the node takes the template child's Ranges. It assigns
            // the same list instance, so the two nodes share it afterwards.
            if (Ranges.Count == 0 && this.subLabels.Count > 0)
            {
                Ranges = this.subLabels[0].Ranges;
            }
            var ranges = Ranges;
            // sumArray[i] is the stride of dimension i, meaning the product of the lengths of all
            // later dimensions. totalLen is the product of all lengths. Example: ranges
            // [1..2],[0..2] give sumArray {3, 1} and totalLen 6.
            int[] sumArray = new int[ranges.Count];
            int totalLen = 1;
            for (int i = 0; i < ranges.Count; i++)
            {
                int sum = 1;
                ranges.Skip(i + 1).ToList().ForEach(x => sum = sum * (x.MaxRange - x.MinRange + 1));
                sumArray[i] = sum;
                totalLen = (ranges[i].MaxRange - ranges[i].MinRange + 1) * totalLen;
            }
            // With no ranges at all, totalLen stays 1 and the only string produced is "[]".
            string[] arrayStrs = new string[totalLen];

            var sb = new StringBuilder();
            for (int i = 0; i < totalLen; i++)
            {
                // Splits the flat index into per-dimension offsets, with the last dimension
                // changing fastest. Example: with strides {3, 1}, i = 4 gives 4/3 = 1, so 1+1 = 2,
                // and the remainder 1 gives 0+1 = 1, producing "[2,1]".
                int temp = i;
                sb.Clear();
                for (int j = 0; j < ranges.Count; j++)
                {
                    int dimIndex = temp / sumArray[j];
                    sb.Append((ranges[j].MinRange + dimIndex));
                    if (j != ranges.Count - 1)
                    {
                        sb.Append(",");
                    }
                    temp %= sumArray[j];
                }
                arrayStrs[i] = sb.Insert(0, "[").Append("]").ToString();
            }
            return arrayStrs;
        }

        /// <summary>
        /// 展开当前节点
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public CodeSysVarLabel Expand(int index)
        {
            // Builds a single element from a flat index using CalcNodeName, with no full
            // expansion. It returns null when the index is out of range, when there are no ranges,
            // or when there is no template child. Unlike GetNode and GetNextLabel, it sets neither
            // ParentNode nor Addr.
            string nodeName = CalcNodeName(index);
            if (string.IsNullOrWhiteSpace(nodeName))
            {
                return null;
            }
            if (this.SubLabels.Count < 1)
            {
                return null;
            }
            CodeSysVarLabel clone = SubLabels[0].Clone(SubLabels[0].NodeName, nodeName);
            if (clone.SubLabels.Count > 0)
            {
                // Repoints the clone's children to the element path, in the same way as in
                // LoadALLLabels.
                clone.SubLabels.ForEach(x => x.ParentPath = clone.ParentPath + "/" + clone.NodeName);
            }
            return clone;
        }

        /// <summary>
        /// This is the inverse of IndexOfArray. It turns a zero-based row-major flat index into
        /// "[a,b,...]" using each dimension's MinRange, and returns an empty string for negative or
        /// out-of-range input.
        /// </summary>
        private string CalcNodeName(int index)
        {
            string nodeName = string.Empty;
            if (index < 0)
            {
                return string.Empty;
            }
            if (this.Ranges.Count == 0)
            {
                return string.Empty;
            }
            if (this.Ranges.Count == 1)
            {
                // For one dimension the largest valid index is MaxRange - MinRange. Example: with
                // range [5..9], index 2 gives "[7]", and index 5 gives an empty string.
                if (index > Ranges[0].MaxRange - Ranges[0].MinRange)
                {
                    return string.Empty;
                }
                nodeName = string.Format("[{0}]", Ranges[0].MinRange + index);
            }
            else
            {
                // For several dimensions it works from the last dimension back. The remainder
                // gives that dimension's value and the quotient carries into the previous
                // dimension.
                nodeName = "[";
                int i = this.Ranges.Count;
                int[] arrays = new int[Ranges.Count];
                do
                {
                    var rd = Ranges[--i];
                    int len = rd.MaxRange - rd.MinRange + 1;
                    int quotient = index / len;
                    int remainder = index % len;
                    arrays[i] = remainder + Ranges[i].MinRange;
                    // When nothing carries over, every earlier dimension is at its minimum.
                    // Example: with ranges [1..2],[0..2] and index 4, the last dimension gets 4%3
                    // = 1 and carries 1. The first dimension then gets 1%2 = 1, so 1+1 = 2, giving
                    // "[2,1]".
                    if (quotient == 0)
                    {
                        while (--i >= 0)
                        {
                            arrays[i] = Ranges[i].MinRange;
                        }
                        break;
                    }
                    index = quotient;
                    // A carry still left after the first dimension means the index is larger than
                    // the whole array. Example: index 6 with ranges [1..2],[0..2] leaves a carry
                    // of 1 and returns an empty string.
                    if (i == 0 && quotient > 0)
                    {
                        return string.Empty;
                    }
                } while (i >= 1);
                for (int k = 0; k < arrays.Length; k++)
                {
                    nodeName += arrays[k].ToString();
                    if (k != arrays.Length - 1)
                    {
                        nodeName += ",";
                    }
                }
                nodeName += "]";
            }
            return nodeName;
        }

        /// <summary>
        /// 数组节点名称索引号，最大限制 int.MaxValue值
        /// </summary>
        /// <param name="nodeName">数组节点名称， [x,y,z]</param>
        /// <returns>索引，如果超过范围或非法输入，返回 -1</returns>
        /// <remarks>
        ///  0  1  2  3  |   |
        ///  4  5  6  7  |   |
        ///  8  9  10 11 |   |
        /// ------------ + ---
        ///  12 13 14 15 |   |
        ///  16 17 18 19 |   |
        ///  20 21 22 23 |   |
        /// </remarks>
        /// rangdef 1        4
        /// rangdef 2        2
        /// rangdef 3        3
        public int IndexOfArray(string nodeName)
        {
            // Returns -1 when the node is not an array, when the name is blank, when there are no
            // ranges, or when the number of indices differs from the number of dimensions.
            if (!IsArray)
            {
                return -1;
            }
            if (string.IsNullOrWhiteSpace(nodeName))
            {
                return -1;
            }
            if (Ranges.Count < 1)
            {
                return -1;
            }
            // All brackets are stripped before splitting on commas. So "[2,1]", "2,1]" (a GetNode
            // token) and "2,1" all parse the same way.
            string[] ns = nodeName.Replace("[", "").Replace("]", "").Split(',');
            if (ns.Length != Ranges.Count)
            {
                return -1;
            }
            int[] arrays = new int[ns.Length];
            for (int i = 0; i < ns.Length; i++)
            {
                // An index that fails to parse becomes 0, because TryParse writes 0 to its out
                // value on failure.
                int.TryParse(ns[i], out arrays[i]);
            }

            //算法解析：
            //算法1实现数组定义如下示例的1,2,3 = 42行
            //[
            //[1..4],
            //[1..2],
            //[1..3]
            //]
            int index = Ranges.Count - 1, sum = 0;
            // Works from the last dimension to the first, adding (value - MinRange) * stride.
            // Example: with ranges [1..2],[0..2], "[2,1]" gives (1-0)*1 + (2-1)*3 = 4, which is
            // the index CalcNodeName turns back into "[2,1]".
            do
            {
                int rangSum = 1;
                //获取当前结构数组之后的分母值，例如：[1..4],[1..2],[1..3]
                //当前 [1,2,1], index等于2，根据算法1，得到的分母和 = 3+1 = 4
                //当前 [1,1,3], index等于0， 根据算法1，得到的分母和 = 2*3+1 = 7
                Ranges.Skip(index + 1).ToList().ForEach(x => rangSum = rangSum * (x.MaxRange - x.MinRange + 1));
                //累计分子与分母相乘的和
                //[1,2,1], 上面获得分母和 rangSum = 4
                //[1,2,1], 分子 1 - 1 = 0
                //[1,2,1], 获取输入的第三维数组结构中的位置索引 = 1
                //[1,2,1], 上面获得父母和 rangSum = 4
                //[1,2,1], 分子 2 - 1 = 1
                //[1,2,1], 获取输入的第二维数组结构中的位置索引 = 0
                //[1,2,1], 上面获得分母和 rangSum = 4
                //[1,2,1], 分子 1 - 1 = 0
                //[1,2,1], 获取输入的第三维数组结构中的位置索引 = 0
                sum += rangSum * (arrays[index] - Ranges[index].MinRange);
            } while (--index >= 0);
            return sum;
        }

        /// <summary>
        /// 获取树节点中某种变量类型的变量指针
        /// </summary>
        /// <param name="addrType">变量类型，None = 任意类型的变量， BitType = 位类型， ByteType = 字节类型， OrderType = 非位字节类型，Array = 一维和二维数组类型</param>
        /// <param name="isArray">附加条件，非数组的节点不匹配</param>
        /// <param name="stringType">字符串节点中包含的类型</param>
        /// <returns>变量指针</returns>
        [Obsolete("改动LabelVarType传递匹配")]
        public DataVarLabel First(int addrType, bool isArray = false, OpcuaStringType stringType = OpcuaStringType.ALl)
        {
            // Leaf case. The addrType bits 1, 2 and 4 select bit, byte and string variables, and 0
            // accepts any VarInfo, including null. When isArray is set, a leaf is rejected only if
            // its name neither starts with "[" nor ends with "]".
            if (SubLabels.Count == 0)
            {
                if (isArray && (!NodeName.StartsWith("[") && !NodeName.EndsWith("]")))
                {
                    return null;
                }
                if (addrType == 0)
                {
                    return VarInfo;
                }
                if ((addrType & 1) == 1)
                {
                    if (VarInfo?.IsBit == true)
                    {
                        return VarInfo;
                    }
                }
                if ((addrType & 2) == 2)
                {
                    if (VarInfo?.IsByte == true)
                    {
                        return VarInfo;
                    }
                }
                if ((addrType & 4) == 4)
                {
                    if (VarInfo?.IsString == true)
                    {
                        // OnlyString rejects a string whose DataType is 256, the value TypeClass
                        // reports as WString. OnlyWString rejects DataType 128.
                        if (stringType == OpcuaStringType.OnlyString
                            && VarInfo?.DataVar?.DataType == 256)
                        {
                            return null;
                        }
                        if (stringType == OpcuaStringType.OnlyWString
                            && VarInfo?.DataVar?.DataType == 128)
                        {
                            return null;
                        }
                        return VarInfo;
                    }
                }
                return null;
            }
            // A string node is handled as one variable only when addrType is exactly 4 or 0. For
            // other masks the search descends into its characters.
            if (addrType == 4 || addrType == 0)
            {
                if (IsString)
                {
                    if (isArray && (!NodeName.StartsWith("[") && !NodeName.EndsWith("]")))
                    {
                        return null;
                    }
                    // Builds this node's VarInfo from its first character child before the type
                    // check. This change to the node stays after the call.
                    CloneStringVar();
                    if (stringType == OpcuaStringType.OnlyString
                        && VarInfo?.DataVar?.DataType == 256)
                    {
                        return null;
                    }
                    if (stringType == OpcuaStringType.OnlyWString
                        && VarInfo?.DataVar?.DataType == 128)
                    {
                        return null;
                    }
                    return VarInfo;
                }
            }
            // An array search descends only into subtrees whose combined LabelVarType includes
            // Array, which costs a recursive walk of the subtree.
            if (isArray && (this.LabelVarType & LabelVarType.Array) != LabelVarType.Array)
            {
                return null;
            }
            // Depth-first over children in order. The first non-null match wins.
            foreach (var sub in SubLabels)
            {
                DataVarLabel res = sub.First(addrType, isArray, stringType);
                if (res != null)
                {
                    return res;
                }
            }

            return null;
        }

        /// <summary>
        /// 获取子树中第一个VarInfo实例, 深度优先
        /// </summary>
        /// <param name="varType">LabelVarType</param>
        /// <returns>DataVarLabel</returns>
        public DataVarLabel First(LabelVarType varType)
        {
            // Leaf case, with the same name rule for the Array flag as the integer overload. None
            // returns VarInfo whatever it is, even null.
            if (SubLabels.Count == 0)
            {
                if ((varType & LabelVarType.Array) == LabelVarType.Array && (!NodeName.StartsWith("[") && !NodeName.EndsWith("]")))
                {
                    return null;
                }
                if (varType == LabelVarType.None)
                {
                    return VarInfo;
                }
                if ((varType & LabelVarType.BitType) == LabelVarType.BitType)
                {
                    if (VarInfo?.IsBit == true)
                    {
                        return VarInfo;
                    }
                }

                if ((varType & LabelVarType.ByteType) == LabelVarType.ByteType)
                {
                    if (VarInfo?.IsByte == true)
                    {
                        return VarInfo;
                    }
                }

                // For leaves, TypeOrder matches string variables except those with DataType 256,
                // and DWordFloat matches string variables except those with DataType 128. Bit and
                // byte leaves are checked first.
                if ((varType & LabelVarType.TypeOrder) == LabelVarType.TypeOrder)
                {
                    if (VarInfo?.IsString == true)
                    {
                        if (VarInfo?.DataVar?.DataType == 256)
                        {
                            return null;
                        }
                        return VarInfo;
                    }
                }

                if ((varType & LabelVarType.DWordFloat) == LabelVarType.DWordFloat)
                {
                    if (VarInfo?.IsString == true)
                    {
                        if (VarInfo?.DataVar?.DataType == 128)
                        {
                            return null;
                        }
                        return VarInfo;
                    }
                }
                return null;
            }
            // A string node is handled as one variable when the mask includes TypeOrder or
            // DWordFloat, or is None.
            if ((varType & LabelVarType.TypeOrder) == LabelVarType.TypeOrder ||
                (varType & LabelVarType.DWordFloat) == LabelVarType.DWordFloat ||
                varType == LabelVarType.None)
            {
                if (IsString) 
                {
                    if ((varType & LabelVarType.Array) == LabelVarType.Array && (!NodeName.StartsWith("[") && !NodeName.EndsWith("]")))
                    {
                        return null;
                    }
                    // Fills VarInfo from the first character child, which changes this node,
                    // before DataType is checked.
                    CloneStringVar();
                    if ((varType & LabelVarType.TypeOrder) == LabelVarType.TypeOrder)
                    {
                        if (VarInfo?.DataVar?.DataType == 128)//only string && string
                        {
                            return VarInfo;
                        }
                    }
                    if ((varType & LabelVarType.DWordFloat) == LabelVarType.DWordFloat)
                    {
                        if (VarInfo?.DataVar?.DataType == 256)//only wstring && wstring
                        {
                            return VarInfo;
                        }
                    }
                    // A string node that matches neither DataType returns null without searching
                    // its characters.
                    return null;
                }
            }

            // The Array flag prunes subtrees that contain no array anywhere below them.
            if ((varType & LabelVarType.Array) == LabelVarType.Array && (this.LabelVarType & LabelVarType.Array) != LabelVarType.Array)
            {
                return null;
            }
            foreach (var sub in SubLabels)
            {
                DataVarLabel res = sub.First(varType);
                if (res != null)
                {
                    return res;
                }
            }
            return null;
        }

        /// <summary>
        /// 根据子树中节点名称，查找CodeSysVarLabel
        /// </summary>
        /// <param name="node">树根节点到查找的节点名称，用‘/’区分</param>
        /// <returns></returns>
        public CodeSysVarLabel GetNode(string node)
        {
            // Splits on '/', '.' and '['. So "Prog.arr[2,1].x" becomes the tokens Prog, arr,
            // "2,1]" and x. Index tokens keep their ']' but lose their '['.
            if (string.IsNullOrWhiteSpace(node))
            {
                return null;
            }
            var nodeNames = new Queue<string>(node.Split('/', '.', '['));
            // From the named root node, each child is tried in turn with a fresh copy of the
            // queue, because the walk dequeues tokens as it goes. Otherwise the first token must
            // name this node.
            if (!string.IsNullOrWhiteSpace(this.NodeName) && NodeName.Equals(ConstValueBase.LabelStartRoot))
            {
                for (int i = 0; i < SubLabels.Count; i++)
                {
                    CodeSysVarLabel label = SubLabels[i].GetNode(new Queue<string>(nodeNames));
                    if (label != null)
                    {
                        return label;
                    }
                }
            }
            else
            {
                return GetNode(new Queue<string>(nodeNames));
            }
            return null;
        }

        /// <summary>
        /// Each call takes one token for this node and peeks at the next token to pick a child. The
        /// queue is shared down the recursion.
        /// </summary>
        private CodeSysVarLabel GetNode(Queue<string> nodes)
        {
            if (nodes == null || nodes.Count <= 0)
            {
                return null;
            }
            string node = nodes.Dequeue();
            // A leaf with at most one token left returns itself without comparing names.
            if (SubLabels.Count <= 0 && nodes.Count <= 1)
            {
                return this;
            }
            // When the last token is reached, a string node gets its VarInfo built from its first
            // character and is accepted whatever the token is. Any other node must match the token
            // exactly.
            if (nodes.Count == 0)
            {
                if (IsString)
                {
                    CloneStringVar();
                }
                if (node.Equals(NodeName) || IsString)
                {
                    return this;
                }
                return null;
            }

            // An index token such as "2,1]" also matches a node named "[2,1]", because element
            // clones are named with the '[' restored.
            if (!node.EndsWith("]"))
            {
                if (!NodeName.Equals(node))
                {
                    return null;
                }
            }
            else
            {
                if (!NodeName.Equals(node))
                {
                    if (!NodeName.Equals("[" + node))
                    {
                        return null;
                    }
                }
            }
            string nodeX = nodes.Peek();
            CodeSysVarLabel XLabel = null;
            if (IsArrayOrString)
            {
                // For arrays, the next token must be an index with one value per dimension, and
                // each value must lie inside its range. Only then is an element cloned from the
                // template. Example: "3,1]" with ranges [1..2],[0..2] fails on 3 > 2 and returns
                // null.
                if (nodeX.EndsWith("]"))
                {
                    string[] arryIndexs = nodeX.TrimEnd(new char[] { ']' }).Split(',');
                    if (arryIndexs.Length != Ranges?.Count)
                    {
                        return null;
                    }
                    for (int i = 0; i < arryIndexs.Length; i++)
                    {
                        int val;
                        if (!int.TryParse(arryIndexs[i], out val) || val < Ranges[i].MinRange || val > Ranges[i].MaxRange)
                        {
                            return null;
                        }
                    }
                    XLabel = SubLabels[0].Clone(SubLabels[0].NodeName, "[" + nodeX);
                }
                else
                {
                    return null;
                }
            }
            else
            {
                // A non-array node picks the child whose name equals the next token exactly.
                XLabel = SubLabels.Find(x => x.NodeName.Equals(nodeX));
            }
            if (XLabel == null)
            {
                return null;
            }
            CodeSysVarLabel label = XLabel.GetNode(nodes);
            // ParentNode is set once, by the level directly above the label that was found. Higher
            // levels see it already set and skip the Addr step. A stored child found a second time
            // keeps its earlier ParentNode and Addr.
            if (label != null && label.ParentNode == null)
            {
                label.ParentNode = this;

                if (IsArrayOrString)
                {
                    if (label?.VarInfo?.DataVar != null)
                    {
                        // For a direct array element, Addr becomes its flat index from
                        // IndexOfArray. A -1 is raised to 0. A label under a non-array parent gets
                        // Addr 0.
                        label.VarInfo.DataVar.Addr = IndexOfArray(label.NodeName);
                        if (label.VarInfo.DataVar.Addr < 0)
                        {
                            label.VarInfo.DataVar.Addr = 0;
                        }
                    }

                }
                else
                {
                    if (label?.VarInfo?.DataVar != null)
                    {
                        label.VarInfo.DataVar.Addr = 0;
                    }
                }
            }
            return label;
        }

        /// <summary>
        /// 合并新添加的CodeSysLables树到当前树中，根据结构相同
        /// </summary>
        /// <param name="newLabel"></param>
        public void Merge(CodeSysVarLabel newLabel)
        {
            // Uses SubLabels.Contains(name) to fetch the child with the same name. A new name
            // attaches newLabel itself, which is not copied, so the two trees then share that
            // subtree.
            if (newLabel == null)
            {
                return;
            }

            var containsEntity = SubLabels.Contains(newLabel.NodeName);
            if (containsEntity == null)
            {
                SubLabels.Add(newLabel);
            }
            else
            {
                if (newLabel.SubLabels.Count > 0)
                {
                    // When the name already exists, each of newLabel's children is merged into the
                    // existing child recursively, matching by name at every level.
                    newLabel.SubLabels.ForEach(x => containsEntity.Merge(x));
                }
                else
                {
                    if (containsEntity.NodeName.Equals(newLabel.NodeName))
                    {
                        containsEntity = newLabel;
                    }
                }
            }
        }

        /// <summary>
        /// 删除子树中的指定节点
        /// </summary>
        /// <param name="node">节点名称</param>
        public void DeleteNode(string node)
        {
            // Splits the path the same way as GetNode. From the root node, only the child named by
            // the first token is searched.
            if (string.IsNullOrWhiteSpace(node))
            {
                return;
            }
            var nodeNames = new Queue<string>(node.Split('/', '.', '['));
            if (!string.IsNullOrWhiteSpace(this.NodeName) && NodeName.Equals(ConstValueBase.LabelStartRoot))
            {
                var label = SubLabels.FirstOrDefault(x => x.NodeName.Equals(nodeNames.First()));
                if (label != null)
                {
                    label.DelNode(new Queue<string>(nodeNames));
                }
            }
            else
            {
                DelNode(new Queue<string>(nodeNames));
            }
        }

        /// <summary>
        /// Removes only a leaf child, and only when the path ends at that leaf. A path that ends at
        /// a branch node, or one that uses array index tokens, removes nothing, because children
        /// are matched by exact name.
        /// </summary>
        private void DelNode(Queue<string> nodes)
        {
            if (nodes == null || nodes.Count <= 0)
            {
                return;
            }
            string node = nodes.Dequeue();
            // A leaf with at most one token left has nothing beneath it to remove.
            if (SubLabels.Count <= 0 && nodes.Count <= 1)
            {
                return;
            }
            if (!NodeName.Equals(node))
            {
                return;
            }
            if (nodes.Count == 0)
            {
                return;
            }
            string nodeX = nodes.Peek();
            CodeSysVarLabel XLabel = SubLabels.Find(x => x.NodeName.Equals(nodeX));
            if (XLabel == null)
            {
                return;
            }
            // The child is a leaf and the path ends with it, so it is unlinked from this node.
            if (XLabel.SubLabels.Count == 0 && nodes.Count <= 1)
            {
                SubLabels.Remove(XLabel);
                return;
            }
            XLabel.DelNode(nodes);
        }

        /// <summary>
        /// 深度复制当前节点到新的树节点
        /// </summary>
        /// <param name="firstNode"></param>
        /// <param name="newNode">新节点名称，如果变量名称字符串中包含sourceNode变量名称部分，将会被替换为targetNode的变量部分。
        /// 如果当前节点为数组节点，需要保证newnode节点名称须为 [x]形式</param>
        /// <param name="sourceNode">变量原始名称</param>
        /// <param name="targetNode">需要替换的字符串的目标名称</param>
        /// <returns></returns>
        public CodeSysVarLabel Clone(string firstNode, string newNode, string sourceNode = "", string targetNode = "")
        {
            // Deep-copies the node, its VarInfo and all children, but shares the Ranges list by
            // reference. Label names in the copy are rewritten by replacing sourceNode with
            // targetNode.
            CodeSysVarLabel codeSysVar = new CodeSysVarLabel();
            codeSysVar.BaseType = BaseType;
            codeSysVar.MaxRange = MaxRange;
            codeSysVar.MinRange = MinRange;
            codeSysVar.NodeName = newNode;
            codeSysVar.TypeClass = TypeClass;
            codeSysVar.Ranges = Ranges;
            // With no explicit pair, the pair is built from this node's path with the old and new
            // names, with "/[" collapsed to "[". Example: prePath "Prog/arr", NodeName "[1]" and
            // newNode "[3]" give "Prog/arr[1]" to "Prog/arr[3]". ParentPath must not be null here.
            if (string.IsNullOrWhiteSpace(sourceNode) && string.IsNullOrWhiteSpace(targetNode))
            {
                codeSysVar.ParentPath = ParentPath;
                string prePath = ParentPath;
                // When ParentPath starts with LabelStartRootPath, its first five characters are
                // dropped before the replacement pair is built.
                if (ParentPath.StartsWith(ConstValueBase.LabelStartRootPath))
                    prePath = ParentPath.Substring(5);

                sourceNode = (prePath + "/" + NodeName).Replace("/[", "[");
                targetNode = (prePath + "/" + newNode).Replace("/[", "[");
            }
            else
            {
                // Child clones receive the parent's pair, so the same rename runs through the
                // whole subtree, including each child's ParentPath.
                codeSysVar.ParentPath = ParentPath.Replace(sourceNode, targetNode);
            }
            if (VarInfo != null)
            {
                codeSysVar.VarInfo = new DataVarLabel();
                codeSysVar.VarInfo.Description = VarInfo.Description;
                codeSysVar.VarInfo.SyncMQTT = VarInfo.SyncMQTT;
                // LabelName and UsedLabelName must not be null, because Replace is called on them.
                codeSysVar.VarInfo.LabelName = VarInfo.LabelName.Replace(sourceNode, targetNode);
                if (VarInfo.DataVar != null)
                {
                    codeSysVar.VarInfo.DataVar = new DataVarInfo();
                    codeSysVar.VarInfo.DataVar.Addr = VarInfo.DataVar.Addr;
                    codeSysVar.VarInfo.DataVar.Addr2 = VarInfo.DataVar.Addr2;
                    codeSysVar.VarInfo.DataVar.CodeSysType = VarInfo.DataVar.CodeSysType;
                    codeSysVar.VarInfo.DataVar.Count = VarInfo.DataVar.Count;
                    codeSysVar.VarInfo.DataVar.CodesysCount = VarInfo.DataVar.CodesysCount;
                    codeSysVar.VarInfo.DataVar.StaNo = VarInfo.DataVar.StaNo;
                    codeSysVar.VarInfo.DataVar.UsedLabelName = VarInfo.DataVar.UsedLabelName.Replace(sourceNode, targetNode);
                    // A UsedLabelName that becomes blank falls back to the rewritten LabelName.
                    if (string.IsNullOrWhiteSpace(codeSysVar.VarInfo.DataVar.UsedLabelName))
                    {
                        codeSysVar.VarInfo.DataVar.UsedLabelName = codeSysVar.VarInfo.LabelName;
                    }
                    codeSysVar.VarInfo.DataVar.UsedLabelType = VarInfo.DataVar.UsedLabelType;
                    codeSysVar.VarInfo.DataVar.WinNo = VarInfo.DataVar.WinNo;
                    codeSysVar.VarInfo.DataVar.RegType = VarInfo.DataVar.RegType;
                    codeSysVar.VarInfo.DataVar.IsAllowFraming = VarInfo.DataVar.IsAllowFraming;
                    codeSysVar.VarInfo.DataVar.IsAllowCompile = VarInfo.DataVar.IsAllowCompile;
                    codeSysVar.VarInfo.DataVar.DevId = VarInfo.DataVar.DevId;
                    codeSysVar.VarInfo.DataVar.DBId = VarInfo.DataVar.DBId;
                    codeSysVar.VarInfo.DataVar.DataType = VarInfo.DataVar.DataType;
                    codeSysVar.VarInfo.DataVar.DataFmt = VarInfo.DataVar.DataFmt;
                    codeSysVar.VarInfo.DataVar.CtrlOrder = VarInfo.DataVar.CtrlOrder;
                    codeSysVar.VarInfo.DataVar.CtrlName = VarInfo.DataVar.CtrlName;
                    codeSysVar.VarInfo.DataVar.CtrlIdx = VarInfo.DataVar.CtrlIdx;
                }
            }
            if (SubLabels.Count > 0)
            {
                foreach (CodeSysVarLabel sub in SubLabels)
                {
                    // Children keep their own names. Only the path text inside their labels and
                    // parent paths is rewritten.
                    codeSysVar.SubLabels.Add(sub.Clone(sub.NodeName, sub.NodeName, sourceNode, targetNode));
                }
            }
            return codeSysVar;
        }

        /// <summary>
        /// 克隆当前节点，,注：不克隆子节点
        /// </summary>
        /// <returns></returns>
        public CodeSysVarLabel CloneWithoutSub()
        {
            // Shallow version of Clone. It copies this node's fields and VarInfo without renaming
            // or children, and the Ranges list is still shared.
            CodeSysVarLabel codeSysVar = new CodeSysVarLabel();
            codeSysVar.BaseType = BaseType;
            codeSysVar.MaxRange = MaxRange;
            codeSysVar.MinRange = MinRange;
            codeSysVar.NodeName = this.NodeName;
            codeSysVar.TypeClass = TypeClass;
            codeSysVar.Ranges = this.Ranges;
            codeSysVar.ParentPath = this.ParentPath;
            if (VarInfo != null)
            {
                codeSysVar.VarInfo = new DataVarLabel();
                codeSysVar.VarInfo.Description = VarInfo.Description;
                codeSysVar.VarInfo.SyncMQTT = VarInfo.SyncMQTT;
                codeSysVar.VarInfo.LabelName = VarInfo.LabelName;
                if (VarInfo.DataVar != null)
                {
                    codeSysVar.VarInfo.DataVar = new DataVarInfo();
                    codeSysVar.VarInfo.DataVar.Addr = VarInfo.DataVar.Addr;
                    codeSysVar.VarInfo.DataVar.Addr2 = VarInfo.DataVar.Addr2;
                    codeSysVar.VarInfo.DataVar.CodeSysType = VarInfo.DataVar.CodeSysType;
                    codeSysVar.VarInfo.DataVar.Count = VarInfo.DataVar.Count;
                    codeSysVar.VarInfo.DataVar.CodesysCount = VarInfo.DataVar.CodesysCount;
                    codeSysVar.VarInfo.DataVar.StaNo = VarInfo.DataVar.StaNo;
                    codeSysVar.VarInfo.DataVar.UsedLabelName = VarInfo.DataVar.UsedLabelName;
                    if (string.IsNullOrWhiteSpace(codeSysVar.VarInfo.DataVar.UsedLabelName))
                    {
                        codeSysVar.VarInfo.DataVar.UsedLabelName = codeSysVar.VarInfo.LabelName;
                    }
                    codeSysVar.VarInfo.DataVar.UsedLabelType = VarInfo.DataVar.UsedLabelType;
                    codeSysVar.VarInfo.DataVar.WinNo = VarInfo.DataVar.WinNo;
                    codeSysVar.VarInfo.DataVar.RegType = VarInfo.DataVar.RegType;
                    codeSysVar.VarInfo.DataVar.IsAllowFraming = VarInfo.DataVar.IsAllowFraming;
                    codeSysVar.VarInfo.DataVar.IsAllowCompile = VarInfo.DataVar.IsAllowCompile;
                    codeSysVar.VarInfo.DataVar.DevId = VarInfo.DataVar.DevId;
                    codeSysVar.VarInfo.DataVar.DBId = VarInfo.DataVar.DBId;
                    codeSysVar.VarInfo.DataVar.DataType = VarInfo.DataVar.DataType;
                    codeSysVar.VarInfo.DataVar.DataFmt = VarInfo.DataVar.DataFmt;
                    codeSysVar.VarInfo.DataVar.CtrlOrder = VarInfo.DataVar.CtrlOrder;
                    codeSysVar.VarInfo.DataVar.CtrlName = VarInfo.DataVar.CtrlName;
                    codeSysVar.VarInfo.DataVar.CtrlIdx = VarInfo.DataVar.CtrlIdx;
                }
            }
            return codeSysVar;
        }

        /// <summary>
        /// Returns a standalone copy of VarInfo and its DataVar, or null when there is no VarInfo.
        /// It also stamps this node's TypeClass onto the copied DataVar.
        /// </summary>
        public DataVarLabel CloneDataVar()
        {
            DataVarLabel dvVar = null;

            if (VarInfo != null)
            {
                dvVar = new DataVarLabel();

                dvVar.Description = VarInfo.Description;
                dvVar.SyncMQTT = VarInfo.SyncMQTT;
                dvVar.LabelName = VarInfo.LabelName;
                if (VarInfo.DataVar != null)
                {
                    dvVar.DataVar = new DataVarInfo();
                    dvVar.DataVar.Addr = VarInfo.DataVar.Addr;
                    dvVar.DataVar.Addr2 = VarInfo.DataVar.Addr2;
                    dvVar.DataVar.CodeSysType = VarInfo.DataVar.CodeSysType;
                    dvVar.DataVar.Count = VarInfo.DataVar.Count;
                    dvVar.DataVar.UsedLabelName = VarInfo.DataVar.UsedLabelName;
                    dvVar.DataVar.UsedLabelType = VarInfo.DataVar.UsedLabelType;
                    dvVar.DataVar.WinNo = VarInfo.DataVar.WinNo;
                    dvVar.DataVar.StaNo = VarInfo.DataVar.StaNo;
                    dvVar.DataVar.RegType = VarInfo.DataVar.RegType;
                    dvVar.DataVar.IsAllowFraming = VarInfo.DataVar.IsAllowFraming;
                    dvVar.DataVar.IsAllowCompile = VarInfo.DataVar.IsAllowCompile;
                    dvVar.DataVar.DevId = VarInfo.DataVar.DevId;
                    dvVar.DataVar.DBId = VarInfo.DataVar.DBId;
                    dvVar.DataVar.DataType = VarInfo.DataVar.DataType;
                    dvVar.DataVar.DataFmt = VarInfo.DataVar.DataFmt;
                    dvVar.DataVar.CtrlOrder = VarInfo.DataVar.CtrlOrder;
                    dvVar.DataVar.CtrlName = VarInfo.DataVar.CtrlName;
                    dvVar.DataVar.CtrlIdx = VarInfo.DataVar.CtrlIdx;
                    dvVar.DataVar.TypeClass = TypeClass;
                }
            }

            return dvVar;

        }

        /// <summary>
        /// Gives a string node one VarInfo for the whole string by copying its first character
        /// child. Once VarInfo is set, later calls do nothing.
        /// </summary>
        public void CloneStringVar()
        {
            if (this.VarInfo == null && SubLabels.Count > 0)
            {
                VarInfo = SubLabels[0].CloneDataVar();
                // Example: MaxRange 80 gives a Count of 81. The first child must have VarInfo and
                // DataVar, or this throws.
                VarInfo.DataVar.Count = MaxRange + 1;
                // Cuts the character's label back to the string's own name, for example
                // "Prog.s[0]" to "Prog.s". The label must contain '['.
                int index = VarInfo.LabelName.LastIndexOf('[');
                VarInfo.LabelName = VarInfo.LabelName.Substring(0, index);
                VarInfo.DataVar.UsedLabelName = VarInfo.LabelName;

                VarInfo.DataVar.TypeClass = TypeClass;
            }
        }

        /// <summary>
        /// 获取下一个节点
        /// </summary>
        /// <param name="currentNode"></param>
        /// <param name="offsetNum">偏移量</param>
        /// <returns></returns>
        public CodeSysVarLabel GetNextLabel(string currentNode, int offsetNum)
        {
            // Returns null unless the node is an array with ranges.
            if (!IsArrayOrString || Ranges.Count == 0)
            {
                return null;
            }
            // The offset moves through the flat index. The result is clamped to the total number
            // of elements over all Ranges.
            int index = IndexOfArray(currentNode) + offsetNum;
            // Example: with ranges [1..2],[0..2], current "[2,1]" is index 4, an offset of 3 gives
            // 7, which is clamped to 5, and 5 becomes "[2,2]". An unparsable current name gives -1
            // before the offset is added.
            if (index < 0)
            {
                index = 0;
            }
            else if (index > Ranges.Aggregate(1, (t, r) => t * (r.MaxRange - r.MinRange + 1)) - 1)
            {
                index = Ranges.Aggregate(1, (t, r) => t * (r.MaxRange - r.MinRange + 1)) - 1;
            }
            CodeSysVarLabel label = SubLabels[0].Clone(SubLabels[0].NodeName, CalcNodeName(index));
            // A string element cloned from the template gets its VarInfo built from its first
            // character.
            if (label.VarInfo == null && label.IsString)
            {
                label.CloneStringVar();
            }
            if (label.VarInfo?.DataVar != null)
            {
                // Addr holds the clamped flat index, matching what GetNode writes for a direct
                // array element.
                label.VarInfo.DataVar.Addr = index;
            }
            if (label.SubLabels.Count > 0)
            {
                // Repoints the element's children to its path, in the same way as in Expand(int).
                label.SubLabels.ForEach(x => x.ParentPath = label.ParentPath + "/" + label.NodeName);
            }
            return label;
        }
    }
}
