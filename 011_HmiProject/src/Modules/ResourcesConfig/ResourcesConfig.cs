/*
 * Serializable holder for picture settings; PicConfig starts as a new instance rather than null.
 */
using System;

namespace Hmi.Project.Modules.ResourcesConfig
{
    [Serializable]
    public class ResourcesConfig
    {
        public PicConfig PicConfig { get => picConfig; set => picConfig = value; }

        PicConfig picConfig = new PicConfig();
    }
}
