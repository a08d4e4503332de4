/*
 * Builds a Unity-backed container and registers it under IIoCContainer, so resolving that
 * interface returns the same container.
 */
using HMI.Core.IoCContainer;
using Unity;

namespace HMI.Core.Utils
{
    public class UnityIoCContainerFactory : IIoCContainerFactory
    {
        public IIoCContainer CreateIoCContainer()
        {
            IIoCContainer ioc = new UnityIoCContainer(new UnityContainer(), null);
            ioc.RegisterInstance<IIoCContainer>(ioc);
            return ioc;
        }
    }
}
