using Hmi.Project.Units;
using System;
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
