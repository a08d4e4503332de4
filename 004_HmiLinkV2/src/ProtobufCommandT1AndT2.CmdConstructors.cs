/*
 * Two thin subclasses fill one type slot of ProtobufCommandT1T2 with object and pass the command
 * and subcommand bytes to its constructor.
 */
using Google.Protobuf;
using Hmi.Link;

namespace Hmi.Link.V2
{
    public class ProtobufCommandT1<T> : ProtobufCommandT1T2<T, object>
    {
        public ProtobufCommandT1(T t, byte cmd, byte subcmd = 0x00) : base(t, cmd, subcmd)
        {

        }
    }

    public class ProtobufCommandT2<T> : ProtobufCommandT1T2<object, T>
    {
        /// <summary>
        /// The first slot is typed object here, so null is passed for its value.
        /// </summary>
        public ProtobufCommandT2(byte cmd, byte subcmd = 0x00) : base(null, cmd, subcmd)
        {

        }
    }
}
