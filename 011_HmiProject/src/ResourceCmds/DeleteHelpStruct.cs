/*
 * Holds plain data for resource deletion. DeleteHelpStruct pairs a resource key with a flag
 * telling whether the entry is removed from the cache. HelpKeyValuePair binds a ResIdRef to one
 * such entry. Both types are marked Serializable and contain no logic; every property only reads
 * or writes its backing field.
 */
using System;
using Hmi.Project.Control;
using Hmi.Project.Units.Resource;
using System.Drawing.Imaging;
using Svg;
using Hmi.BaseTool;
using Newtonsoft.Json;
using Hmi.OBVITEC.Core.UndoRedo;
using Hmi.OBVITEC.Core.Tool;

namespace Hmi.Project.ResourceCmds
{
    /// <summary>
    /// 存储结构
    /// </summary>
    [Serializable]
    public class DeleteHelpStruct
    {
        /// <summary>
        /// Backing field for Key; it stays null until it is assigned.
        /// </summary>
        private string key;
        /// <summary>
        /// 资源Key
        /// </summary>
        public string Key
        {
            get { return key; }
            set { key = value; }
        }

        /// <summary>
        /// 是否从缓存删除
        /// </summary>
        private bool iscache;
        /// <summary>
        /// 是否从缓存删除
        /// </summary>
        public bool Iscache
        {
            get { return iscache; }
            set { iscache = value; }
        }

    }

    /// <summary>
    /// Because this is a struct, assigning it copies both fields, but DeleteHelpStruct is a class,
    /// so every copy shares the same value object.
    /// </summary>
    [Serializable]
    public struct HelpKeyValuePair
    {
        /// <summary>
        /// Fills both fields at once; the parameterless default leaves Value null.
        /// </summary>
        public HelpKeyValuePair(Hmi.Project.Units.Resource.ResIdRef key, DeleteHelpStruct value)
        {
            keybuff = key;
            valuebuff = value;
        }

        private Hmi.Project.Units.Resource.ResIdRef keybuff;
        public Hmi.Project.Units.Resource.ResIdRef Key
        {
            get { return keybuff; }
            set { keybuff = value; }
        }

        private DeleteHelpStruct valuebuff;
        public DeleteHelpStruct Value
        {
            get { return valuebuff; }
            set { valuebuff = value; }
        }
    }
}
