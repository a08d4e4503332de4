using Google.Protobuf;

namespace Hmi.Informationize
{
    /// <summary>
    /// A page of the informationize window: found by Name, set up once, told when its tab is shown
    /// and left; before a publish it puts its settings into the message it is given.
    /// </summary>
    public interface IFunctionPage
    {
        string Name { get; }

        void TableHistory_Init();

        void TableHistory_Shown();

        void TableHistory_Hide();

        bool OnDownloadAllClick(IMessage message);
    }
}
