/*
 * String input control whose configuration is a CharacterInputUnit; GetDisplayPropertyUnit returns
 * null when Property holds any other type.
 */
using Hmi.Project.Units.Comm;
using Hmi.UI;
using System;

namespace Hmi.Units.Component.CharacterInput
{
    /// <summary>
    /// 字符串输入构件：它的配置是 CharacterInputUnit
    /// </summary>
    [Serializable]
    public class CharacterInputControl : BaseSelectedControl
    {
        public override BaseDisplayUnit GetDisplayPropertyUnit()
        {
            return Property as CharacterInputUnit;
        }
    }
}
