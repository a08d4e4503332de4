using System;

namespace HMI.Core.Utils
{
    /// <summary>
    /// Decorator to describe Tag that should not be generated with Web generators.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class SkipFromWebGeneratorAttribute : Attribute
    {
    }

    /// <summary>
    /// Decorator to describe Tag that should not be serialized with Web Serializers.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class SkipFromWebSerializerAttribute : Attribute
    {
    }
}
