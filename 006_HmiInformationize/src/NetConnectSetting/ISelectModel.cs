using Hmi.Link.V2.Beans;

namespace Hmi.Informationize.NetConnectSetting
{
    /// <summary>
    /// A settings control of one of the panel's network ways, which shows and gives the settings it holds.
    /// </summary>
    public interface ISelectModel
    {
        void InitAccessWay(NetConfigLocal netConfigLocal);

        NetConfigLocal GetNetConfigLocalUnit();
    }
}
