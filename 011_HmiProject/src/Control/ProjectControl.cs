/*
 * Holds one process-wide controller that bundles a sub-controller for each area of an HMIProject
 * and gathers the data variable references the project uses. SetInstance must run before Instance
 * is read: Instance never creates an object and throws until then, and RemoveInstance clears
 * port-variable labels before dropping it. GetProjectDataVars walks recipe tables, macros, the
 * global window and every page shape, and GetOpcuaServerNodeVarRef walks the OPC UA server node
 * trees of each server device. The reflective helpers AddVars and AddVarsRemoveNull recurse
 * through the public properties, fields, lists and dictionaries of any object to collect
 * DataVarIdRef values.
 */
using Hmi.BaseTool;
using Hmi.Project.Control.DataTableControl;
using Hmi.Project.Modules;
using Hmi.Project.Modules.Units;
using Hmi.Project.Modules.Var;
using Hmi.Project.Var;
using Hmi.OBVITEC.Core.Shape;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using static Hmi.Project.Control.ControlHelper;

namespace Hmi.Project.Control
{
    /// <summary>
    /// 工程管理对象
    /// </summary>
    public class ProjectControl
    {
        /// <summary>
        /// Assigned last in the constructor. The public setter changes the project read by the
        /// collection methods below without rebuilding any sub-controller.
        /// </summary>
        public HMIProject Project { get; set; }
        /// <summary>  
        /// 全局变量管理类对象实例  
        /// </summary>  
        private static ProjectControl instance;

