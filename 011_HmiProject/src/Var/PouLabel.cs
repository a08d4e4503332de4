  /*
   * Models one node of a PLC variable tree before compilation: leaves carry a DataVarInfo,
   * branches hold child nodes in SubLabels, and a branch counts as an array when its first child's
   * name contains "[". Full paths are built by joining ParentPath directly to NodeName, and the
   * kind flags are recomputed from the children on every read. Lookups walk the tree depth-first
   * by path (GetNode), by type mask (First) or by element offset (GetNextLabel, which parses
   * bracketed indexes through IndexOfArray and ArrayLastIndex). GetNode also fills ParentNode on
   * the children it visits, because that link is excluded from JSON.
   */
  using Hmi.BaseTool;
  using Hmi.OBVITEC.Core.Tool;
  using Newtonsoft.Json;
  using System;
  using System.Collections.Generic;
  using System.Linq;

  namespace Hmi.Project.Var {

      /// <summary>
      /// 编译前PLC变量表
      /// </summary>
      [Serializable]
      public class PouLabel : DatGridExpand {

          /// <summary>
          /// Backing field, which can be null until SubLabels is first read or after null is
          /// assigned.
          /// </summary>
          private PouLabelCollection subLabels;

          /// <summary>
          /// 子变量
          /// </summary>
          public PouLabelCollection SubLabels {
              // Creates an empty collection on demand, so reads never see null and null assigned
              // through the setter becomes an empty list on the next read.
              get {
                  if (subLabels == null)
                      subLabels = new PouLabelCollection();
                  return subLabels;
              }
              set {
                  subLabels = value;
              }
          }

          /// <summary>
          /// 父级路径
          /// 如上海站/SIMATIC_300_HMI_PLC.S1
          /// </summary>
          public string ParentPath { get; set; }

          /// <summary>
          /// 当前节点名称
          /// 如AI1
          /// </summary>
          public string NodeName { get; set; }

          /// <summary>
          /// No separator is added, so ParentPath must already end with one, e.g. "Station/PLC.S1."
          /// plus "AI1" gives "Station/PLC.S1.AI1".
          /// </summary>
          public string NodePath {
              get {
                  if (string.IsNullOrWhiteSpace(ParentPath))
                      return NodeName;
                  return ParentPath + NodeName;
              }
          }

          /// <summary>
          /// 数据变量信息
          /// </summary>
          public DataVarInfo DataVarInfo { get; set; }

          /// <summary>
          /// 数据类型[编译前数据类型，实时更新数据类型]
          /// </summary>
          public string TypeClass { get; set; }

          /// <summary>
          /// 变量描述
          /// 通过对应的.dat标签获取
          /// </summary>
          public string Desc { get; set; }

          /// <summary>
          /// 映射地址
          /// PLC DB{0}.dbb{1}
          /// </summary>
          public string MapAddress { get; set; }

          /// <summary>
          /// 父节点
          /// </summary>
          [JsonIgnore]
          [CompileReflectionIgnoreAttribuate]
          public PouLabel ParentNode { get; set; }

          /// <summary>
          /// 数据基类型
          /// </summary>
          [JsonIgnore]
          public string BaseType {
              // The type of the first element stands for the whole array's element type;
              // non-arrays give an empty string.
              get {
                  if (IsArray && this.subLabels.Count > 0) {
                      return this.subLabels[0].TypeClass;
                  }
                  return string.Empty;
              }
          }

          /// <summary>
          /// 数组变量最大索引
          /// </summary>
          [JsonIgnore]
          public int ArrayLastIndex {
              // Reads the number between the first "[" and the final character of the last
              // element's name, e.g. "Arr[9]": "[" is at 3, so Substring(4, 6 - 3 - 2 = 1) is "9"
              // and the result is 9.
              get {
                  if (IsArray && subLabels.Count > 0) {
                      int index = subLabels[subLabels.Count - 1].NodeName.IndexOf("[");
                      int arrLastIndex;
                      // Returns 0 when the last name has no "[" or the bracketed text is not an
                      // integer.
                      if (index != -1 && int.TryParse(subLabels[subLabels.Count - 1].NodeName.Substring(index + 1, subLabels[subLabels.Count - 1].NodeName.Length - index - 2), out arrLastIndex)) {
                          return arrLastIndex;
                      }
                  }
                  return 0;
              }
          }

          /// <summary>
          /// Checks only the first child, so an array is any typed node whose first child is named
          /// with a "[".
          /// </summary>
          [JsonIgnore]
          public bool IsArray {
              get {
                  if (string.IsNullOrEmpty(TypeClass))
                      return false;
                  if (SubLabels.Count == 0)
                      return false;
                  if (subLabels[0].NodeName.IndexOf("[", StringComparison.OrdinalIgnoreCase) >= 0)
                      return true;
                  return false;
              }
          }

          [JsonIgnore]
          public bool IsBit {
              get {
                  return DataVarInfo != null && DataVarInfo.DataType == (short)DataVarType.DataType_Bit;
              }
          }

          [JsonIgnore]
          public bool IsByte {
              get {
                  return DataVarInfo != null && (DataVarInfo.DataType == (short)DataVarType.DataType_Byte
                                                 || this.DataVarInfo.DataType == (short)DataVarType.DataType_Word
                                                 || this.DataVarInfo.DataType == (short)DataVarType.DataType_DoubleWord
                                                 || this.DataVarInfo.DataType == (short)DataVarType.DataType_QuadWord);
              }
          }

          [JsonIgnore]
          public bool IsString {
              get {
                  return DataVarInfo != null && (DataVarInfo.DataType == (short)DataVarType.DataType_Char
                                                 || this.DataVarInfo.DataType == (short)DataVarType.DataType_Lchar
                                                 || this.DataVarInfo.DataType == (short)DataVarType.DataType_String
                                                 || this.DataVarInfo.DataType == (short)DataVarType.DataType_WString
                                                 || this.DataVarInfo.DataType == (short)DataVarType.DataType_BigString);
              }
          }

          /// <summary>
          /// Leaves map to one kind and branches OR together the kinds of all descendants, with Arr
          /// added for arrays, so a structure holding bits and bytes reports both.
          /// </summary>
          [JsonIgnore]
          public LabelVarType LabelVarType {
              get {
                  LabelVarType result = LabelVarType.Unknow;
                  if (SubLabels.Count <= 0) {
                      if (this.DataVarInfo != null) {
                          // Any data type that is neither bit nor byte-like and is not BigString
                          // falls through to String.
                          result = IsBit ? LabelVarType.Bit : (IsByte ? LabelVarType.Byte : (this.DataVarInfo.DataType == (short)DataVarType.DataType_BigString ? LabelVarType.LWordString : LabelVarType.String));
                      }
                      else {
                          // A leaf without DataVarInfo is treated as a bit.
                          result = LabelVarType.Bit;
                      }
                  }
                  else {
                      SubLabels.ForEach(x => {
                          result |= x.LabelVarType;
                      });
                  }

                  if (IsArray) {
                      result |= LabelVarType.Arr;
                  }

                  return result;
              }
          }

          /// <summary>
          /// Plc工程表名
          /// </summary>
          [JsonIgnore]
          public string[] PlcTableName {
              get {
                  // Uses the first two '/'-separated segments of the path, e.g.
                  // "Station/PLC.S1.AI1" gives {"Station", "PLC.S1.AI1"}, and null when there is
                  // no '/'.
                  string[] arr = NodePath.Split('/');
                  if (arr.Length > 1) {
                      return new string[] { arr[0], arr[1] };
                  }
                  return null;
              }
          }

          /// <summary>
          /// Plc工程表名
          /// </summary>
          [JsonIgnore]
          public string PlcTableNameString {
              get {
                  if (PlcTableName != null && PlcTableName.Length > 1) {
                      return string.Format("{0}/{1}", PlcTableName[0], PlcTableName[1]);
                  }
                  return string.Empty;
              }
          }

          /// <summary>
          /// 获取所有节点 不展开数组
          /// </summary>
          /// <returns></returns>
          public List<PouLabel> LoadAllWithoutExpand() {
              // Arrays are returned as single entries and their elements are not listed; other
              // branches are flattened into their leaves in depth-first order.
              var list = new List<PouLabel>();
              if (this.SubLabels.Count == 0 || this.IsArray) {
                  list.Add(this);
              }
              else {
                  SubLabels.ForEach(x => {
                      list.AddRange(x.LoadAllWithoutExpand());
                  });
              }
              return list;
          }

          /// <summary>
          /// Only leaves are matched; a path that names a branch returns null.
          /// </summary>
          public PouLabel GetNode(string node) {
              if (string.IsNullOrWhiteSpace(node)) {
                  return null;
              }

              // Descends only into branches whose path prefixes the requested one, which prunes
              // unrelated subtrees.
              if (this.SubLabels.Count > 0 && node.StartsWith(NodePath)) {
                  foreach (PouLabel item in this.subLabels) {
                      // Sets the back-link on each child visited during the search, so ParentNode
                      // is only filled along paths that have been searched.
                      item.ParentNode = this;
                      var result = item.GetNode(node);
                      if (result != null) {
                          return result;
                      }
                  }
              }
              else if (this.subLabels.Count == 0 && string.Equals(node, NodePath)) {
                  return this;
              }
              return null;
          }

          /// <summary>
          /// 第一个VarType类型
          /// </summary>
          /// <param name="varType"></param>
          /// <returns></returns>
          public PouLabel First(LabelVarType varType) {
              // Depth-first search for the first leaf whose kind fits any flag in varType; when
              // several flags are set, the checks run in the order bit, byte, String, LWordString.
              if (this.SubLabels.Count == 0) {
                  // With Arr requested, a leaf qualifies only if it is an element, meaning its
                  // name ends in "]".
                  if ((varType & LabelVarType.Arr) == LabelVarType.Arr && !this.NodeName.EndsWith("]")) {
                      return null;
                  }

                  if (varType == LabelVarType.Unknow) {
                      return this;
                  }

                  if ((varType & LabelVarType.Bit) == LabelVarType.Bit && this.IsBit) {
                      return this;
                  }
                  if ((varType & LabelVarType.Byte) == LabelVarType.Byte && this.IsByte) {
                      return this;
                  }
                  if ((varType & LabelVarType.String) == LabelVarType.String && IsString) {
                      // String excludes BigString values but keeps Char, Lchar, String and
                      // WString.
                      return this.DataVarInfo?.DataType == (short)DataVarType.DataType_BigString ? null : this;
                  }
                  if ((varType & LabelVarType.LWordString) == LabelVarType.LWordString && IsString) {
                      // LWordString excludes only the String type, so Char, Lchar, WString and
                      // BigString leaves still match.
                      return this.DataVarInfo?.DataType == (short)DataVarType.DataType_String ? null : this;
                  }
                  return null;
              }
              else {
                  // With Arr requested, any branch that is not an array is skipped along with its
                  // whole subtree.
                  if ((varType & LabelVarType.Arr) == LabelVarType.Arr && !this.IsArray) {
                      return null;
                  }

                  foreach (var item in this.SubLabels) {
                      var result = item.First(varType);
                      if (result != null) {
                          return result;
                      }
                  }

                  return null;
              }
          }

          /// <summary>
          /// 获取节点在数组中的索引
          /// </summary>
          /// <param name="nodeName"></param>
          /// <returns></returns>
          public int IndexOfArray(string nodeName) {
              if (!IsArray) {
                  return -1;
              }

              if (string.IsNullOrWhiteSpace(nodeName)) {
                  return -1;
              }

              if (subLabels.Count == 0) {
                  return -1;
              }

              // Assumes the name ends with "]": the text between the first "[" and the last
              // character must parse as an integer, e.g. "Arr[3]" gives 3, otherwise -1.
              int index = nodeName.IndexOf("[");
              int arrIndex;
              if (index != -1 && int.TryParse(nodeName.Substring(index + 1, nodeName.Length - index - 2), out arrIndex)) {
                  return arrIndex;
              }
              return -1;
          }

          /// <summary>
          /// 转换为组态变量
          /// </summary>
          /// <returns></returns>
          public DataVarLabel ToDataVarLabel() {
              // Returns null for nodes without DataVarInfo, which includes every branch built only
              // from children.
              if (DataVarInfo == null) {
                  return null;
              }

              return new DataVarLabel() {
                  DataVar = ObjectClone.DeepClone(DataVarInfo),
                  LabelName = DataVarInfo.UsedLabelName
              };
          }

          /// <summary>
          /// 获取下一个标签
          /// </summary>
          /// <param name="currentNode"></param>
          /// <param name="offsetNum"></param>
          /// <returns></returns>
          public PouLabel GetNextLabel(string currentNode, int offsetNum) {
              if (!IsArray || subLabels.Count == 0) {
                  return null;
              }

              // An unparsable currentNode gives -1 from IndexOfArray, so an offset of 1 lands on
              // element 0.
              int index = IndexOfArray(currentNode) + offsetNum;
              if (index < 0) {
                  index = 0;
              }
              else if (index > ArrayLastIndex) {
                  index = ArrayLastIndex;
              }

              // The clamped array index is used directly as the list position, which expects
              // element names to be numbered from 0 in list order.
              if (index < SubLabels.Count) {
                  return SubLabels[index];
              }
              return null;
          }
      }
  }
