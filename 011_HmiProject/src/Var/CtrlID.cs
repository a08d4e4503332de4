/*
 * Pairs a window number with a control index inside it.
 */
using System;

namespace Hmi.Project.Var
{
    [Serializable]
    public class CtrlID
    {
        public short winno = 0;
        public short ctrIdx = 0;
    }
}
