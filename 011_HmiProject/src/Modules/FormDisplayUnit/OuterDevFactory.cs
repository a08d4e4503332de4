/*
 * Plain data holder for one device maker: a numeric id, a name and a free-text Commit value.
 */
namespace Hmi.Project.Modules.FormDisplayUnit
{
    public class OuterDevFactory
    {
        /// <summary>
        /// 设备厂商ID
        /// </summary>
        public int Id
        { get; set; }
        /// <summary>
        /// 设备厂商名称
        /// </summary>
        public string Name
        { get; set; }

        public string Commit
        { get; set; }
    }
}
