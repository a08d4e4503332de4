using Hmi.Project.Enums;
using Hmi.UI;
using Xunit;

namespace Hmi.Tests
{
    /// <summary>The rules the shared panels and widgets of the control dialogs hold (014, 2 of 2).</summary>
    public class UiPanelsTests
    {
        [Fact]
        public void NumberBoxLimitsFollowTheDigitsAndDecimalsOfItsType()
        {
            // Seven of the eleven digits a signed 32-bit value takes: ±9999999; two of them
            // decimals: ±99999.99; a hex byte of two digits: FF.
            var box = new DigitalInputTextBox();
            box.SetSupportType(DigitalTypes.Signed_32Bit, 7, 0);
            Assert.Equal(9999999, (int)box.MaxValue);
            Assert.Equal(-9999999, (int)box.MinValue);
            box.SetSupportType(DigitalTypes.Signed_32Bit, 5, 2);
            Assert.Equal(99999.99, (double)box.MaxValue, 6);
            box.SetSupportType(DigitalTypes.Hex_8Bit, 2, 0);
            Assert.Equal(255, (int)box.MaxValue);
        }
    }
}
