/*
 * Keeps one shared PrjMgr, built on the first read of Ins, and attaches a PrjHandler that callers
 * reach as Ins.PrjHdl.
 */
using Hmi.Core.Manager.Project;

namespace Hmi.Core.Manager
{
    public class PrjMgr
    {
        private static PrjMgr ins_;
        public PrjHandler PrjHdl;
        public static PrjMgr Ins
        {
            get
            {
                if (ins_ == null)
                {
                    ins_ = new PrjMgr();
                    ins_.PrjHdl = new PrjHandler();
                }
                return ins_;
            }
        }
    }
}
