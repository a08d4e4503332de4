namespace Hmi.UI
{
    /// <summary>How an XJVarInfo is switched on: a check box, a radio button, or nothing to switch (XJVarInfo keeps its box).</summary>
    public enum CheckControl
    {
        CheckBox,
        CheckBoxButton = CheckBox,
        RadioButton,
        CkNoCheck,
    }
}
