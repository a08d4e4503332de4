/*
 * Defines a view model that adds nothing to ViewModelBase.
 */
using GalaSoft.MvvmLight;

namespace Hmi.Project.ViewModel
{
    public class MainViewModel : ViewModelBase
    {
        public MainViewModel()
        {
        }

    }
}
