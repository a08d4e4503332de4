// Stand-in for the obfuscator's runtime classes that hmi_link_v2_config.cs calls to build the
// MQTTConfig descriptor from hidden strings and type handles. They are not decoded: each call
// throws, so MQTTConfigReflection.Descriptor is not available (see README).
using System;

namespace AssemblyIntegrity
{
    public static class BlobDecryptor
    {
        public static string DecryptPayload(int id)
        {
            throw new NotSupportedException("hidden resource " + id + " is not decoded");
        }
    }
}

namespace Metadata2
{
    public static class MetadataResolver
    {
        public static RuntimeTypeHandle GetTypeHandle(int token)
        {
            throw new NotSupportedException("hidden type " + token + " is not decoded");
        }
    }
}
