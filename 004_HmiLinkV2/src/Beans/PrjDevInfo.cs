/*
 * Encodes one project device as a five-field protobuf message. WriteFields and ReadField must use
 * the same field number for each property, or a value read back lands in the wrong property or
 * falls through to false.
 */
using pb = global::Google.Protobuf;

namespace Hmi.Link.V2.Beans
{
    /// <summary>
    /// A device of the project that the link reaches: its id, protocol, station number and names.
    /// </summary>
    public sealed class PrjDevInfo : LinkMessage<PrjDevInfo>
    {
        public int DevId { get; set; }
        public string ProtocolId { get; set; } = "";
        public int StationNumber { get; set; }
        public string Name { get; set; } = "";
        public string NameCE { get; set; } = "";

        protected override void WriteFields(pb::CodedOutputStream output)
        {
            WriteInt(output, 1, DevId);
            WriteString(output, 2, ProtocolId);
            WriteInt(output, 3, StationNumber);
            WriteString(output, 4, Name);
            WriteString(output, 5, NameCE);
        }

        protected override bool ReadField(pb::CodedInputStream input, uint tag)
        {
            // Integer fields use wire type 0 and strings use type 2. So StationNumber, field 3, is
            // tag 24, and NameCE, field 5, is 5<<3|2 = 42. Any other tag returns false.
            switch (tag)
            {
                case 8: DevId = input.ReadInt32(); return true;
                case 18: ProtocolId = input.ReadString(); return true;
                case 24: StationNumber = input.ReadInt32(); return true;
                case 34: Name = input.ReadString(); return true;
                case 42: NameCE = input.ReadString(); return true;
            }
            return false;
        }
    }
}
