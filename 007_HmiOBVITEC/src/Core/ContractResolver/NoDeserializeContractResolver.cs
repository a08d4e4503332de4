/*
 * Makes Json.NET ignore, when reading JSON, every member marked with NoDeserializeAttr, while
 * writing it as usual. The shared Instance can be set as a serializer's contract resolver.
 */
using System;
using System.Reflection;

namespace Hmi.OBVITEC.Core.ContractResolver
{
    public class NoDeserializeContractResolver : Newtonsoft.Json.Serialization.DefaultContractResolver
    {
        public readonly static NoDeserializeContractResolver Instance = new NoDeserializeContractResolver();

        protected override Newtonsoft.Json.Serialization.JsonProperty CreateProperty(MemberInfo member, Newtonsoft.Json.MemberSerialization memberSerialization)
        {
            Newtonsoft.Json.Serialization.JsonProperty property = base.CreateProperty(member, memberSerialization);
            // The attribute type is compared exactly, so a subclass of NoDeserializeAttr does not
            // switch deserialization off. Reading the attribute list does not construct the
            // attribute.
            foreach (CustomAttributeData attrData in member.CustomAttributes)
            {
                if (attrData.AttributeType == typeof(NoDeserializeAttr))
                {
                    property.ShouldDeserialize = (object o) => { return false; };
                }
            }
            return property;
        }
    }

    public class NoDeserializeAttr : Attribute
    {
        public NoDeserializeAttr() : base()
        {
        }
    }
}
