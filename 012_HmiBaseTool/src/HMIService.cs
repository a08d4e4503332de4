/*
 * Resolves shared services through a replaceable IServiceProvider: HMIService reads its volatile
 * static slot, and DefaultServiceProvider supplies built-in logging and XML resource services
 * whenever no other provider is set or the slot is cleared with null.
 */
using Hmi.BaseTool.Res;
using System;
using System.Collections.Generic;

namespace Hmi.BaseTool
{
    public class HMIService
    {
        static readonly IServiceProvider defaultServiceProvider = new DefaultServiceProvider();
        static volatile IServiceProvider ins = defaultServiceProvider;
        public static IServiceProvider ServiceProvider
        {
            get
            {
                return ins;
            }
            // Null resets to the default provider, so ServiceProvider is never null and GetService
            // can call through it without a check.
            set
            {
                if (value == null)
                {
                    ins = defaultServiceProvider;
                }
                else
                {
                    ins = value;
                }
            }
        }
        /// <summary>
        /// The name of the user working in the editor.
        /// </summary>
        public static string UserName { get; set; }

        /// <summary>
        /// 获取日志服务
        /// </summary>
        public static ILoggingService Logging
        {
            get
            {
                return GetService<ILoggingService>();
            }

        }
        /// <summary>
        /// 获取语言资源服务
        /// </summary>
        public static IResourceSvc Resource
        {
            // The default provider registers no IResourceSvc, so this returns null until a
            // provider that supplies one is installed.
            get
            {
                return GetService<IResourceSvc>();
            }
        }
        /// <summary>
        /// 获取XML多语言
        /// </summary>
        public static IResourceService Reses
        {
            get
            {
                return GetService<IResourceService>();
            }
        }
        /// <summary>
        /// 获取服务
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static T GetService<T>()
        {
            // For a reference type a missing service comes back as null; for a value type the
            // unboxing cast of null throws NullReferenceException.
            return (T)ServiceProvider.GetService(typeof(T));
        }
    }
    /// <summary>
    /// 默认服务提供者
    /// </summary>
    sealed class DefaultServiceProvider : IServiceProvider
    {
        Dictionary<Type, object> defServiceDict = new Dictionary<Type, object>()
        {
            { typeof(ILoggingService), new Log4NetLoggingService()},
            { typeof(IResourceService), new ResourceService()}
        };
        /// <summary>
        /// Lookup is by exact Type key, so asking for a base class or another interface of a
        /// registered object yields null.
        /// </summary>
        public object GetService(Type serviceType)
        {
            if (defServiceDict.ContainsKey(serviceType))
                return defServiceDict[serviceType];
            return null;
        }
    }
}
