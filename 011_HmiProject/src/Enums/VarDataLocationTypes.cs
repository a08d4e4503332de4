namespace Hmi.Project.Enums
{
    /// <summary>
    /// The panel's own registers (the local device), by register id: PSB the general bits, PSW
    /// the general words (the ids OuterDeviceRegInfo.GetAddrMax limits by the system settings).
    /// </summary>
    public enum VarDataLocationTypes
    {
        PSB = 0,
        PSW = 2,
    }
}
