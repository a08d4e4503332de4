using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using Hmi.Core.UI.Const;
using Hmi.Core.UI.Loader;

namespace Hmi.Core.ViewModel
{
    /// <summary>
    /// Bound as the main view model; it has no state or commands yet.
    /// </summary>
    public class MainViewModel : ViewModelBase
    {
        public MainViewModel()
        {
           
        }
    }
}
