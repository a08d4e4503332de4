/*
 * Encodes one name/value status line as a two-field protobuf message, written and read in field
 * order.
 */
using pb = global::Google.Protobuf;

namespace Hmi.Link.V2.Beans
{
    /// <summary>
    /// One line of the panel's system status: a name and its value.
    /// </summary>
    public sealed class SysInfoItem : LinkMessage<SysInfoItem>
    {
        public string Name { get; set; } = "";
        public string Value { get; set; } = "";

        protected override void WriteFields(pb::CodedOutputStream output)
        {
            WriteString(output, 1, Name);
            WriteString(output, 2, Value);
        }

        protected override bool ReadField(pb::CodedInputStream input, uint tag)
        {
            // Both fields are strings (wire type 2): field 1 gives tag 10 and field 2 gives 2<<3|2
            // = 18. Other tags return false.
            switch (tag)
            {
                case 10: Name = input.ReadString(); return true;
                case 18: Value = input.ReadString(); return true;
            }
            return false;
        }
    }
}
