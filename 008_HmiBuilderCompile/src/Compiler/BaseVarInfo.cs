/*
 * A plain value struct that groups a variable's device, station, register and data type codes with
 * its address bounds and an info string.
 */
namespace Hmi.Builder.Compile.Compiler
{
    public struct BaseVarInfo
    {
        public short DevID;
        public short StaNo;
        public short RegType;
        public short DataType;
        public int MaxAddr;
        public int MinAddr;
        public int SpaceAddr;
        public string info;
        public int infoLen;
    }
}
