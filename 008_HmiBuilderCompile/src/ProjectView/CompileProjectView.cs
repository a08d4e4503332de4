/*
 * Lets compiler code read an HMIProject and its parts through C# extension members, which map each
 * compiler-side name onto data the project already holds or onto an object kept beside it.
 * Compile-only data lives in two ConditionalWeakTable stores. One holds a CompileState for each
 * project, made on first access through State. The other holds a per-object dictionary of parts,
 * one instance per type, reached through Part<T>. Both tables create a value on first read and
 * keep it only while its key object lives, so a value set through one property is seen by every
 * later read on the same object. Some members instead build a new object or return a fixed value
 * on each read.
 */
using Hmi.Core;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Modules.Var;
using Hmi.Project.Units;
using Hmi.Project.Units.OperationRecord;
using Hmi.Project.Var;
using Hmi.Project.Enums;
using Hmi.UI;
using Hmi.OBVITEC.Core.Shape;
using Hmi.Core.Comm;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The compile-side view of the one project: the members the compiler reads on 011's and 014's
    /// classes, taken from what they hold; the compile-only parts are kept a project in CompileState.
    /// </summary>
    public static class CompileProjectView
    {
        /// <summary>
        /// Keyed by project reference; a project that is no longer referenced loses its
        /// CompileState along with it.
        /// </summary>
        static readonly ConditionalWeakTable<HMIProject, CompileState> states = new ConditionalWeakTable<HMIProject, CompileState>();

        extension(HMIProject prj)
        {
            // GetValue runs the factory only when no state exists for prj yet, so every member
            // below that goes through State shares one instance.
            CompileState State => states.GetValue(prj, p => new CompileState(p));
            public string ProjectName => prj.Info.PrjName;
            public string CreateFilePath => prj.Info.Path;
            public CompileState Compile => prj.State;
            public ScreenUnit ScreenUnit => prj.State.ScreenUnit;
            public ScreenUnit SubScreenUnit => prj.State.SubScreenUnit;
            public ScreenUnit CommonScreenUnit => prj.State.CommonScreenUnit;
            public ScreenUnit ScreenBottomUnit => prj.State.ScreenBottomUnit;
            public CompileConfig Config => prj.State.Config;
            public PrjComHolder PrjComHolder => prj.State.PrjComHolder;
            public CommDevsHolder CommDevsHolder => prj.State.CommDevsHolder;
            public VarUnit VarUnit => prj.State.VarUnit;
            public ModulesDevs ModulesDevs => prj.State.ModulesDevs;
            public ModulesConfig ModulesConfig => prj.State.ModulesConfig;
            public PlatFormSetUnit PlatFormSetUnit => prj.State.PlatFormSetUnit;
            // Compile, AlarmUnit, SampleGroupsUnit and GlobalData all return that same
            // CompileState object, not separate units.
            public CompileState AlarmUnit => prj.State;
            public CompileState SampleGroupsUnit => prj.State;
            // A new ConfigBinFileInfo is built on every read, so nothing set on one is kept for
            // the next read.
            public ConfigBinFileInfo ConfigBinFileInfo => new ConfigBinFileInfo(prj);
            public CompileState GlobalData => prj.State;
            // This member and OperationRecodeInfo read from the project's global window directly,
            // not from CompileState.
            public GSysSet GSysSetUnit => prj.Pages.GlobalWindow.GSysSet;
            public OperationRecordSetUnit OperationRecodeInfo => prj.Pages.GlobalWindow.OperationRecordSetUnit;
            // Takes the first value the dictionary yields, or null when it holds none.
            public OpcuaServerTreeNodeBase OpcuaServerTreeBase => prj.PortVarsInfo.OpcuaServerTreeNodeBase.Values.FirstOrDefault();
            public PrjFont PrjFont => prj.State.PrjFont;
            public ProjectReportFormUnit ProjectReportFormUnit => prj.State.ProjectReportFormUnit;
            public ProjectLogicData TheProjectLogicData => prj.State.TheProjectLogicData;
            public List<EnumableInfo> EnumableInfos => prj.State.EnumableInfos;
            public Communications Communications => prj.State.Communications;
            public DataHolder<List<CommPropertyCodesysCompile>> CommPropertyCodesysCompilesManager => prj.State.CommPropertyCodesysCompilesManager;
            public DataHolder<List<CommPropertyCodesysRWFactory>> CommPropertyCodesysRWFactoryManager => prj.State.CommPropertyCodesysRWFactoryManager;
            // Fixed: screen images are always saved as BMP.
            public FmtType GenerateScreenBmpSaveFormat => FmtType.BMP;
            public OperateDeviceTable OperateDeviceTable => prj.State.OperateDeviceTable;
            public List<string> NeedCompileFileDirsOnMCU { get => prj.State.NeedCompileFileDirsOnMCU; set => prj.State.NeedCompileFileDirsOnMCU = value; }
            public SystemConfig SystemConfig => prj.State.SystemConfig;
            public DevUnit DevUnit => prj.State.DevUnit;
            public ImageHolder ImageHolder => prj.State.ImageHolder;
            public GifSave2Nandflash GifSave2Nandflash => prj.State.GifSave2Nandflash;
            // Stays 0 until a caller sets FontCorlLib on the CompileState.
            public int FontCorlLib => prj.State.FontCorlLib;
            public UserInfoMgrUnit UserInfoMgrUnit => prj.State.UserInfoMgrUnit;
            public List<object> Modules => prj.State.Modules;

            // The null-conditional gives null when idRef is null instead of throwing.
            public DataVarInfo GetVarInfo(DataVarIdRef idRef) => idRef?.VarInfo;
            // Passes modes before styles to CommDevsHolder.GetPrjDevices, the reverse of this
            // method's own parameter order. Callers use this method's order. CommDevsHolder builds
            // a new holder on each read.
            public List<PrjDev> GetPrjDevices(bool all, Func<PrjDev, bool> filter, ShapeCommStyle[] styles, ShapeCommMode[] modes) => prj.CommDevsHolder.GetPrjDevices(all, filter, modes, styles);
            public string GetGeneratedPath(string name) => ProjectPath.Instance.GetGeneratedPath(name);
            // Returns null for every reference.
            public object GetControlByReference(string reference) => null;
            // Hands null to ProjectPath's CreationMD5InfoFiles and returns its result.
            public bool CreationMD5InfoFiles() => ProjectPath.Instance.CreationMD5InfoFiles(null);

            /// <summary>
            /// False: no sign-in service stands here, so the designer is never signed in.
            /// </summary>
            public bool GetGblLoginState() => false;

            /// <summary>
            /// Sends a compile message about a variable through CompileCaller's compile main.
            /// </summary>
            public void CompileResultLog(ResultMessageType type, DataVarIdRef idRef, string message)
            {
                // Nothing is logged when CompileMessages is null; FileName is null when idRef or
                // its VarInfo is null.
                CompileCaller.CompileMain.CompileMessages?.Add(new CompileResultMessage { ErrorType = type, FileName = idRef?.VarInfo?.ToString(), ErrorMessage = message });
            }
        }

        extension(PrjDev dev)
        {
            // These three map the compiler's names onto the device's own DevName, StaNo and
            // PointStyle.
            public string Description => dev.DevName;
            public int StationNo => dev.StaNo;
            public PointType Type => dev.PointStyle;
        }

        extension(DataVarIdRef idRef)
        {
            public DataVarInfo Value => idRef.VarInfo;
        }

        extension(DataVarInfo info)
        {
            // Null when info is not a CodeSysVarInfo, rather than a cast exception.
            public CodeSysVarLabel GetPathGroup() => (info as CodeSysVarInfo)?.PathGroup;
            // Kept in a DataHolder<int> part of info, so it reads 0 until first set and then keeps
            // its value for as long as info lives.
            public int OpcuaServerNodeId { get => Part<DataHolder<int>>(info).Value; set => Part<DataHolder<int>>(info).Value = value; }
            public string VarRefPath() => info.ToString();
            // The setter narrows to short. In an unchecked context 70000 is stored as 4464, since
            // 70000 − 65536 = 4464.
            public int StationNo { get => info.StaNo; set => info.StaNo = (short)value; }
            public int DataCount => info.Count;
            public string Name => info.UsedLabelName;

            /// <summary>
            /// The variable's place in the project's variable list, which is its DataVarId.
            /// </summary>
            public int Position => ModulesManager.Prj.PortVarsInfo.DataVars.IndexOf(info);
            public DataVarId DataVarId => new DataVarId(info.Position);
            public int VarTagIndex => info.Position;

            /// <summary>
            /// The panel's type code of the variable: 1 BOOL, 2 WORD, 3 INT, 4 DWORD, 5 DINT, 6 UDINT, 7 REAL, 8 STRING.
            /// </summary>
            public int DataVarAttribute => (VarDataTypes)info.DataType switch
            {
                VarDataTypes.Bit => 1,
                VarDataTypes.String => 8,
                VarDataTypes.Float => 7,
                VarDataTypes.DWord => info.DataFmt == (short)DigitalFmts.Float ? 7 : info.DataFmt == (short)DigitalFmts.Signed ? 5 : info.DataFmt == (short)DigitalFmts.Unsigned ? 6 : 4,
                _ => info.DataFmt == (short)DigitalFmts.Signed ? 3 : 2,
            };
        }

        extension(Hmi.Project.DataTables.RecipeTable table)
        {
            public List<Hmi.Project.DataTables.RecipeItem> RecipeContent => table.RecipeTb;
        }

        extension(Hmi.Project.DataTables.RecipeItem item)
        {
            /// <summary>
            /// The project's labels that the recipe item's tag names.
            /// </summary>
            public List<PouLabel> VarInfos => ModulesManager.Prj.PortVarsInfo.PouLabels.Values.SelectMany(roots => roots).SelectMany(root => root.LoadAllWithoutExpand()).Where(label => label.NodePath == item.Tag).ToList();
            public string Name => item.Tag;

            /// <summary>
            /// A recipe table keeps every item it holds: none is left unsaved.
            /// </summary>
            public bool Save => true;
        }

        extension(CodeSysVarLabel label)
        {
            public CodeSysVarLabelCollection ChildrenLabel => label.SubLabels;
        }

        extension(OpcuaServerTreeNodeBase node)
        {
            public List<OpcuaServerTreeNodeBase> ChildrenNode => node.SubBaseNodes;
            public OpcuaServerNodeType Type => node.IsGroup ? OpcuaServerNodeType.Folder : OpcuaServerNodeType.File;
        }

        /// <summary>
        /// Holds the compile-only parts of any object, keyed by reference, one dictionary per
        /// owner.
        /// </summary>
        static readonly ConditionalWeakTable<object, Dictionary<Type, object>> parts = new ConditionalWeakTable<object, Dictionary<Type, object>>();

        /// <summary>
        /// The compile-only part T of owner, made on first use and kept as long as owner lives.
        /// </summary>
        static T Part<T>(object owner) where T : new()
        {
            // GetValue is thread-safe for making the dictionary; the lock below guards the
            // dictionary itself, so two threads asking for the same T get one shared instance.
            var all = parts.GetValue(owner, o => new Dictionary<Type, object>());
            lock (all)
            {
                // Only the first call for a given owner and T constructs the part; every later
                // call returns that same object.
                if (!all.TryGetValue(typeof(T), out var part))
                    all[typeof(T)] = part = new T();
                return (T)part;
            }
        }

        extension(GSysSet set)
        {
            public EnvSet EnvSet => Part<EnvSet>(set);
            // Fixed at NoCheck; this is separate from EnvSet.VerifyCom, which keeps its own stored
            // value.
            public VerifyCom CommSet => VerifyCom.NoCheck;
        }

        extension(OperationRecordSetUnit unit)
        {
            public XinHaoSet XinHaoSet => Part<XinHaoSet>(unit);
            public JiLuSet JiLuSet => Part<JiLuSet>(unit);
        }

        extension(PathSearchHandling path)
        {
            // Returns the project held by ModulesManager, whatever path is.
            public HMIProject hmiProject => ModulesManager.Prj;
        }

        extension(UnionShape shape)
        {
            public List<BaseShape> ShapeList => shape.shapes;
        }

        extension(BaseShape shape)
        {
            // A new PageCode is built on each read; only BaseAnimation is kept between reads.
            public PageCode PageCode => new PageCode(shape);
            public BaseAnimation BaseAnimation => Part<BaseAnimation>(shape);
        }

        extension(BaseSelectedControl ctrl)
        {
            public VarBaseUnit VarBaseUnit => Part<VarBaseUnit>(ctrl);
            // Fixed at 0 for every control.
            public int SubscreenScoped => 0;
            public int Index => ctrl.GetCtrlID();
            public BaseShape BaseShape => ctrl;
            // The control is its own only shape. The interact and data-area arrays are always
            // empty, and new arrays are made on each read.
            public BaseShape[] AllShape => new BaseShape[] { ctrl };
            public BaseShape[] AllInteractShape => new BaseShape[0];
            public BaseShape[] AllDataAreaShape => new BaseShape[0];
        }

        extension(DataVarIdRef idRef)
        {
            // Every property below except RuntimeAddress reads and writes this one VarCompileRef
            // part. A value set through a P2PAddrMapping setter is what DataAddrP2PMapping later
            // reads.
            VarCompileRef Ref => Part<VarCompileRef>(idRef);
            public VarIdType IdType => idRef.Ref.IdType;
            public string Reference => idRef.Ref.Reference;
            public LinearAddress LinearAddress => idRef.Ref.LinearAddress;
            public string CodesysAddress1 => idRef.Ref.CodesysAddress1;
            public string CodesysAddress2 => idRef.Ref.CodesysAddress2;
            public OmronEIPLabel OmronEIPLabel => idRef.Ref.OmronEIPLabel;
            public DataVarIdRef IndirectRefZhRsVarId => idRef.Ref.IndirectRefZhRsVarId;
            // Kept as a separate part from Ref, so it is created and kept independently.
            public RuntimeAddress RuntimeAddress => Part<RuntimeAddress>(idRef);
            public string P2PAddrMapping_Dev { get => idRef.Ref.Dev; set => idRef.Ref.Dev = value; }
            public string P2PAddrMapping_RemoteDev { get => idRef.Ref.RemoteDev; set => idRef.Ref.RemoteDev = value; }
            public ShapeP2PArea P2PAddrMapping_Area { get => idRef.Ref.Area; set => idRef.Ref.Area = value; }
            public ShapeP2PArea P2PAddrMapping_RemoteArea { get => idRef.Ref.RemoteArea; set => idRef.Ref.RemoteArea = value; }
            public string P2PAddrMapping_Register { get => idRef.Ref.Register; set => idRef.Ref.Register = value; }
            public string P2PAddrMapping_RemoteRgister { get => idRef.Ref.RemoteRegister; set => idRef.Ref.RemoteRegister = value; }
        }

        extension(OmronEIPLabel label)
        {
            OmronCompileLabel Compiled => Part<OmronCompileLabel>(label);
            // Falls back to the label's NodeName until a path is set; setting null restores the
            // fallback.
            public string LinearPath { get => label.Compiled.LinearPath ?? label.NodeName; set => label.Compiled.LinearPath = value; }
            public List<ushort> BuildMask { get => label.Compiled.BuildMask; set => label.Compiled.BuildMask = value; }
            public VarDataTypes DataTypeEIP => label.DataType;
            // The device ID as text, produced by ToString.
            public string TargetDeviceAddressEIP => label.DeviceID.ToString();
            public CodesysOmronArrayType ArrayType => label.Compiled.ArrayType;
        }

        extension(VarDataTypes type)
        {
            /// <summary>
            /// The bytes a value of the type takes: Bit..DDWord are 1, 1, 2, 4, 8, Float 4, other kinds 2.
            /// </summary>
            public int GetTypeByteSize() => type switch { VarDataTypes.Bit or VarDataTypes.Byte => 1, VarDataTypes.DWord or VarDataTypes.Float => 4, VarDataTypes.DDWord or VarDataTypes.DF => 8, _ => 2 };
        }

        extension(CodeSysVarLabel label)
        {
            CodesysCompileLabel Compiled => Part<CodesysCompileLabel>(label);
            public Dictionary<string, string> ValueAttrs => label.Compiled.ValueAttrs;
            public int[] Factor => label.Compiled.Factor;
            public string AliasName => label.Compiled.AliasName;
            public int CPUDataAddress => label.Compiled.CPUDataAddress;
            public int InDataLength => label.Compiled.InDataLength;
            public int OutDataLength => label.Compiled.OutDataLength;
            // Like LinearPath, this falls back to NodeName while no name is set.
            public string LabelName { get => label.Compiled.LabelName ?? label.NodeName; set => label.Compiled.LabelName = value; }
            public string DataType => label.BaseType;
        }

        extension(string typeName)
        {
            // Gives 0 for null, non-numeric or out-of-range text; "12" gives 12.
            public int ToInt() => int.TryParse(typeName, out var value) ? value : 0;

            /// <summary>
            /// The bytes one element of the Codesys type takes, the array part of its name left out.
            /// </summary>
            public int GetClearArrayTypeByteSize(string prefix)
            {
                // Splits only on the upper-case " OF ", so "ARRAY [0..9] OF dint" gives "DINT",
                // which is 4 bytes. With a lower-case " of " the whole name stays unmatched and
                // gives 2. Null becomes an empty name, which also gives 2.
                var name = (typeName ?? "").Split(new[] { " OF " }, StringSplitOptions.None).Last().Trim().ToUpperInvariant();
                // Names not listed, such as INT, WORD, STRING or a structure name, count as 2
                // bytes.
                return name switch { "BOOL" or "BYTE" or "SINT" or "USINT" => 1, "DINT" or "UDINT" or "DWORD" or "REAL" or "TIME" => 4, "LINT" or "ULINT" or "LWORD" or "LREAL" => 8, _ => 2 };
            }
        }

        extension(int bits)
        {
            /// <summary>
            /// Splits address into its word index and bit offset; false when it is outside 0..2^30.
            /// </summary>
            public bool BitsInBytes(int address, out int index, out ushort offset, ushort[] inFlags, ref ushort[] outFlags)
            {
                // Example: address 37 gives index 2 (37/16) and offset 5 (37%16). For −1 the index
                // is 0 and the offset becomes 65535 after the ushort cast, which is why the result
                // is false.
                index = address / 16;
                offset = (ushort)(address % 16);
                // The out values are set even when this returns false; the upper bound 1 << 30 is
                // 1073741824.
                return address >= 0 && address < (1 << 30);
            }

            /// <summary>
            /// The word index and bit offset of offset bits past this word, in words width bits wide.
            /// </summary>
            public void ToBytesIndex(ushort offset, int width, int size, out int index, out ushort bitOffset, ushort[] inFlags, ref ushort[] outFlags)
            {
                // Example: bits 10, offset 37, width 16 gives index 12 and bitOffset 5. A width of
                // 0 throws DivideByZeroException.
                index = bits + offset / width;
                bitOffset = (ushort)(offset % width);
            }
        }
    }
}
