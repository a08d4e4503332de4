using System;

namespace Hmi.Project.Units
{
    /// <summary>
    ///  HMI画面，本类继承HMIWindow
    /// </summary>
    [Serializable]
    public class HMIScreen : HMIWindow
    {
    }

}
