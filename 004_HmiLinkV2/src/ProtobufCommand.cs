/*
 * Fixes both type arguments of ProtobufCommandT1T2 to object, and its static constructor calls the
 * inherited RegisterProtobufCommand.
 */
using Google.Protobuf;
using System.Runtime.CompilerServices;

namespace Hmi.Link.V2
{
    /// <summary>
    /// Protobuf包装消息类型<see cref="ProtobufCommandT1T2{TObjectNone,none}"/>
    /// </summary>
    public class ProtobufCommand : ProtobufCommandT1T2<object, object>
    {
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static ProtobufCommand()
        {
            // Runs once, before the first instance is created or any static member of
            // ProtobufCommand is used.
            RegisterProtobufCommand();
        }
    }
}
