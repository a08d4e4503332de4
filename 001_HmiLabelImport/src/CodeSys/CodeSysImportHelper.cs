/*
 * Reads an XML type-description file, sorts its type entries by TypeClass into simple,
 * user-defined and array lists, then grows a CodeSysVarLabel tree from the caller's root type.
 * Deserialize fills the three lists first. GetDataVarLabel then resolves a name through FindEntity
 * and dispatches to GenerateSimple, GenerateUserDef or GenerateList. GenerateList recurses back
 * into GetDataVarLabel for each member, so the tree deepens as far as the type entries reference
 * one another. The lists are instance state on the single Ins object, so every caller shares them
 * and each Deserialize replaces them.
 */
using Hmi.BaseTool;
using Hmi.Core;
using Hmi.Project.Var;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.IO;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Xml.Serialization;
using Hmi.LabelImport.LabelImpl;
using Hmi.Project.Modules;

namespace Hmi.LabelImport.CodeSys
{
  /// <summary>
  /// One array-class type entry. FindEntity matches it by either alias. For Enum and PLC_PRG
  /// entries it also carries the member types and ranges that GenerateList turns into child labels.
  /// For any other entry, TypeList and Ranges stay null.
  /// </summary>
  public class CodeSysTypeArray: CodeSysTypeBase
  {
    private int _nativeSize;

    public int NativeSize
    {
      get { return _nativeSize; }
      set { _nativeSize = value; }
    }
    private string _typeClass;

    public string TypeClass
    {
      get { return _typeClass; }
      set { _typeClass = value; }
    }
    private string _baseType;

    public string BaseType
    {
      get { return _baseType; }
      set { _baseType = value; }
    }

    private int _min;

    public int MinRange
    {
      get { return _min; }
      set { _min = value; }
    }
    private int _max;

    public int MaxRange
    {
      get { return _max; }
      set { _max = value; }
    }
    private string _aliasedType;

    public string AliasedType
    {
      get { return _aliasedType; }
      set { _aliasedType = value; }
    }
    private string _iecName;

    public string AliasedIecName
    {
      get { return _iecName; }
      set { _iecName = value; }
    }
    private List<CodeSysTypeBase> _typeList;

    public List<CodeSysTypeBase> TypeList
    {
      get { return _typeList; }
      set { _typeList = value; }
    }
    private List<RangeDef> _ranges;

    public List<RangeDef> Ranges
    {
      get { return _ranges; }
      set { _ranges = value; }
    }

  }
  /// <summary>
  /// Holds the type lists between collection and tree building, which is why the Generate methods
  /// can only run after Deserialize has filled them.
  /// </summary>
  public class CodeSysImportHelper
  {
    public static readonly CodeSysImportHelper Ins = new CodeSysImportHelper();

    private List<CodeSysTypeSimple> Simples;
    private List<CodeSysTypeUserDef> UserDefs;
    private List<CodeSysTypeArray> Arrays;
    private short _rid;
    private int baseAddr;

    private CodeSysImportHelper()
    {
    }

