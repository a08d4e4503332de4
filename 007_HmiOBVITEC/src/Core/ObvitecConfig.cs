/*
 * Static process-wide switches for dimension and auto-align display, plus a default history limit
 * of 20.
 */
namespace Hmi.OBVITEC.Core
{
    public class ObvitecConfig
    {
        #region 尺寸显示开关
        public static bool EnableDimensionShow = true;

        #endregion

        #region 自动对齐线显示开关
        public static bool EnableAutoAlignShow = true;
        #endregion

        #region 图元创建成功后最大可保存历史数
        public static int DefaultMaxHistoryCount = 20;
        #endregion 
    }
}
