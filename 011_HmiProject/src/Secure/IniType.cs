namespace Hmi.Project.Secure
{
    /// <summary>
    /// 分期付款 ini 的种类：固定期限或动态密码
    /// </summary>
    public enum IniType
    {
        StaticPurchase = 0,
        DynamicPurchase = 1,
    }
}
