using System;
using System.Collections.Generic;
using System.Drawing;

namespace Hmi.Project.Modules.Units.Resource
{
    /// <summary>
    /// The pictures the controls have drawn, by resource key, shared between controls. An entry
    /// holds its picture weakly, so a key can remain after the picture was collected; the control
    /// then draws it again and adds it back.
    /// </summary>
    public static class ResourceCache
    {
        private static readonly Dictionary<string, WeakReference<Image>> images = new Dictionary<string, WeakReference<Image>>();

        public static bool Contain(string key)
        {
            lock (images) return key != null && images.ContainsKey(key);
        }

        /// <summary>The cached picture, or null when there is none (any more).</summary>
        public static Image GetImage(string key)
        {
            lock (images)
            {
                return key != null && images.TryGetValue(key, out var weak) && weak.TryGetTarget(out var img) ? img : null;
            }
        }

        /// <summary>Caches img under key, unless a picture is cached there already; returns the cached one.</summary>
        public static Image AddImage(string key, Image img)
        {
            lock (images)
            {
                if (images.TryGetValue(key, out var weak) && weak.TryGetTarget(out var cached)) return cached;
                images[key] = new WeakReference<Image>(img);
                return img;
            }
        }

        public static void Remove(string key)
        {
            lock (images)
            {
                if (key != null) images.Remove(key);
            }
        }
    }
}
