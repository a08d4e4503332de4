/*
 * Fills the first type argument of ProtobufCommandT1T2 with object and the second with T; its
 * static constructor calls RegisterProtobufCommand.
 */
namespace Hmi.Link.V2
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Protobuf包装消息类型<see cref="ProtobufCommandT1T2{TObjectNone,T}"/>
    /// </summary>
    /// <typeparam name="T">要包装的主体类型</typeparam>
    public class ProtobufCommandT2<T> : ProtobufCommandT1T2<object, T>
    {
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static ProtobufCommandT2()
        {
            // Each closed ProtobufCommandT2<T> runs this separately, so this call happens once per
            // distinct T, before that type's first use.
            RegisterProtobufCommand();
        }
    }
}
