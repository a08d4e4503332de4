/*
 * Pairs a control thumb value with its order as two shorts.
 */
using System;
using Hmi.Project.Control;
using Newtonsoft.Json;

namespace Hmi.Project.Var
{
    [Serializable]
    public class CtrlOrder
    {
        public short CtrlThumb;
        public short Order;
    }
}
