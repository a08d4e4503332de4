/*
 * Binds each column of a label CSV, found by its Chinese header text, to one property of
 * MitsubishiGX2LabelModel for CsvHelper, so a header must match the exported file's column title
 * exactly for that column to bind.
 */
using CsvHelper.Configuration;


namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Mitsubishi
{
    class FX3UMap : ClassMap<MitsubishiGX2LabelModel>
    {
        public FX3UMap()
        {
            Map(m => m.LabelType).Name("类");
            Map(m => m.LabelName).Name("标签名");
            Map(m => m.DataType).Name("数据类型");
            Map(m => m.ConstValue).Name("常量");
            Map(m => m.SoftRegisterAddr).Name("软元件");
            Map(m => m.Address).Name("地址");
            Map(m => m.Notes).Name("注释");
            Map(m => m.Remarks).Name("备注");
            Map(m => m.SystemLabelRelation).Name("系统标签的关联");
            Map(m => m.SystemLabelName).Name("系统标签名");
            Map(m => m.Property).Name("属性");
        }
    }
}