    /// <summary>
    /// treeVar must already carry the root type name in BaseType. It is filled in place, and if no
    /// collected entry matches that name it is left unchanged.
    /// </summary>
    public void Deserialize(string protocolName, string path, PrjDev prjDev, ref CodeSysVarLabel treeVar)
    {
      // The file is decoded as GBK text before the XML parser sees it.
      using (var sr = new StreamReader(path, Encoding.GetEncoding("GBK")))
      {
        var xmldoc = new XmlDocument();
        xmldoc.Load(sr);

        // The document is re-read as an XElement so that LINQ to XML and XPathSelectElements can
        // be used, while the namespace manager still comes from xmldoc.
        XElement root = XElement.Load(xmldoc.CreateNavigator().ReadSubtree());
        if (root == null)
        {
          return;
        }

        var nmsp = GetXmlNamespaceManager(xmldoc);
        // The XPath takes the grandchildren of each Struct under the ST770025 element. Each one is
        // a candidate type entry whose TypeClass decides which list it joins.
        var typeList = root.XPathSelectElements("//ns:ST770025/ns:Struct/ns:*/ns:*", nmsp)
          .Where(p => p.Name.LocalName != "Access").ToList();  //Access不用于推导Iec变量

        // The lists are rebuilt on every call, so names from a previously loaded file can no
        // longer be matched.
        this.Simples = new List<CodeSysTypeSimple>();
        this.Arrays = new List<CodeSysTypeArray>();
        this.UserDefs = new List<CodeSysTypeUserDef>();

        foreach(var type in typeList)
        {
          var nodeName = type.Name.LocalName;
          // A node without TypeClass or BaseType (an array alias has no BaseType) gets null.
          var typeClass = type.Descendants(XName.Get("TypeClass", nmsp.LookupNamespace("ns"))).FirstOrDefault()?.Value;
          var baseType = type.Descendants(XName.Get("BaseType", nmsp.LookupNamespace("ns"))).FirstOrDefault()?.Value;
          var nativeSizeStr = type.Descendants(XName.Get("NativeSize", nmsp.LookupNamespace("ns")))?.FirstOrDefault();
          // -1 marks an entry without NativeSize. Non-numeric text makes Int32.Parse throw a
          // FormatException and aborts the whole load.
          var nativeSize = nativeSizeStr == null ? -1 : Int32.Parse(nativeSizeStr.Value);

          // A null or unrecognised TypeClass falls through to default, so that entry is dropped.
          switch (typeClass)
          {
            case "Simple":
              {
                var item = new CodeSysTypeSimple();
                item.BaseType = baseType;
                item.TypeClass = typeClass;
                item.NativeSize = nativeSize;
                this.Simples.Add(item);
                break;
              }
            case "UserDefined":
              {
                var item = new CodeSysTypeUserDef();
                item.BaseType = baseType;
                // An absent element gives null, which Convert.ToInt16 turns into 0.
                item.FBlockType = Convert.ToInt16(type.Descendants(XName.Get("FBlockType", nmsp.LookupNamespace("ns"))).FirstOrDefault()?.Value);
                item.FBlockCode = Convert.ToInt16(type.Descendants(XName.Get("FBlockCode", nmsp.LookupNamespace("ns"))).FirstOrDefault()?.Value);
                item.TypeClass = typeClass;
                item.NativeSize = nativeSize;
                this.UserDefs.Add(item);
                break;
              }
            case "Array":
              {
                //看上去只有PLC_PRG和Enum这样特殊的类型才会在XML文件中出现，对的。
                var item = new CodeSysTypeArray();
                item.AliasedType = type.Descendants(XName.Get("AliasedType", nmsp.LookupNamespace("ns"))).FirstOrDefault()?.Value;
                item.AliasedIecName = type.Descendants(XName.Get("AliasedIecName", nmsp.LookupNamespace("ns"))).FirstOrDefault()?.Value;

                var types = type.Descendants(XName.Get("Type", nmsp.LookupNamespace("ns")));
                // nodeName here is the XML element's local name. Only Enum and PLC_PRG entries get
                // members, and every other array entry is stored with TypeList and Ranges left
                // null.
                if (nodeName == "Enum")
                {
                  // Each x is a Type element, so NodeName is always "Type" and Type holds the
                  // element's text, which names the member's type.
                  item.TypeList = (from x in types select new CodeSysTypeBase { NodeName = x.Name.LocalName, Type = x.Value }).ToList();
                }
                else if (nodeName == "PLC_PRG")
                {
                  item.TypeList = (from x in types select new CodeSysTypeBase { NodeName = x.Name.LocalName, Type = x.Value }).ToList();
                  // Min and Max are child elements of Range in the same namespace.
                  item.Ranges = (from x in type.Descendants(XName.Get("Range", nmsp.LookupNamespace("ns"))) select new RangeDef { MinRange = Convert.ToInt32(x.Element(XName.Get("Min", nmsp.LookupNamespace("ns"))).Value), MaxRange = Convert.ToInt32(x.Element(XName.Get("Max", nmsp.LookupNamespace("ns"))).Value) }).ToList();
                }

                this.Arrays.Add(item);
                break;
              }
            default:
              continue;
          }
        }

        // The tree is built from treeVar.BaseType downwards, after all types have been collected.
        GetDataVarLabel(treeVar.BaseType, prjDev, ref treeVar);
      }
    }

