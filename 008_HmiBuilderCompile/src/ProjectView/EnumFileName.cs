/*
 * Gives the generated files fixed names as constants, so the writer and any reader agree on the
 * same string.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Hmi.Project;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The names of the generated files.
    /// </summary>
    public static class EnumFileName
    {
        public const string Init0Page = "0_Page.bin";
        public const string ALARM = "Alarm.bin";
        public const string SAMPLE_JSON = "Sample.json";
        public const string SAMPLE_MSG = "SampleMsg.bin";
        public const string SAMPLE_CAL = "SampleCal.bin";
        public const string SAMPLE_DATE = "SampleDate.bin";
        /// <summary>
        /// The three out.* names share a stem and differ only in the extension's last letter.
        /// </summary>
        public const string CONFIGINFO = "out.hmC";
        public const string BACKUPINFO = "out.hmB";
        public const string PROJECTINFO = "out.hmP";
        public const string RECIPEFILE = "Recipe.bin";
    }
}
