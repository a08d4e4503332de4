/*
 * Keeps one shared registry of versioned project loaders found through MEF. On construction it
 * imports every IProjectLoader exported under the "Project_Loader" contract from the executing
 * assembly and makes the loader with the highest Version current. GetLoaderByVersion finds a
 * loader and also makes it current, which changes what CurrentProjectLoader returns for every
 * later caller.
 */
using Hmi.Project.VerConvert.ProjectLoader;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using System.Reflection;

namespace Hmi.Project
{
    public class Project_Loader
    {
        private int _version;
        private IProjectLoader _currentLoader;

        [ImportMany("Project_Loader", typeof(IProjectLoader))]
        private IEnumerable<IProjectLoader> ProjectLoaders { get; set; }

        private Project_Loader()
        {
            Compose();
            // With no exports, the version stays 0 and the current loader stays null.
            if (ProjectLoaders != null && ProjectLoaders.Count() > 0)
            {
                _version = ProjectLoaders.Max(x => x.Version);
                // If two loaders share the highest version, the first one enumerated is used.
                _currentLoader = ProjectLoaders.First(x => x.Version == _version);
            }
        }

        public int CurrentLoaderVersion
        {
            get { return _version; }
        }

        public IProjectLoader CurrentProjectLoader
        {
            get { return _currentLoader; }
        }

        public IProjectLoader GetLoaderByVersion(int version)
        {
            if (ProjectLoaders != null && ProjectLoaders.Count() > 0)
            {
                var loader = ProjectLoaders.FirstOrDefault(x => x.Version == version);
                if (loader != null)
                {
                    // A version with no loader returns null and leaves the current loader
                    // unchanged.
                    _currentLoader = loader;
                }
                return loader;
            }
            return null;
        }

        private void Compose()
        {
            var catalog = new AssemblyCatalog(Assembly.GetExecutingAssembly());
            var container = new CompositionContainer(catalog);
            container.ComposeParts(this);
        }

        public static readonly Project_Loader Instance = new Project_Loader();
    }
}
