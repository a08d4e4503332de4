/*
 * Gives access to the main form, the application events, the frame name and services by type.
 */
namespace Hmi.Frame
{
    public interface IFrame
    {
        IMainForm IMainForm { get; }
        AppEvents Events { get; }
        string Name { get; }

        T GetService<T>();
    }
}
