/*
 * Finds the lowest unused control id for one exact control type, using a bitmap of 65535 words
 * held by the shared instance. Each GetNewID call clears the bitmap, marks the ids already taken
 * in the given list, then returns the first clear bit.
 */
using System.Collections.Generic;

namespace Hmi.OBVITEC.Tool
{
    public class CtrIdHelper
    {
        public static CtrIdHelper Ins
        {
            get
            {
                return ctrlhelper;
            }
        }
        private uint[] ints = new uint[65535];
        private const int MaxCtrlOrder = 65535;

        public CtrIdHelper()
        {

        }
        public static CtrIdHelper ctrlhelper = new CtrIdHelper();
        /// <summary>
        /// Returns the position of the lowest clear bit: 0b0111 gives 3, and 0 gives 0.
        /// </summary>
        private int GetBitPos(uint da)
        {
            //快速判断出为0直接返回０
            int pos = 0;
            while ((da & 0x01) > 0)
            {
                pos++;
                da >>= 1;
            }
            return pos;
        }

        public int GetNewID<T>(List<T> ctrls, System.Type cls)
            where T : ICtrlID
        {
            for (int i = 0; i < ints.Length; i++)
            {
                ints[i] = 0;
            }
            foreach (var ctrl in ctrls)
            {
                // The type must match exactly, so instances of subclasses of cls reserve nothing.
                if (ctrl.GetType() == cls)
                {
                    int ctrlid = ctrl.GetCtrlID();
                    ints[ctrlid / 32] |= (1u << (ctrlid % 32));
                }
            }
            for (int i = 0; i < ints.Length; i++)
            {
                // If ids 0, 1 and 2 are taken, word 0 equals 7, so the result is 0*32+3 = 3.
                if (ints[i] != uint.MaxValue)
                {
                    //再判断是哪一位数没有使用
                    return i * 32 + GetBitPos(ints[i]);
                }
            }
            return -1;
        }
        public int GetNewID(List<ICtrlID> ctrls, System.Type cls)
        {
            return GetNewID<ICtrlID>(ctrls, cls);
        }

        public interface ICtrlID
        {
            int GetCtrlID();
        }
    }

}
