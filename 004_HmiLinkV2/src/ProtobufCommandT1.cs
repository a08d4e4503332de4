/*
 * Fills the second type argument of ProtobufCommandT1T2 with object, leaving T as the wrapped body
 * type; its static constructor calls RegisterProtobufCommand.
 */
namespace Hmi.Link.V2
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Protobuf包装消息类型<see cref="ProtobufCommandT1T2{T,TObjectNone}"/>
    /// </summary>
    /// <typeparam name="T">要包装的主体类型</typeparam>
    public class ProtobufCommandT1<T> : ProtobufCommandT1T2<T, object>
    {
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static ProtobufCommandT1()
        {
            // Each closed type such as ProtobufCommandT1<int> has its own static constructor run,
            // so this call happens once per distinct T.
            RegisterProtobufCommand();
        }
    }
}
