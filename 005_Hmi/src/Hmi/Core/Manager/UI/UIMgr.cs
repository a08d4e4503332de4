/*
 * Gives one shared UIMgr through Ins, which creates a new instance if the static field is null.
 */
using Hmi.Core.UI.Win;
namespace Hmi.Core.Manager.UI
{
    public class UIMgr
    {
        public WinMgr Win;

        public static UIMgr Ins {
            get {
                if (ins_ == null) {
                    ins_ = new UIMgr();
                }
                return ins_;
            }
        }
        private static UIMgr ins_ = new UIMgr();
    }
}
