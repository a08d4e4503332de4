/*
 * Serializes the request to protobuf wire format by hand and reads it back one tag at a time;
 * ReadField returns false for any tag it does not handle.
 */
using Hmi.Link.V2.Beans;
using pb = global::Google.Protobuf;

namespace Hmi.Link.V2
{
    /// <summary>
    /// The request that LinkGeneralClient sends over TCP: command byte (field 1), sub-command byte
    /// (field 2) and the parameters as JSON bytes (field 3).
    /// </summary>
    public sealed class MsgObj : LinkMessage<MsgObj>
    {
        public byte Code { get; set; }
        public byte Ext { get; set; }
        public byte[] Data { get; set; }

        protected override void WriteFields(pb::CodedOutputStream output)
        {
            WriteInt(output, 1, Code);
            WriteInt(output, 2, Ext);
            // A null or empty Data writes no field 3, so reading such a message leaves Data unset.
            if (Data != null && Data.Length != 0)
            {
                output.WriteTag(3, pb::WireFormat.WireType.LengthDelimited);
                output.WriteBytes(pb::ByteString.CopyFrom(Data));
            }
        }

        protected override bool ReadField(pb::CodedInputStream input, uint tag)
        {
            switch (tag)
            {
                // A tag is field number × 8 plus wire type: 8 and 16 are the varints of fields 1
                // and 2, and 26 is the length-delimited field 3.
                case 8: Code = (byte)input.ReadUInt32(); return true;
                case 16: Ext = (byte)input.ReadUInt32(); return true;
                case 26: Data = input.ReadBytes().ToByteArray(); return true;
            }
            return false;
        }
    }
}
