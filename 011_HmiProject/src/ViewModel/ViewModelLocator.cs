/*
 * Registers MainViewModel in MvvmLight's default SimpleIoc container and serves it through the
 * common service locator.
 */
using CommonServiceLocator;

namespace Hmi.Project.ViewModel
{
    public class ViewModelLocator
    {
        public ViewModelLocator()
        {
            ServiceLocator.SetLocatorProvider(() => GalaSoft.MvvmLight.Ioc.SimpleIoc.Default);

            GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.Register<MainViewModel>();
        }

        public MainViewModel Main
        {
            get
            {
                // SimpleIoc hands back the same cached instance on each call.
                return ServiceLocator.Current.GetInstance<MainViewModel>();
            }
        }

        public static void Cleanup()
        {
        }
    }
}