    /// <summary>
    /// FindEntity tags its result 1 for simple, 2 for user-defined and 3 for array. An unknown name
    /// returns before treeVar is touched.
    /// </summary>
    void GetDataVarLabel(string nodeName, PrjDev prjDev, ref CodeSysVarLabel treeVar)
    {
      var tuple = FindEntity(nodeName);
      if (tuple == null) return;
      // The as casts cannot yield null here, because each tag is only produced together with an
      // object of the matching class.
      if (tuple.Item1 == 1) GenerateSimple(tuple.Item2 as CodeSysTypeSimple, nodeName, prjDev, ref treeVar);
      if (tuple.Item1 == 2) GenerateUserDef(tuple.Item2 as CodeSysTypeUserDef, nodeName, prjDev, ref treeVar);
      if (tuple.Item1 == 3) GenerateList(tuple.Item2 as CodeSysTypeArray, nodeName, prjDev, ref treeVar);
    }

    /// <summary>
    /// Copies the TypeClass onto the node and attaches a DataVarLabel named after the node. The
    /// label's IEC type is looked up from the lower-cased base type, for example "INT" is looked up
    /// as "int". It then tries to expand that base type as an array alias.
    /// </summary>
    void GenerateSimple(CodeSysTypeSimple item, string nodeName, PrjDev prjDev, ref CodeSysVarLabel treeVar)
    {
      if (item == null)
      {
        treeVar.VarInfo = null;
        return;
      }
      var iecType = MetaData.BaseType2IecTypeMapping[item.BaseType.ToLower()];
      var typeClass = item.TypeClass;
      // The created dataVar becomes the node's label, its IEC type the label type.
      var dataVar = GetNewDataVar(typeClass, prjDev);
      treeVar.TypeClass = typeClass;
      treeVar.VarInfo = new DataVarLabel(treeVar.NodeName, dataVar) { LabelType = iecType };
      //提供迭代曾能够访问树的分支上的任意节点
      var tuple = this.FindEntity(item.BaseType);
      // tuple?.Item2 as CodeSysTypeArray is null both when nothing matches and when the match is a
      // simple or user-defined entry.
      GenerateList(tuple?.Item2 as CodeSysTypeArray, item.BaseType, prjDev, ref treeVar);
    }

    /// <summary>
    /// Works like GenerateSimple, except that TypeClass on the node is not set and "DDT" is passed
    /// as the type class.
    /// </summary>
    void GenerateUserDef(CodeSysTypeUserDef item, string nodeName, PrjDev prjDev, ref CodeSysVarLabel treeVar)
    {
      if (item == null)
      {
        treeVar.VarInfo = null;
        return;
      }
      var iecType = MetaData.BaseType2IecTypeMapping[item.BaseType.ToLower()];
      var dataVar = GetNewDataVar("DDT", prjDev);
      treeVar.VarInfo = new DataVarLabel(treeVar.NodeName, dataVar) { LabelType = iecType };
      //提供迭代曾能够访问树的分支上的任意节点
      var tuple = this.FindEntity(item.BaseType);
      GenerateList(tuple?.Item2 as CodeSysTypeArray, item.BaseType, prjDev, ref treeVar);
    }

