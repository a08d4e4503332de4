/*
 * Finds the lowest free control order number for one exact control type, so a new control can be
 * numbered. GetNewId clears a shared bitmap and marks the Order of every matching control, looking
 * at top-level shapes and at the direct children of any UnionShape. It then scans the bitmap for
 * the first word that still has a zero bit, and GetBitPos finds that bit. The bitmap is reset on
 * every call, so the result depends only on the list passed in.
 */
using System;
using System.Collections.Generic;
using Hmi.OBVITEC;
using Hmi.OBVITEC.Core.Shape;
namespace Hmi.UI
{
    public class CtrlIdHelper
    {
        private const int MaxCtrlOrder = 65535;
        public static CtrlIdHelper ctrlhelper = new CtrlIdHelper();
        /// <summary>
        /// Bit n of the bitmap marks order n: word n / 32, bit n % 32. An Order outside 0 to
        /// MaxCtrlOrder * 32 - 1 makes the indexing throw.
        /// </summary>
        private uint[] ints = new uint[MaxCtrlOrder];
        public static CtrlIdHelper Ins
        {
            get { return ctrlhelper; }
        }

        /// <summary>
        /// Counts the trailing one bits, which gives the index of the lowest zero bit. For example,
        /// 0b0111 shifts three times and returns 3. Callers must not pass UInt32.MaxValue, because
        /// then the loop ends only after shifting out all 32 bits.
        /// </summary>
        private int GetBitPos(uint da)
        {
            int pos = 0;
            while ((da & 0x01) != 0)
            {
                pos ++;
                da >>= 1;
            }
            return pos;
        }

        
        public int GetNewId(List<BaseShape> shapes, Type cls)
        {
            for (int i = 0; i < ints.Length; i++)
            {
                ints[i] = 0;
            }
            foreach (var item in shapes)
            {
                if (item is UnionShape)
                {
                    UnionShape union = item as UnionShape;
                    foreach (var sp in union.shapes)
                    {
                        // Matching uses exact runtime type equality, so subclasses of cls are not
                        // counted.
                        if (sp.GetType() == cls)
                        {
                            if (sp.GetType() == cls)
                            {
                                int n = (sp as BaseSelectedControl).Order;
                                ints[n / 32] |= (uint)(0x01 << (n % 32));
                            }        
                        }
                    }
                }
                else if(item is BaseSelectedControl)
                {
                    if (item.GetType() == cls)
                    {
                        int n = (item as BaseSelectedControl).Order;
                        ints[n / 32] |= (uint)(0x01 << (n % 32));
                    }                           
                }               
            }
            
            // If orders 0, 1, 2 and 40 are taken, then ints[0] is 7 and the method returns 3. If
            // every word is full, it returns -1.
            for(int i = 0; i < ints.Length; i++)
            {
                if (ints[i] != UInt32.MaxValue)
                {
                    return i * 32 + GetBitPos(ints[i]); //返回编号
                }
            }
            return -1;

        }
    }
}
