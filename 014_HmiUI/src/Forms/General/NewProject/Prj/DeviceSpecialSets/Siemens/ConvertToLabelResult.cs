/*
 * Reports what one converted member took up: IsBit marks a single bit, and ByteOccupied is the
 * byte count the caller adds to its running DB offset.
 */
namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens
{
    /// <summary>
    /// 标签转换函数的输出结构
    /// </summary>
    public struct ConvertToLabelResult
    {
        /// <summary>
        /// 返回值IsBit:是否为位变量
        /// 映射的S7200的DB块中占用的字符数,IsBit为true时忽略ByteOccupied
        /// </summary>
        bool isBit;
        public bool IsBit { get => isBit; set => isBit = value; }
        int byteOccupied;
        public int ByteOccupied { get => byteOccupied; set => byteOccupied = value; }
    }
}
