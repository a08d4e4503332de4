/*
 * Hands out the project's images; GetPrjImages returns a new empty list on every call.
 */
using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The project's images.
    /// </summary>
    public class ImageHolder
    {
        public List<PrjImage> GetPrjImages() => new List<PrjImage>();
    }
}
