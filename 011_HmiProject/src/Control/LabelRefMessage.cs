/*
 * Serializable record of one use of a variable label: variable-table index, control name, window
 * id and device id.
 */
using System;

namespace Hmi.Project.Control
{
    /// <summary>
    /// 一处对变量标签的引用：变量表中的位置、控件、画面与设备
    /// </summary>
    [Serializable]
    public class LabelRefMessage
    {
        public int DatavarInfoIndex { get; set; }
        public string CtrlName { get; set; }
        public int Winid { get; set; }
        public int DeviceID { get; set; }
    }
}
