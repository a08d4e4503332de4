/*
 * Because this is a struct, each assignment or argument copies all seven fields, so changing a
 * copy never reaches the original.
 */
namespace Hmi.Units.Component.SearchAndReplaceAddress
{
    /// <summary>
    /// 替换信息：目标设备、寄存器类型、固定地址或地址偏移（交给 DatavarReplaceCmd）
    /// </summary>
    public struct ReplaceMessageStruct
    {
        public short devid;
        public short devdbid;
        public short regtype;
        public int addr;
        public short stano;
        public bool isOffset;
        public int offsetnumber;
    }
}
