/*
 * Paper cut modes; NoCut is 0 and the default.
 */
namespace Hmi.Project.Enums
{
    //切纸方式
    public enum CutPaperStyle
    {
        NoCut,
        FullCut,
        HalfCut,
    }

}
