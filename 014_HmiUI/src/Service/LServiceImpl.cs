/*
 * Keeps one lazily created instance per requested service type for the open project. On a miss,
 * GetService reads ProjectServiceAttribute from the requested type, creates its
 * DefaultImplementation and passes it the current project if it is an IProjectService. Init swaps
 * the project and empties the cache, and Exit detaches the project from each cached service.
 */
using System;
using System.Collections.Generic;
using Hmi.Project;

namespace Hmi.UI.Service
{
    public class LServiceImpl : ILService
    {
        private HMIProject prj;
        private Dictionary<Type, object> defServiceDict = new Dictionary<Type, object>();

        public T GetService<T>()
        {
            object service;

            // The lock makes the check, create and add one step, so two threads asking for the
            // same type cannot both add it.
            lock (this.defServiceDict)
            {
                if (!defServiceDict.TryGetValue(typeof(T), out service))
                {
                    object[] atts = typeof(T).GetCustomAttributes(typeof(ProjectServiceAttribute), false);
                    // With inherit set to false, the attribute is read from T itself, not from its
                    // base types.
                    if (atts.Length == 1)
                    {
                        ProjectServiceAttribute attribute = (ProjectServiceAttribute)atts[0]; 
                        if (attribute.DefaultImplementation != null)
                        {
                            service = Activator.CreateInstance(attribute.DefaultImplementation);
                        }

                        if (service != null && service is IProjectService)
                        {
                            (service as IProjectService).SetProject(prj);
                        }
                    }
                    // A miss is cached even when nothing was created. A type without the attribute
                    // or its DefaultImplementation stores null, and later calls return default(T)
                    // until Init clears the dictionary.
                    this.defServiceDict.Add(typeof(T), service);
                }
            }
            if (service == null)
            {
                return default(T);
            }
            else
                return ((T)service);
        }

        public void Init(HMIProject prj)
        {
            this.prj = prj;
            // Clearing drops instances bound to the previous project, so the next GetService
            // creates fresh ones for prj.
            this.defServiceDict.Clear();
        }
        public void Exit()
        {
            // Cached instances stay in the dictionary with no project attached, so on
            // BaseProjectService subclasses Enable turns false.
            foreach(KeyValuePair<Type, object> pair in this.defServiceDict)
            {
                if(pair.Value is IProjectService)
                {
                    (pair.Value as IProjectService).UnsetProject();
                }
            }
        }
    }
}
