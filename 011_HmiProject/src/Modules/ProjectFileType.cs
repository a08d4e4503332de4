/*
 * Declares three enums: the kind of file sent to a panel, which download setting supplies its
 * path, and the export target. None of them sets explicit values, so each member's value is its
 * position, counting from 0.
 */
namespace Hmi.Project.Modules
{
    /// <summary>
    /// 下载到屏上的文件的种类
    /// </summary>
    public enum ProjectFileType
    {
        ProjectFile,
        HmiProjectFile,
        HmiBin,
        BinFile,
        Font,
        Resource,
        Sound,
        RecipeDB,
        HirePurchase,
        AlarmFile,
        SampleFile,
        NlzFile,
    }

    /// <summary>
    /// 文件路径取自下载配置的哪一项：下载路径、导出到闪存的路径、导出到组态的路径
    /// </summary>
    public enum PathSearchHandling
    {
        DstPath,
        ExportFlashPath,
        ExportScadaPath,
    }

    /// <summary>
    /// 导出的目标
    /// </summary>
    public enum ExportType
    {
        Flash,
        Scacda,
    }
}
