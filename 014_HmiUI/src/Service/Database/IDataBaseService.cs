namespace Hmi.UI.Service.Database
{
    /// <summary>
    /// The program database service, reached through ProjectService.DataBaseService.
    /// </summary>
    public interface IDataBaseService
    {
    }
}
