/*
 * Carries device context and the running DB position into each member's label conversion.
 * DbModel.GetLabels sets DBNumber, ProtocoName and Selecteddev once, then moves StartDbByteNumber,
 * BitOffset and IsPreModelBit after every member. Being a struct, it is copied into each call.
 */
using Hmi.Project.Modules;

namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens
{
    /// <summary>
    /// 标签转换函数的输入结构
    /// </summary>
    public struct ConvertToLabelInputData
    {
        int startDbByteNumber;
        bool isPreModelBit;
        int bitOffset;
        string protocoName;
        PrjDev selecteddev;
        string dBNumber;
        public int StartDbByteNumber { get => startDbByteNumber; set => startDbByteNumber = value; }
        public bool IsPreModelBit { get => isPreModelBit; set => isPreModelBit = value; }
        public int BitOffset { get => bitOffset; set => bitOffset = value; }
        public string ProtocoName { get => protocoName; set => protocoName = value; }
        public PrjDev Selecteddev { get => selecteddev; set => selecteddev = value; }
        public string DBNumber { get => dBNumber; set => dBNumber = value; }
    }
}
