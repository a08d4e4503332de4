using System;

namespace Hmi.UI
{
    /// <summary>
    /// What a control dialog tells its GeneralAddrPanel on opening: whether the control is being
    /// placed for the first time, and which control type and property the address belongs to.
    /// </summary>
    public class GeneralAddrPanelInitData
    {
        public bool IsOpenFirst { get; set; }

        public Type CtrlType { get; set; }

        public string PropertyName { get; set; }

        /// <summary>Key under which the panel remembers the last address given to this property.</summary>
        public string Key => (CtrlType?.FullName ?? string.Empty) + "." + (PropertyName ?? string.Empty);

        public static GeneralAddrPanelInitData CreatNew(bool isOpenFirst, Type ctrlType, string propertyName = null)
        {
            return new GeneralAddrPanelInitData { IsOpenFirst = isOpenFirst, CtrlType = ctrlType, PropertyName = propertyName };
        }
    }
}
