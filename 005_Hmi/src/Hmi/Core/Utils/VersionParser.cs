/*
 * Splits a hardware revision string such as "3.12.45" into major, minor and build numbers,
 * dropping two leading characters and trimming when the configured prefix is present. Each segment
 * is parsed in its own try block. A failed parse logs the original string with a distinct number
 * and rethrows.
 */
using HMI.Core.Properties;
using LogLibrary;
using System.Resources;
using System.Linq;

namespace HMI.Core.Utils
{
    public class VersionParser
    {
        public static void GetMajorMinorBuildVersions(string electronicRevision , ILogger logger, out int major, out int minor, out int build)
        {
            var originalRevision = electronicRevision;

            // The prefix check runs on the untrimmed input, so leading whitespace before the
            // prefix stops its removal.
            if(electronicRevision.StartsWith(Configuration.HW_RevisionStrPrefix))
            {
                electronicRevision = electronicRevision.Substring(2).Trim();
            }

            try
            {
                // A missing dot makes IndexOf return -1, so Substring throws and the error is
                // logged and rethrown below.
                var seg = electronicRevision.Substring(0, electronicRevision.IndexOf('.'));
                major = int.Parse(seg);
            }
            catch (System.Exception ex)
            {
                logger.Error(Configuration.VersionMSG + originalRevision, null, Resources.HMICore_ExceptionUnknown, 26);
                throw ex;
            }
            // Drops the major segment and its dot, so "3.12.45" becomes "12.45".
            electronicRevision = electronicRevision.Remove(0, electronicRevision.IndexOf('.') + 1);

            try
            {
                var seg = electronicRevision.Substring(0, electronicRevision.IndexOf('.'));
                minor = int.Parse(seg);
            }
            catch (System.Exception ex)
            {
                logger.Error(Configuration.VersionMSG + originalRevision, null, Resources.HMICore_ExceptionUnknown, 37);
                throw ex;
            }
            // Drops the minor segment and its dot, leaving "45" for the build step.
            electronicRevision = electronicRevision.Remove(0, electronicRevision.IndexOf('.') + 1);

            try
            {
                // All leading digits of the build segment are read, so "3.12.45" gives build
                // 45. An empty remainder throws.
                var seg = new string(electronicRevision.TakeWhile(char.IsDigit).ToArray());
                build = int.Parse(seg);    
            }
            catch (System.Exception ex)
            {
                logger.Error(Configuration.VersionMSG + originalRevision, null, Resources.HMICore_ExceptionUnknown, 48);
                throw ex;
            }          
        }
    }
}
