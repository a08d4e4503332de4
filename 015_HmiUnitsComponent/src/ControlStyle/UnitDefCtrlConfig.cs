/*
 * Default settings for image controls. On top of the base prefix, size and maximum, it reads the
 * supported resource types and a list of default picture paths from the Default node. Parse calls
 * base.Parse, whose Clear call dispatches to the override here, so pictures and types from an
 * earlier parse are dropped first. GetDefaultRes turns one stored path into a project image
 * resource.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Hmi.BaseTool;
using Hmi.OBVITEC.Core.Comm;
using Hmi.Project.Control;
using Hmi.Project.Units.Resource;

namespace Hmi.Units.ControlStyle
{
    /// <summary>
    /// 图元的默认配置：除基本配置外，还有默认图片（Default 节点下的 Pic 子节点 path，相对程序目录）
    /// 与支持的资源类型（supporttypes，SupportResTypes 的名称或数值）
    /// </summary>
    public class UnitDefCtrlConfig : BaseDefCtrlConfig
    {
        /// <summary>
        /// 控件状态对应的默认图片序号
        /// </summary>
        public static class EnumControlState
        {
            /// <summary>
            /// Index into PicPaths for the default state, matching the default argument of
            /// GetDefaultRes.
            /// </summary>
            public const int Default = 0;
        }

        public List<string> PicPaths = new List<string>();

        public SupportResTypes SupportTypes;

        public override void Parse(XmlNode node)
        {
            base.Parse(node);
            if (node.Attributes["supporttypes"] != null)
                Enum.TryParse(node.Attributes["supporttypes"].Value, true, out SupportTypes);
            foreach (XmlNode child in node.ChildNodes)
            {
                // Only child nodes named Pic that have a path attribute count, and their order
                // sets the picture indexes.
                if (child.Name == "Pic" && child.Attributes["path"] != null)
                    PicPaths.Add(child.Attributes["path"].Value);
            }
        }

        public override void Clear()
        {
            base.Clear();
            PicPaths.Clear();
            SupportTypes = default(SupportResTypes);
        }

        /// <summary>
        /// 把第 index 张默认图片加入工程资源并返回其引用；没有这张图片时返回空引用
        /// </summary>
        public ResIdRef GetDefaultRes(int index = 0)
        {
            // An index outside the list, including any index into an empty list, gives an empty
            // reference instead of throwing.
            if (index < 0 || index >= PicPaths.Count)
                return new ResIdRef();
            // Backslashes become the platform separator before the path is joined to the program
            // root, so one stored path works on any platform.
            string path = Path.Combine(HMIBaseTool.Ins.Env.AppRootDir, PicPaths[index].Replace('\\', Path.DirectorySeparatorChar));
            // A null result from AddImageRes also becomes an empty reference, so callers never
            // receive null.
            return ProjectControl.Instance.ProjectResourceControl.AddImageRes(path, null) ?? new ResIdRef();
        }
    }
}