        /// <summary>
        /// The getter only checks and never creates. A null instance, tested again under lockobj,
        /// ends in an exception carrying the localized text. The setter stores any value, null
        /// included, without running RemoveInstance.
        /// </summary>
        public static ProjectControl Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (lockobj)
                    {
                        if (instance == null) throw new Exception(LanguageHelper.Ins.GetValueFromText("调用单例前必须初始化"));
                    }
                }
                return instance;
            }
            set => instance = value;
        }

        /// <summary>
        /// Sub-controllers are created in this order, each from the same project. SetInstance
        /// stores the new object only after this constructor returns, so any sub-controller
        /// constructor that reads ProjectControl.Instance gets the previous instance or an
        /// exception.
        /// </summary>
        private ProjectControl(HMIProject hMIProject)
        {
            ProjectDataTableControl = new ProjectDataTableControl(hMIProject);
            ProjectResourceControl = new ProjectResourceControl(hMIProject);
            ProjectInfoControl = new ProjectInfoControl(hMIProject);
            ProjectMacrosControl = new ProjectMacrosControl(hMIProject);
            ProjectPagesControl = new ProjectPagesControl(hMIProject);
            ProjectDeviceControl = new ProjectDeviceControl(hMIProject);
            ProjectPortVarControl = new ProjectPortVarControl(hMIProject);
            ProjectSettingControl = new ProjectSettingControl(hMIProject);
            ProjectAlarmControl = new ProjectAlarmControl(hMIProject);
            ProjectSimpleControl = new ProjectSimpleControl(hMIProject);
            ProjectSystemSetControl = new ProjectSystemSetControl(hMIProject);
            // ProjectFile and DataVarInfoTempleteStorage are created without the project.
            ProjectFile = new ProjectFile();
            DataVarInfoTempleteStorage = new DataVarInfoTempleteStorage();
            ProjectScannerControl = new ProjectScannerControl(hMIProject);
            ProjectExtendControl = new ProjectExtendControl(hMIProject);
            Project = hMIProject;
        }

        /// <summary>
        /// Overwrites any existing instance directly. Unlike RemoveInstance, it does not clear the
        /// old instance's port-variable labels.
        /// </summary>
        public static void SetInstance(HMIProject hMIProject)
        {
            instance = new ProjectControl(hMIProject);
        }

        public static void RemoveInstance()
        {
            // The null-conditional makes this a no-op when no instance is set. Labels are cleared
            // before the reference is dropped.
            instance?.ProjectPortVarControl.ClearAllLabels();
            instance = null;
        }
        public ProjectDataTableControl ProjectDataTableControl { get; set; }

        public ProjectResourceControl ProjectResourceControl { get; set; }

        public ProjectInfoControl ProjectInfoControl { get; set; }

        public ProjectMacrosControl ProjectMacrosControl { get; set; }

        public ProjectPagesControl ProjectPagesControl { get; set; }

        public ProjectPortVarControl ProjectPortVarControl { get; set; }

        public ProjectSettingControl ProjectSettingControl { get; set; }

        public ProjectAlarmControl ProjectAlarmControl { get; set; }

        public ProjectSimpleControl ProjectSimpleControl { get; set; }

        public ProjectSystemSetControl ProjectSystemSetControl { get; set; }

        public ProjectDeviceControl ProjectDeviceControl { get; set; }

        /// <summary>
        /// 工程文件管理
        /// </summary>
        public ProjectFile ProjectFile { get; set; }

        /// <summary>
        /// 模板存储
        /// </summary>
        public DataVarInfoTempleteStorage DataVarInfoTempleteStorage { get; set; }

        /// <summary>
        /// 扫描模块控制
        /// </summary>
        public ProjectScannerControl ProjectScannerControl { get; set; }

        public ProjectExtendControl ProjectExtendControl { get; set; }

        /// <summary>
        /// Runs AddVars over the whole HMIProject object graph, so every DataVarIdRef reachable
        /// through qualifying public members is gathered. Refs whose VarInfo is null are dropped,
        /// and duplicates are kept.
        /// </summary>
        public List<DataVarInfo> GetAllInfosInProject()
        {
            var info = new List<DataVarIdRef>();
            AddVars(info, Project);
            return info.Select(t => t.VarInfo).ToList().Where(t => t != null).ToList();
        }
        /// <summary>
        /// 获取工程中所有变量
        /// </summary>
        /// <param name="isBuilder">是否为构建</param>
        /// <returns></returns>
        public List<DataVarIdRef> GetProjectDataVars(bool isBuilder = false)
        {
            var varIdRefs = new List<DataVarIdRef>();
            // For each recipe table, VarIdRef wins: NameVarIdRef is added only when VarIdRef is
            // empty. The return inside the lambda only moves on to the next table.
            Project.DataTables.XJRecipeDT.Get().ForEach(table =>
            {
                if (!table.VarIdRef.IsEmpty)
                {
                    varIdRefs.Add(table.VarIdRef);
                    return;
                }
                if (!table.NameVarIdRef.IsEmpty)
                {
                    varIdRefs.Add(table.NameVarIdRef);
                }
            });
            //宏
            AddVars(varIdRefs, Project.Macros.MacroServers);
            AddVars(varIdRefs, Project.Macros.MacroClients);
            //全局窗口
            AddVars(varIdRefs, Project.Pages.GlobalWindow);
            //窗口图元控件
            var shapes = ProjectPagesControl.EnumlateAllShape();
            foreach (var baseShape in shapes)
            {
                // A UnionShape itself is not queried; only its direct members are. A union nested
                // inside it is passed to GetShapeVars as a single shape rather than expanded.
                if (baseShape is UnionShape tempShape)
                {
                    foreach (var shape in tempShape.shapes)
                    {
                        var vars = GetShapeVars(shape, isBuilder);
                        if (vars != null && vars.Count > 0)
                        {
                            varIdRefs.AddRange(vars);
                        }
                    }
                    continue;
                }
                var shapeVars = GetShapeVars(baseShape, isBuilder);
                if (shapeVars != null && shapeVars.Count > 0)
                {
                    varIdRefs.AddRange(shapeVars);
                }
            }
            // Drops empty refs from every source. The same ref reached twice, for example from a
            // macro and from a shape, stays in the list twice.
            return varIdRefs.FindAll(t => !t.IsEmpty);
        }
        /// <summary>
        /// 获取OPC UA Server的变量引用
        /// </summary>
        /// <returns></returns>
        public List<DataVarIdRef> GetOpcuaServerNodeVarRef()
        {
            var project = Project;
            var dataVarIdRefs = new List<DataVarIdRef>();
            // Only devices flagged IsOpcuaServerDevice take part.
            var devs = project.projectDevice.Devs.Values.Where(x => x.IsOpcuaServerDevice)?.ToList();
            if (project.PortVarsInfo.OpcuaServerTreeNodeBase != null && devs != null && devs.Count > 0)
            {
                // Tree keys are device IDs, and a tree whose key matches no OPC UA server device
                // is skipped. For a matching device, its node refs come first, then its state,
                // error and control refs in that order.
                foreach (var val in project.PortVarsInfo.OpcuaServerTreeNodeBase.Keys)
                {
                    var dev = devs.Find(t => t.ID == val);
                    if (dev != null)
                    {
                        GetAllVarRefFromOpcuaServer(dataVarIdRefs, project.PortVarsInfo.OpcuaServerTreeNodeBase[val], dev);
                        // Each of the three server refs is added only when OpcuaServerParam exists
                        // and that ref is not empty.
                        if (dev.OpcuaServerParam != null && !dev.OpcuaServerParam.ServerStateVarRef.IsEmpty)
                        {
                            dataVarIdRefs.Add(dev.OpcuaServerParam.ServerStateVarRef);
                        }
                        if (dev.OpcuaServerParam != null && !dev.OpcuaServerParam.ServerErrorVarRef.IsEmpty)
                        {
                            dataVarIdRefs.Add(dev.OpcuaServerParam.ServerErrorVarRef);
                        }
                        if (dev.OpcuaServerParam != null && !dev.OpcuaServerParam.ServerCtrlVarRef.IsEmpty)
                        {
                            dataVarIdRefs.Add(dev.OpcuaServerParam.ServerCtrlVarRef);
                        }
                    }
                }
            }
            return dataVarIdRefs;
        }
        /// <summary>
        /// 遍历OpcuaServer节点，获取所有节点的变量引用
        /// </summary>
        /// <param name="dataVarIdRefs"></param>
        /// <param name="root"></param>
        /// <param name="dev"></param>
        /// <returns></returns>
        private void GetAllVarRefFromOpcuaServer(List<DataVarIdRef> dataVarIdRefs, OpcuaServerTreeNodeBase root, PrjDev dev)
        {
            // Without OpcuaServerParam, no node refs are taken for the device.
            if (dev.OpcuaServerParam == null)
            {
                return;
            }
            // The root is only a container: its children are walked. A root that is not a group or
            // has no children contributes nothing.
            if (root != null && root.IsGroup && root.SubBaseNodes != null && root.SubBaseNodes.Count > 0)
            {
                foreach (var node in root.SubBaseNodes)
                {
                    TraverseTreeView(node, dataVarIdRefs, dev);
                }
            }
        }
        private void TraverseTreeView(OpcuaServerTreeNodeBase node, List<DataVarIdRef> dataVarIdRefs, PrjDev dev)
        {
            // Every non-group node is treated as an OpcuaServerTreeNode. A leaf of another type
            // gives null from the as-cast and throws on the member access.
            if (!node.IsGroup)
            {
                // Besides collecting the ref, this writes the node's full path into the ref's
                // VarInfo.Desc. Walking the tree therefore changes the variable's description as a
                // side effect.
                if (!(node as OpcuaServerTreeNode).DataVarRef.IsEmpty)
                {
                    (node as OpcuaServerTreeNode).DataVarRef.VarInfo.Desc = node.NodeFullPath;
                    dataVarIdRefs.Add((node as OpcuaServerTreeNode).DataVarRef);
                }
            }
            else if (node.IsGroup && node.SubBaseNodes != null && node.SubBaseNodes.Count > 0)
            {
                // Recursion depth follows the group nesting of the tree.
                foreach (var item in node.SubBaseNodes)
                {
                    TraverseTreeView(item, dataVarIdRefs, dev);
                }
            }
        }
        /// <summary>
        /// 获取控件中变量
        /// </summary>
        /// <param name="shape">所有控件</param>
        /// <param name="isBuilder"></param>
        /// <returns></returns>
        private List<DataVarIdRef> GetShapeVars(BaseShape shape, bool isBuilder)
        {
            // Outside build mode, the shape must expose a public parameterless
            // CallInitVarManagerList, which is invoked before its refs are read. A shape without
            // that method returns null even if it implements IGetAllDatavarIdRefs, and an
            // overloaded name makes GetMethod throw AmbiguousMatchException. In build mode the
            // call is skipped.
            if (!isBuilder)
            {
                var methodInit = shape.GetType().GetMethod("CallInitVarManagerList");
                if (methodInit == null)
                {
                    return null;
                }
                // 调用方法，获取集合
                methodInit.Invoke(shape, null);
            }
            // A shape that does not implement IGetAllDatavarIdRefs contributes null.
            if (shape is ControlInterface.IGetAllDatavarIdRefs var)
            {
                return var.GetAllDatavarIdRefs();
            }
            return null;
        }

        /// <summary>
        /// 将某个对象下所有数据变量添加到集合中
        /// </summary>
        /// <param name="varidrefs">集合</param>
        /// <param name="property">目标对象</param>
        public static void AddVars(List<DataVarIdRef> varidrefs, object property)
        {
            // The walk keeps no record of visited objects. An object graph with a reference cycle
            // through qualifying members recurses without end, and an object reached along two
            // paths contributes its refs twice.
            if (property == null) return;
            var objType = property.GetType();
            // Types marked with CompileReflectionIgnoreAttribuate, including through inheritance,
            // are skipped whole, and so are delegates.
            if (objType.IsDefined(typeof(CompileReflectionIgnoreAttribuate), true) || objType.IsSubclassOf(typeof(Delegate))) return;

            //遍历集合
            if (objType.IsArray || objType.Name==typeof(List<>).Name || typeof(IList).IsAssignableFrom(objType))
            {
                var list = property as IList;
                if(list == null)
                {
                    return;
                }
                foreach(var element in list)
                {
                    if(element!=null)
                    {
                       if( element.GetType().IsPrimitive)
                        {
                            return;
                        }
                        AddVars(varidrefs, element);
                    }
                }
                return;
            } else if (typeof(IDictionary).IsAssignableFrom(objType))
            {
                var dictionary = property as IDictionary;
                if (dictionary == null)
                {
                    return;
                }
                foreach (var element in dictionary.Values)
                {
                    if (element != null)
                    {
                        if (element.GetType().IsPrimitive)
                        {
                            return;
                        }
                        AddVars(varidrefs, element);
                    }
                }
                return;
            }


            var properties = objType.GetProperties(BindingFlags.Public | BindingFlags.Instance);
            var fields = objType.GetFields(BindingFlags.Public | BindingFlags.Instance);

            // Exact type match: a DataVarIdRef is added as it is, empty or not, and is not
            // searched further. A subclass of it falls through to the member walk instead.
            if (property.GetType() == typeof(DataVarIdRef))
            {
                var var = property as DataVarIdRef;
                varidrefs.Add(var);
                return;
            }
            if (property.GetType() == typeof(DataVarIdRef[]))
            {
                var var = property as DataVarIdRef[];
                varidrefs.AddRange(var);
                return;
            }
            // TrigRegVar and TrigByteVar are treated as leaves: only their VarIdRef is added, and
            // their other members are not searched.
            if (property.GetType() == typeof(Var.Trig.TrigRegVar) || property.GetType() == typeof(Var.Trig.TrigByteVar))
            {
                var var = (property as Var.Trig.TrigVar).VarIdRef;
                varidrefs.Add(var);
                return;
            }

            // A type with no public instance properties returns here, so its public fields are
            // never searched. A boxed primitive such as an int also ends here.
            if (properties == null || properties.Length == 0) return;
            foreach (var item in properties)
            {
                // The filter goes by declared member type. The type must be a class that is not
                // string, not a delegate and not a top-level non-public type, and the member must
                // not carry the ignore attribute. A property declared as an interface or struct is
                // skipped even when its value holds refs, while one declared as object passes and
                // its runtime value is searched.
                if (!item.PropertyType.IsPrimitive && !item.PropertyType.IsEnum && item.PropertyType != typeof(string)
                    && !item.PropertyType.IsNotPublic && item.PropertyType.IsClass && !item.IsDefined(typeof(CompileReflectionIgnoreAttribuate), true)
                    && !item.PropertyType.IsSubclassOf(typeof(Delegate)))
                {
                    // Any IEnumerable member is enumerated here, dictionaries included; a
                    // dictionary yields its entries, which are searched through their public
                    // properties such as Value. A primitive element stops only this member's loop,
                    // and the walk moves on to the next member.
                    if (item.PropertyType.IsArray || item.PropertyType.Name == typeof(List<>).Name || typeof(IEnumerable).IsAssignableFrom(item.PropertyType))
                    {
                        var memberValue = item.GetValue(property);
                        if (memberValue != null)
                        {
                            var elements = memberValue as IEnumerable;
                            if (elements != null)
                            {
                                foreach (var element in elements)
                                {
                                    if (element != null)
                                    {
                                        if (element.GetType().IsPrimitive)
                                        {
                                            break;
                                        }
                                        AddVars(varidrefs, element);
                                    }
                                }
                            }
                        }
                    }
                    else if (typeof(IDictionary).IsAssignableFrom(item.PropertyType))
                    {
                        var memberValue = item.GetValue(property);
                        if (memberValue != null)
                        {
                            var dictionary = memberValue as IDictionary;
                            if (dictionary != null)
                            {
                                foreach (var element in dictionary.Values)
                                {
                                    if (element != null)
                                    {
                                        if (element.GetType().IsPrimitive)
                                        {
                                            break;
                                        }
                                        AddVars(varidrefs, element);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // A single class-typed member is recursed into; a null value stops at the
                        // null check on entry.
                        var memberValue = item.GetValue(property);
                        AddVars(varidrefs, memberValue);
                    }
                }
            }
            // Fields pass the same filter, but their element loops have no primitive check. Each
            // element is recursed into, and a primitive one such as an int ends at the
            // no-properties return.
            foreach (var item in fields)
            {
                if (!item.FieldType.IsPrimitive && !item.FieldType.IsEnum && item.FieldType != typeof(string)
                    && !item.FieldType.IsNotPublic && item.FieldType.IsClass && !item.IsDefined(typeof(CompileReflectionIgnoreAttribuate), true)
                    && !item.FieldType.IsSubclassOf(typeof(Delegate)))
                {
                    if (item.FieldType.IsArray || item.FieldType.Name == typeof(List<>).Name || typeof(IEnumerable).IsAssignableFrom(item.FieldType))
                    {
                        var memberValue = item.GetValue(property);
                        if (memberValue != null)
                        {
                            var elements = memberValue as IEnumerable;
                            if (elements != null)
                            {
                                foreach (var element in elements)
                                {
                                    if (element != null)
                                    {
                                        AddVars(varidrefs, element);
                                    }
                                }
                            }
                        }
                    }
                    else if (typeof(IDictionary).IsAssignableFrom(item.FieldType))
                    {
                        var memberValue = item.GetValue(property);
                        if (memberValue != null)
                        {
                            var dictionary = memberValue as IDictionary;
                            if (dictionary != null)
                            {
                                foreach (var element in dictionary.Values)
                                {
                                    if (element != null)
                                    {
                                        AddVars(varidrefs, element);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        var memberValue = item.GetValue(property);
                        AddVars(varidrefs, memberValue);
                    }
                }
            }
        }

        /// <summary>
        /// 将某个对象下所有数据变量添加到集合中，去除空变量
        /// </summary>
        /// <param name="varidrefs">集合</param>
        /// <param name="property">目标对象</param>
        public static void AddVarsRemoveNull(List<DataVarIdRef> varidrefs, object property)
        {
            // Only refs met directly at this level, or as elements of a list passed in, are checked
            // with IsEmpty. Other nested elements and members go through AddVars, which adds empty
            // refs as well.
            if (property == null)
            {
                return;
            }
            var objType = property.GetType();
            if (objType.IsDefined(typeof(CompileReflectionIgnoreAttribuate), true)) return;
            if (objType.IsSubclassOf(typeof(Delegate)))
            {
                return;
            }
            //遍历集合
            if (objType.IsArray || objType.Name == typeof(List<>).Name || typeof(IList).IsAssignableFrom(objType))
            {
                var list = property as IList;
                if (list == null)
                {
                    return;
                }
                foreach (var element in list)
                {
                    if (element != null)
                    {
                        if (element.GetType().IsPrimitive)
                        {
                            return;
                        }
                        AddVarsRemoveNull(varidrefs, element);
                    }
                }
                return;
            }
            else if (typeof(IDictionary).IsAssignableFrom(objType))
            {
                var dictionary = property as IDictionary;
                if (dictionary == null)
                {
                    return;
                }
                foreach (var element in dictionary.Values)
                {
                    if (element != null)
                    {
                        if (element.GetType().IsPrimitive)
                        {
                            return;
                        }
                        AddVars(varidrefs, element);
                    }
                }
                return;
            }


            var properties = objType.GetProperties(BindingFlags.Public | BindingFlags.Instance);
            var fields = objType.GetFields(BindingFlags.Public | BindingFlags.Instance);

            // Only here are empty refs skipped. Because of the exact type match, a DataVarIdRef
            // subclass is walked instead.
            if (property.GetType() == typeof(DataVarIdRef))
            {
                var var = property as DataVarIdRef;
                if (!var.IsEmpty)
                {
                    varidrefs.Add(var);
                }
                return;
            }
            if (property.GetType() == typeof(DataVarIdRef[]))
            {
                var var = property as DataVarIdRef[];
                foreach (var item in var)
                {
                    if (!item.IsEmpty)
                    {
                        varidrefs.Add(item);
                    }
                }
                return;
            }
            if (property.GetType() == typeof(Var.Trig.TrigRegVar) || property.GetType() == typeof(Var.Trig.TrigByteVar))
            {
                // A trigger variable adds its VarIdRef only when that ref is not empty.
                var var = (property as Var.Trig.TrigVar).VarIdRef;
                if (!var.IsEmpty)
                {
                    varidrefs.Add(var);
                }
                return;
            }

            // Same early return as AddVars: a type with no public instance properties never has
            // its fields searched.
            if (properties == null || properties.Length == 0) return;
            foreach (var item in properties)
            {
                // Unlike AddVars, this filter lets delegate-typed members through. Their values
                // still stop at the delegate check at the start of AddVars.
                if (!item.PropertyType.IsPrimitive && !item.PropertyType.IsEnum && item.PropertyType != typeof(string)
                    && !item.PropertyType.IsNotPublic && item.PropertyType.IsClass && !item.IsDefined(typeof(CompileReflectionIgnoreAttribuate), true))
                {
                    if (item.PropertyType.IsArray || item.PropertyType.Name == typeof(List<>).Name || typeof(IEnumerable).IsAssignableFrom(item.PropertyType))
                    {
                        var memberValue = item.GetValue(property);
                        if (memberValue != null)
                        {
                            var elements = memberValue as IEnumerable;
                            if (elements != null)
                            {
                                foreach (var element in elements)
                                {
                                    if (element != null)
                                    {
                                        if (element.GetType().IsPrimitive)
                                        {
                                            break;
                                        }
                                        AddVars(varidrefs, element);
                                    }
                                }
                            }
                        }
                    }
                    else if (typeof(IDictionary).IsAssignableFrom(item.PropertyType))
                    {
                        var memberValue = item.GetValue(property);
                        if (memberValue != null)
                        {
                            var dictionary = memberValue as IDictionary;
                            if (dictionary != null)
                            {
                                foreach (var element in dictionary.Values)
                                {
                                    if (element != null)
                                    {
                                        if (element.GetType().IsPrimitive)
                                        {
                                            break;
                                        }
                                        AddVars(varidrefs, element);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        var memberValue = item.GetValue(property);
                        AddVars(varidrefs, memberValue);
                    }
                }
            }
            // Field loops mirror AddVars: there is no primitive check, and each element goes to
            // AddVars.
            foreach (var item in fields)
            {
                if (!item.FieldType.IsPrimitive && !item.FieldType.IsEnum && item.FieldType != typeof(string)
                    && !item.FieldType.IsNotPublic && item.FieldType.IsClass && !item.IsDefined(typeof(CompileReflectionIgnoreAttribuate), true))
                {
                    if (item.FieldType.IsArray || item.FieldType.Name == typeof(List<>).Name || typeof(IEnumerable).IsAssignableFrom(item.FieldType))
                    {
                        var memberValue = item.GetValue(property);
                        if (memberValue != null)
                        {
                            var elements = memberValue as IEnumerable;
                            if (elements != null)
                            {
                                foreach (var element in elements)
                                {
                                    if (element != null)
                                    {
                                        AddVars(varidrefs, element);
                                    }
                                }
                            }
                        }
                    }
                    else if (typeof(IDictionary).IsAssignableFrom(item.FieldType))
                    {
                        var memberValue = item.GetValue(property);
                        if (memberValue != null)
                        {
                            var dictionary = memberValue as IDictionary;
                            if (dictionary != null)
                            {
                                foreach (var element in dictionary.Values)
                                {
                                    if (element != null)
                                    {
                                        AddVars(varidrefs, element);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        var memberValue = item.GetValue(property);
                        AddVars(varidrefs, memberValue);
                    }
                }
            }
        }
        /// <summary>
        /// Static lock used only by the Instance getter's second null check.
        /// </summary>
        private static readonly object lockobj = new object();
    }
}
