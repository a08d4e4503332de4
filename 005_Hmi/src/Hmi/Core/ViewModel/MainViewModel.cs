/*
 * An MVVM Light view model with only an empty constructor.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;

namespace Hmi.Core.ViewModel
{
    public class MainViewModel : ViewModelBase
    {
        public MainViewModel()
        {
           
        }
    }
}
