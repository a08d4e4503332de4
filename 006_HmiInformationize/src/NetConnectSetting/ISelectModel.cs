using Hmi.Link.V2.Beans;

namespace Hmi.Informationize.NetConnectSetting
{
    /// <summary>
    /// A settings control of one way to the panel, which gives the settings it holds.
    /// </summary>
    public interface ISelectModel
    {
        NetConfigLocal GetNetConfigLocalUnit();
    }
}
