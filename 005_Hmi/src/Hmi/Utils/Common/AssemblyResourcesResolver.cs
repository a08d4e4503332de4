using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using HMI.Core;

namespace HMI.Utils.Common
{

    // ======================================================================
    /// <summary>
    /// Provide various methods & helper functions for retrieving assembly resources
    /// </summary>
    public static class AssemblyResourcesResolver
    {
        /// <summary>
        /// Only resources whose names end with this extension are returned, matched
        /// case-insensitively.
        /// </summary>
        private const string TextResourceExtension = ".xml";

        public static List<Stream> GetAssemblyStreamResources(string assemblyName)
        {
            List<Stream> result = new List<Stream>();

            // Any exception yields the resources collected so far, with nothing logged, so callers
            // cannot tell a failure from an empty list.
            try
            {
                Assembly assembly = FindAssemblyByName(assemblyName);

                if (assembly != null)
                {
                    string[] resources = assembly.GetManifestResourceNames();

                    foreach (string item in resources)
                    {
                        // Callers own the returned streams and must dispose them.
                        if (item.EndsWith(TextResourceExtension, StringComparison.OrdinalIgnoreCase))
                            result.Add(assembly.GetManifestResourceStream(item));
                    }
                }
                else
                    Logger.Debug(string.Format("!!! Can not find assembly {0}", assemblyName));
            }
            catch (Exception)
            {
            }

            return result;
        }

        /// <summary>
        /// Try to determine an assembly, given it's name and current working environment
        /// </summary>
        /// <param name="name">The name of the assembly we need to retrieve</param>
        /// <returns></returns>
        private static System.Reflection.Assembly FindAssemblyByName(string name)
        {
            // Only assemblies already loaded in the current domain are searched; nothing is loaded
            // by name.
            System.Reflection.Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();

            foreach (System.Reflection.Assembly asm in assemblies)
            {
                // Case-insensitive match on the simple name; the first loaded assembly with that
                // name wins if several versions are present.
                if (String.Compare(asm.GetName().Name, name, true) == 0)
                    return asm;
            }

            return null; // not found
        }

    }
}
