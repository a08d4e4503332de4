/*
 * Base for services bound to one project: SetProject attaches it, UnsetProject detaches it, and
 * Enable tells whether one is attached.
 */
using Hmi.Project;

namespace Hmi.UI.Service
{
    public abstract class BaseProjectService : IProjectService
    {
        protected HMIProject prj;

        public bool Enable
        {
            get
            {
                return prj != null;
            }
        }

        public void SetProject(HMIProject prj)
        {
            this.prj = prj;
        }

        public void UnsetProject()
        {
            prj = null;
        }
    }
}
