namespace Hmi.Builder.Compile.CheckerModel
{
    /// <summary>
    /// Class of a text of the system text table
    /// </summary>
    public enum StringClassEnum
    {
        SystemString,
        EditString,
        InputHelpString,
        ManmachineInterface,
        MacrosString
    }
}
