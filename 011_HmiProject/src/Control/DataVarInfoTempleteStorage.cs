namespace Hmi.Project.Control
{
    /// <summary>
    /// 变量模板的存储
    /// </summary>
    public class DataVarInfoTempleteStorage
    {
    }
}
