/*
 * Implements IStorage with SaveTemp and ClearTemp doing nothing and CreatTemp always returning
 * null.
 */
using System.Windows.Forms;

namespace Hmi.Core.Tool.Storage
{
    class StorageImpl : IStorage
    {
        public void SaveTemp(string path)
        {
           
        }


        public void ClearTemp(string path)
        {
            
        }

        public string CreatTemp()
        {
            return null;
        }
    }
}
