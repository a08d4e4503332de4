/*
 * Base for simple Siemens data-type layouts that each map to one HMI variable. Subclasses fill in
 * the name, byte size, bit flag, variable type and display format. CreatNewLabel turns those
 * settings into a fresh label. A layout is neither a struct nor an array unless a subclass
 * overrides those flags.
 */
using Hmi.Project.Enums;
using Hmi.Project.Var;
using Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.S7300;

namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.DataTypeLayOut
{
    /// <summary>
    /// 简单的数据类型，有一个对应的var
    /// </summary>
    public abstract class AbstractLayOut : IDataTypeLayOut
    {
        public virtual string DataTypeName { get ; set ; }
        public virtual int OccupiedByteCount { get; set; }

        public virtual bool IsBit
        {
            get;
            set;
        }
        /// <summary>
        /// 支持的变量类型
        /// </summary>
        public virtual VarDataTypes MatchedVarDatatype
        {
            get;
            set;
        }
        /// <summary>
        /// 默认显示的无符号整数
        /// </summary>
        public virtual DigitalFmts MatchedDigitalFmts
        {
            get;
            set;
        }
        public virtual bool IsStruct => false;

        public virtual bool IsArray => false;

        public virtual DataVarLabel CreatNewLabel()
        {
            var result = new DataVarLabel();
            result.DataVar = SiemensImportHelper.CreatNewDatavarInfoByDataType(MatchedVarDatatype);
            // The format enum is stored as a short. A subclass that never sets MatchedDigitalFmts,
            // such as StringLayOut, leaves the enum's default value here.
            result.DataVar.DataFmt = (short)MatchedDigitalFmts;
            return result;
        }

       
    }
}
