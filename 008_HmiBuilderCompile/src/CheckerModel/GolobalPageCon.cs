using System.Collections.Generic;

namespace Hmi.Builder.Compile.CheckerModel
{
    /// <summary>
    /// The global page settings the compile writes (GolobalPageChecker)
    /// </summary>
    public class GolobalPageCon
    {
        public List<GolobalPageItem> GolobalPageItemList { get; set; } = new List<GolobalPageItem>();

        public GolobalPageSetValue GolobalPageSetValue { get; set; } = new GolobalPageSetValue();
    }

    /// <summary>
    /// One global page
    /// </summary>
    public class GolobalPageItem
    {
    }

    /// <summary>
    /// Which window the global page takes its place from
    /// </summary>
    public class GolobalPageSetValue
    {
        public string CurrentWinInTypeObjID { get; set; }

        public string CurrentWinInTypeWinNo { get; set; }

        public string CurrentWinFrom { get; set; }

        public string CurrentWinFromObjID { get; set; }

        public string CurrentWinFromWinNO { get; set; }
    }
}
