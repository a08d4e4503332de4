using Hmi.Project.Units;
using Hmi.Project.Utilities;
using System;
using Hmi.Project.Extentions;
namespace Hmi.Project.Units
{
    /// <summary>
    /// HMI画面
    /// </summary>
    [Serializable]
    public class HMIWindow : HMIWindow_V2
    {

    }


}
