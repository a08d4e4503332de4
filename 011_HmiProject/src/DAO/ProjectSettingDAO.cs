/*
 * Wraps a ProjectSetting reference and exposes its screen direction, series description, HMI name,
 * screen size and start page number, plus a deep-copy accessor for editing off to the side.
 * SetSetting swaps the whole object, and every later call works on the new one. CheckHMIName
 * validates the stored name against the model enum of the selected series.
 */
using Hmi.BaseTool;
using Hmi.Project.Modules.Enums;
using Hmi.Project.Modules.Units.NewPrjModel;
using System;
using System.Linq;

namespace Hmi.Project.DAO
{
    public class ProjectSettingDAO
    {
        private ProjectSetting projectSetting;

        public ProjectSettingDAO(ProjectSetting projectSetting)
        {
            this.projectSetting = projectSetting;
        }

        /// <summary>
        /// 获取setting
        /// </summary>
        /// <returns></returns>
        public ProjectSetting GetSetting()
        {
            return this.projectSetting;
        }

        public void SetSetting(ProjectSetting projectSetting)
        {
            this.projectSetting = projectSetting;
        }

        /// <summary>
        /// 获取setting副本
        /// </summary>
        /// <returns></returns>
        public ProjectSetting GetSettingClone()
        {
            // DeepCopyByBinary returns an independent copy; changes to it are applied only by
            // passing it to SetSetting.
            return this.projectSetting.DeepCopyByBinary();
        }

        public void SetDir(int dir)
        {
            // Only directions 0 to 3 are stored. Any other value is dropped without notice and the
            // old direction stays.
            if(dir < 0 || dir > 3)
            {
                return;
            }
            this.projectSetting.DirScreen = dir;
        }

        public int GetDir()
        {
            return this.projectSetting.DirScreen;
        }

        public void MarkEditPrj(bool flag)
        {
            this.projectSetting.IsPrjEdited = flag;
        }

        public HMIDesc GetDesc()
        {
            return this.projectSetting.SelSeries;
        }

        /// <summary>
        /// 检查HMIName是否合法
        /// </summary>
        /// <returns>0成功，-1名字为空，-2名字不合法</returns>
        public int CheckHMIName()
        {
            // 检查名字是否为null
            if (string.IsNullOrEmpty(projectSetting.HmiName))
            {
                return -1;
            }

            // A name with no '-' is rejected before the series is looked at.
            if (!projectSetting.HmiName.Contains('-'))
            {
                return -2;
            }

            // 检查这个型号名字是否在规定的枚举中
            string modelName = projectSetting.HmiName.Replace('-', '_').Split('/')[0];
            // modelName is the name with '-' turned into '_' and everything from the first '/' on
            // dropped, e.g. "A-B/C" becomes "A_B". The series ID picks which model enum it must
            // match.
            SerialEnum serialEnum = (SerialEnum)projectSetting.SelSeries.ID;
            // Each TS series requires modelName to parse as a member name of its own model enum;
            // Enum.TryParse without ignoreCase compares names case-sensitively. A series ID that
            // matches no case fails with -2.
            switch (serialEnum)
            {
                case SerialEnum.TS3:
                {
                    TS3ModelEnum modelEnum;
                    if (!Enum.TryParse<TS3ModelEnum>(modelName, out modelEnum))
                    {
                        return -2;
                    }
                }
                break;
                case SerialEnum.TS5:
                {
                    TS5ModelEnum modelEnum;
                    if (!Enum.TryParse<TS5ModelEnum>(modelName, out modelEnum))
                    {
                        return -2;
                    }
                }
                break;
                case SerialEnum.TS2:
                {
                    TS2ModelEnum modelEnum;
                    if (!Enum.TryParse<TS2ModelEnum>(modelName, out modelEnum))
                    {
                        return -2;
                    }
                }
                break;
                case SerialEnum.TSH3:
                {
                    TSH3ModelEnum modelEnum;
                    if (!Enum.TryParse<TSH3ModelEnum>(modelName, out modelEnum))
                    {
                        return -2;
                    }
                }
                break;
                case SerialEnum.PC:
                {
                    // For the PC series, only the part before the first '_' is checked. "PC-7/x"
                    // becomes "PC_7", whose first part is "PC", so it passes.
                    string[] strs = modelName.Split('_');
                    if (strs[0] != "PC")
                    {
                        return -2;
                    }
                }
                break;
                default:
                {
                    return -2;
                }
            }
            return 0;
        }

        public string GetHMIName()
        {
            return projectSetting.HmiName;
        }

        /// <summary>
        /// 获取屏幕宽度
        /// </summary>
        /// <returns></returns>
        public int GetScreenWidth()
        {
            return projectSetting.ScreenWidth;
        }

        /// <summary>
        /// 获取屏幕高度
        /// </summary>
        /// <returns></returns>
        public int GetScreenHeight()
        {
            return projectSetting.ScreenHeight;
        }

        /// <summary>
        /// 获取起始页编号
        /// </summary>
        /// <returns></returns>
        public int GetStartPageNo()
        {
            return projectSetting.HmiStartPageNo;
        }

        /// <summary>
        /// 设置启动页编号
        /// </summary>
        /// <param name="pageNo"></param>
        public void SetStartPageNo(int pageNo)
        {
            // The number is stored as given, without checking that such a page exists.
            projectSetting.HmiStartPageNo = pageNo;
        }
    }
}
