using System.Windows.Forms;

namespace Hmi.Core.Tool.Storage
{
    /// <summary>
    /// All members are empty, and CreatTemp returns null.
    /// </summary>
    class StorageImpl
    {
        private void SaveTemp(string path)
        {
           
        }


        private void ClearTemp(string path)
        {
            
        }

        private string CreatTemp()
        {
            return null;
        }
    }
}