    /// <summary>
    /// Attaches one child label per member of the array entry and resolves each child recursively
    /// through GetDataVarLabel.
    /// </summary>
    void GenerateList(CodeSysTypeArray item, string nodeName, PrjDev prjDev, ref CodeSysVarLabel treeVar)
    {
      if (item == null)
      {
        treeVar.VarInfo = null;
        return;
      }
      // Existing sublabels are kept, so a node reached more than once collects all of its
      // children.
      if (treeVar.SubLabels == null)
      {
        treeVar.SubLabels = new CodeSysVarLabelCollection();
      }
      // A ref parameter cannot be captured inside the ForEach lambdas, so the node is copied to a
      // local first.
      var parentVar = treeVar;
      var iecType = MetaData.BaseType2IecTypeMapping[nodeName.ToLower()];
      // nodeName is the name that was looked up, not the XML element name. Children are added only
      // when that name is exactly "Enum" or "PLC_PRG", and for any other name the node gets an
      // empty SubLabels collection.
      if (nodeName == "Enum")
      {
        item.TypeList.ForEach(x =>
        {
          // Each child starts with its member's type text as BaseType. The recursive call then
          // fills in its VarInfo and its own children.
          var treeVarList = new CodeSysVarLabel { NodeName = x.NodeName, BaseType = x.Type, VarInfo = null };
          parentVar.SubLabels.Add(treeVarList);
          GetDataVarLabel(x.Type, prjDev, ref treeVarList);
        });
      }
      else if (nodeName == "PLC_PRG")
      {
        item.TypeList.ForEach(x =>
        {
          var treeVarList = new CodeSysVarLabel{ NodeName = x.NodeName, BaseType = x.Type, VarInfo = null };
          parentVar.SubLabels.Add(treeVarList);
          GetDataVarLabel(x.Type, prjDev, ref treeVarList);
        });
        // Ranges become leaf labels without recursion. A range with Min 0 and Max 9 gives a child
        // with NodeName "0" and BaseType "9".
        item.Ranges.ForEach(x => {
          var treeVarList = new CodeSysVarLabel { NodeName = x.MinRange.ToString(), BaseType = x.MaxRange.ToString(), VarInfo = null };
          parentVar.SubLabels.Add(treeVarList);
        });
      }
    }

    /// <summary>
    /// The new variable carries only the device ID and the DB ID, both narrowed to short.
    /// </summary>
    private DataVarInfo GetNewDataVar(string typeClass, PrjDev prjDev)
    {
      var dataVar = new DataVarInfo()
      {
        DevId = (short)prjDev.ID,
        DBId = (short)prjDev.DbID
      };

      return dataVar;
    }

    /// <summary>
    /// Searches simples by BaseType, then user-defined entries by BaseType, then arrays by
    /// AliasedType or AliasedIecName, and returns the first match as a new object with its tag, or
    /// null. A name present both as a simple type and as an array alias yields tag 1.
    /// </summary>
    Tuple<int, CodeSysTypeBase> FindEntity(string typeName)
    {
      {
        var item = (from x in this.Simples where x.BaseType == typeName select new CodeSysTypeSimple { BaseType = x.BaseType, TypeClass = x.TypeClass, NativeSize = x.NativeSize }).FirstOrDefault();
        if (item != null) return new Tuple<int, CodeSysTypeBase>(1, item);
      }
      {
        var item = (from x in this.UserDefs where x.BaseType == typeName select new CodeSysTypeUserDef { BaseType = x.BaseType, TypeClass = x.TypeClass, NativeSize = x.NativeSize, FBlockType = x.FBlockType, FBlockCode = x.FBlockCode }).FirstOrDefault();
        if (item != null) return new Tuple<int, CodeSysTypeBase>(2, item);
      }
      {
        // The copy shares the TypeList and Ranges list instances with the stored entry.
        var item = (from x in this.Arrays where x.AliasedType == typeName || x.AliasedIecName == typeName select new CodeSysTypeArray { TypeClass = x.TypeClass, NativeSize = x.NativeSize, Ranges = x.Ranges, TypeList = x.TypeList, AliasedType = x.AliasedType, AliasedIecName = x.AliasedIecName, BaseType = x.BaseType, MinRange = x.MinRange, MaxRange = x.MaxRange }).FirstOrDefault();
        if (item != null) return new Tuple<int, CodeSysTypeBase>(3, item);
      }
      return null;
    }

    /// <summary>
    /// 在XML节点类型结构下用于获取XML命名空间对象，以应用XPath语法
    /// </summary>
    /// <param name="xmlDocument"></param>
    /// <returns></returns>
    private XmlNamespaceManager GetXmlNamespaceManager(XmlDocument xmlDocument)
    {
      // Binding the ns prefix to the root element's namespace URI lets the "ns:" names in the
      // XPath and in XName.Get resolve against the file's default namespace.
      XmlNamespaceManager nsmgr = new XmlNamespaceManager(xmlDocument.NameTable);
      nsmgr.AddNamespace("ns", xmlDocument.DocumentElement.NamespaceURI);

      return nsmgr;
    }
  }
}
