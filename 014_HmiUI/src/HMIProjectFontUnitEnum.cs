namespace Hmi.UI
{
    /// <summary>
    /// The unit of the project's font sizes (ProjectInfo.FontUnit): pixels or points.
    /// </summary>
    public enum HMIProjectFontUnitEnum
    {
        Px = 0,
        Pt = 1
    }
}
