/*
 * Remembers one deep-copied property object per unit type string, so later units can start from
 * the last settings. Storing and reading both do nothing when the RememberProperty preference is
 * off. Each read returns a new copy.
 */
using System.Collections.Generic;
using Hmi.Core;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Tool;

namespace Hmi.UI.BaseUnit
{
    public class ControlRemember
    {
        public static readonly ControlRemember Ins = new ControlRemember();

        Dictionary<string, BaseProperty> _properties = new Dictionary<string, BaseProperty>();

        /// <summary>
        /// Private, so the single Ins instance holds all remembered properties.
        /// </summary>
        ControlRemember()
        { 
        }

        public void Add(string unitType, BaseProperty property)
        {
            if (!HMICore.Ins.Config.PreferCfg.documentConfig.RememberProperty)
                return;

            if (!_properties.ContainsKey(unitType))
                _properties.Add(unitType, null);//先预留位
            // A later add for the same type replaces the earlier copy.
            _properties[unitType] = ObjectClone.DeepClone(property);
        }


        /// <summary>
        /// 获取属性
        /// </summary>
        public BaseProperty Get(string unitType, BaseProperty defProperty)
        {
            if (!HMICore.Ins.Config.PreferCfg.documentConfig.RememberProperty)
                return defProperty;
            if (!_properties.ContainsKey(unitType))
                return defProperty;
            // Copying on read keeps callers' edits out of the stored entry.
            return ObjectClone.DeepClone( _properties[unitType]);
        }
    }
}
