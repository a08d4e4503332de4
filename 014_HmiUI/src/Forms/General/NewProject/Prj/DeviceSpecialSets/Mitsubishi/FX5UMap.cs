/*
 * Tells CsvHelper which header column of a Mitsubishi GX label CSV fills each
 * MitsubishiGX3LabelModel property, so a reader registered with this map can load label rows.
 */
namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Mitsubishi
{
    /// <summary>
    /// 三菱FX5U模块映射类
    /// </summary>
    class FX5UMap : CsvHelper.Configuration.ClassMap<MitsubishiGX3LabelModel>
    {
        /// <summary>
        /// Each Map call binds one property to the column whose header equals the given text; true
        /// reuses any existing member map for that property.
        /// </summary>
        public FX5UMap()
        {
            Map(m => m.LabelType, true).Name("类");
            Map(m => m.LabelName, true).Name("标签名");
            Map(m => m.DataType, true).Name("数据类型");
            Map(m => m.ConstValue, true).Name("常数");
            Map(m => m.InitData, true).Name("初始值");
            // This header includes parentheses and a slash, and must match the file's header
            // exactly.
            Map(m => m.SoftRegisterAddr, true).Name("分配(软元件/标签)");
            Map(m => m.Address, true).Name("地址");
            Map(m => m.Notes1, true).Name("注释");
            Map(m => m.Notes2, true).Name("注释2");
            Map(m => m.Notes3, true).Name("注释3");
            Map(m => m.Notes4, true).Name("注释4");
            Map(m => m.Notes5, true).Name("注释5");
            Map(m => m.Remarks, true).Name("备注");
            Map(m => m.SystemLabelRelation, true).Name("系统标签的关联");
            Map(m => m.SystemLabelName, true).Name("系统标签名");
            Map(m => m.Property, true).Name("属性");
        }
    }
}
