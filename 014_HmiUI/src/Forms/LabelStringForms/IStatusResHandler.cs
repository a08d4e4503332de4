namespace Hmi.UI.Forms.LabelStringForms
{
    /// <summary>A control whose texts come from the status library.</summary>
    public interface IStatusResHandler
    {
        /// <summary>The status that the control's text is bound to was renamed to labelName.</summary>
        void UpdateRes(string labelName);
    }

    /// <summary>A control whose texts come from the string tables.</summary>
    public interface IStringResHandler
    {
    }
}
