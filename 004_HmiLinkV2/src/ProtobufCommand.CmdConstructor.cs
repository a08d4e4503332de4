/*
 * Wraps ProtobufCommandT1T2 with object types, built from command bytes.
 */
using Google.Protobuf;

namespace Hmi.Link.V2
{
    public class ProtobufCommand : ProtobufCommandT1T2<object, object>
    {
        /// <summary>
        /// Subcommand defaults to 0; base gets null first.
        /// </summary>
        public ProtobufCommand(byte cmd, byte subcmd = 0) : base(null, cmd, subcmd) { }
    }
}
