/*
 * Declares an empty attribute class that carries no data, usable as a marker.
 */
using System;
using Hmi.OBVITEC.Core.DrawLayer;
using Newtonsoft.Json;

namespace Hmi.OBVITEC.Core.Shape
{
    class CompileReflectionIgnoreAttribuateAttribute : Attribute { }
}
