/*
 * Finds leftover temporary save files that could be offered for recovery and turns each one into a
 * RecoverMessage. SearchRecoverMessages turns each configured temp folder entry into a real
 * directory path. It keeps only directories that exist and where the current user has full
 * control. It passes each accepted file to RecoverMessage.Creat, which reads the save time and the
 * original project name from the file name.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.IO;
using GalaSoft.MvvmLight.Messaging;
using Hmi.BaseTool;
using FileModule;
using Hmi.Tool.Tool.Messenger;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Windows.Forms;
using Hmi.Project.VerConvert.ProjectLoader;

namespace Hmi.Project
{
    public static class RecoverHelper
    {
        public static List<RecoverMessage> SearchRecoverMessages()
        {
            var recoverdic = new List<RecoverMessage>();
            foreach (var item in FileModuleHelper.ConfigurationTempFolders)
            {
                var pathseg = item;
                var userName = WindowsIdentity.GetCurrent().Name;
                if (pathseg.Contains("XXX"))
                {
                    userName = userName.Substring(userName.LastIndexOf('\\') + 1);
                    pathseg = pathseg.Replace("XXX", userName) + '\\' + FileModuleHelper.TempFolderName;
                }
                // The comparison uses the unmodified entry, so "AppFolder" maps to the
                // application's base directory.
                if (item == "AppFolder")
                {
                    pathseg = AppDomain.CurrentDomain.BaseDirectory;
                }
                var dirinfo = new DirectoryInfo(pathseg);
                if (dirinfo.Exists)
                {
                    if (Hmi.BaseTool.FileHelper.UserHasDirectoryAccessRights(pathseg, FileSystemRights.FullControl))
                    {
                        // Only files directly inside the folder are checked, not subfolders.
                        foreach (var finfo in dirinfo.EnumerateFiles())
                        {
                            if (FileModuleHelper.IsTimerTempFolder(finfo.Name))
                            {
                                var message = RecoverMessage.Creat(finfo);
                                recoverdic.Add(message);
                            }
                        }
                    }
                }
            }

            return recoverdic;
        }
    }


    /// <summary>
    /// Creat does not set md5.
    /// </summary>
    public class RecoverMessage
    {
        public string path;
        public DateTime time;
        public string md5;
        public string originalProjectName;
        public static RecoverMessage Creat(FileInfo folderinfo)
        {
            var recover = new RecoverMessage();
            // The name must have at least three parts separated by '@'. For "a@T@Demo" the time is
            // parsed from "T" and the project name is "Demo"; with fewer parts,
            // IndexOutOfRangeException is thrown.
            var strs = folderinfo.Name.Split('@');
            recover.path = folderinfo.FullName;
            // If the text does not match TempDateTimeFormat, time is left at DateTime.MinValue.
            DateTime.TryParseExact(strs[1], ConstConfig.TempDateTimeFormat, null, DateTimeStyles.None, out recover.time);
            recover.originalProjectName = strs[2];
            return recover;
        }
    }

}
