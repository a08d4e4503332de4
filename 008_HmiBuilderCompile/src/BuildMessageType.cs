namespace Hmi.Builder.Compile
{
    /// <summary>
    /// Kind of a line that OutputHelper writes to the output window
    /// </summary>
    public enum BuildMessageType
    {
        ITEM_COMPILING,
        ITEM_MESSAGE,
        SUCCESS_MESSAGE,
        WARN_MESSAGE,
        ERROR_MESSAGE,
        BLANKLINE
    }
}
