using System;

namespace Hmi.UI
{
    /// <summary>The check that a PatternState runs when its input box changes.</summary>
    public interface IVerify
    {
        void TextInput_Changed(object sender, EventArgs e);
    }
}
