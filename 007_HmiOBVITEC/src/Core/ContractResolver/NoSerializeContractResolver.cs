/*
 * Makes Json.NET leave out, when writing JSON, every member marked with NoSerializeAttr, while
 * still reading it in. The shared Instance can be set as a serializer's contract resolver.
 */
using System;
using System.Reflection;

namespace Hmi.OBVITEC.Core.ContractResolver
{
    public class NoSerializeContractResolver : Newtonsoft.Json.Serialization.DefaultContractResolver
    {
        public readonly static NoSerializeContractResolver Instance = new NoSerializeContractResolver();

        protected override Newtonsoft.Json.Serialization.JsonProperty CreateProperty(MemberInfo member, Newtonsoft.Json.MemberSerialization memberSerialization)
        {
            Newtonsoft.Json.Serialization.JsonProperty property = base.CreateProperty(member, memberSerialization);
            // The match uses exact type equality, so a subclass of NoSerializeAttr is not
            // recognised and its member is still written.
            foreach (CustomAttributeData attrData in member.CustomAttributes)
            {
                if (attrData.AttributeType == typeof(NoSerializeAttr))
                {
                    property.ShouldSerialize = (object o) => { return false; };
                }
            }
            return property;
        }
    }

    public class NoSerializeAttr : Attribute
    {
        public NoSerializeAttr() : base()
        {
        }
    }
}
