/*
 * Sets one or both type parameters of ProtobufCommandT1T2 to object, giving shorthand command
 * types that add no members.
 */
using Google.Protobuf;
using System.Runtime.Serialization.Formatters.Binary;

namespace Hmi.Link.V2
{
    public class ProtobufCommandT1<T> : ProtobufCommandT1T2<T, object>
    {
    }

    public class ProtobufCommandT2<T> : ProtobufCommandT1T2<object, T>
    {
    }



    public class ProtobufCommand : ProtobufCommandT1T2<object,object>
    {
    }


}
