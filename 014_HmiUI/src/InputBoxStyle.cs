namespace Hmi.UI
{
    /// <summary>The kind of input box an XJInput shows beside its description.</summary>
    public enum InputBoxStyle
    {
        TextBox,
        /// <summary>A drop-down list to pick from.</summary>
        ComboBox,
        /// <summary>A combo box that also takes typed text.</summary>
        ComboBoxInput,
        DropDown = ComboBoxInput,
        NumericUpDown,
        NumerciUpDown = NumericUpDown,
        /// <summary>A numeric box with XJDecimalPlaces decimals.</summary>
        NumberDecical,
        ColorPicker,
        ColorComboBox = ColorPicker,
        ColorPick = ColorPicker,
        /// <summary>A read-only text shown to the right of the description.</summary>
        LabelLeft,
    }

    /// <summary>How an XJInput checks what is typed into it.</summary>
    public enum Verfity
    {
        None,
        /// <summary>Must not be empty.</summary>
        NullVerfity,
        Empty = NullVerfity,
        /// <summary>Digits only, kept within the limits when XJVerifyMax is set (VerifyNumber).</summary>
        Number,
        数字 = Number,
        /// <summary>A decimal number.</summary>
        Float,
        /// <summary>One to eight letters or digits (VerityPwd).</summary>
        PassWord,
        /// <summary>A number between XJMinValue and XJMaxValue.</summary>
        CUSTOM,
    }
}
