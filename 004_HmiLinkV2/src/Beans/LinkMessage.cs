using System.IO;
using System.Linq;
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace Hmi.Link.V2.Beans
{
    /// <summary>
    /// Common protobuf plumbing of the link messages that have no generated code here: a subclass
    /// writes its own fields and reads the tags it knows; fields it does not know are kept and
    /// written back, so a message passes through unchanged.
    /// </summary>
    public abstract class LinkMessage<T> : pb::IMessage<T> where T : LinkMessage<T>, new()
    {
        /// <summary>
        /// T needs a public parameterless constructor, because the parser builds each message empty
        /// and then merges the input into it.
        /// </summary>
        private static readonly pb::MessageParser<T> _parser = new pb::MessageParser<T>(() => new T());
        public static pb::MessageParser<T> Parser { get { return _parser; } }

        private pb::UnknownFieldSet _unknownFields;

        /// <summary>
        /// These messages give no descriptor, so anything that walks fields through reflection gets
        /// null here.
        /// </summary>
        pbr::MessageDescriptor pb::IMessage.Descriptor { get { return null; } }

        protected abstract void WriteFields(pb::CodedOutputStream output);

        /// <summary>Reads the field of this tag and returns true, or returns false for a tag it does not know.</summary>
        protected abstract bool ReadField(pb::CodedInputStream input, uint tag);

        /// <summary>
        /// Proto3 defaults are not written: a null or empty string, a zero, or false. A reader sees
        /// them as "", 0 or false, so a null string comes back as "".
        /// </summary>
        protected static void WriteString(pb::CodedOutputStream output, int field, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                output.WriteTag(field, pb::WireFormat.WireType.LengthDelimited);
                output.WriteString(value);
            }
        }

        /// <summary>
        /// The value is written as an int64 varint. A negative int takes ten bytes, the same as
        /// protobuf int32, so ReadInt32 reads it back.
        /// </summary>
        protected static void WriteInt(pb::CodedOutputStream output, int field, long value)
        {
            if (value != 0)
            {
                output.WriteTag(field, pb::WireFormat.WireType.Varint);
                output.WriteInt64(value);
            }
        }

        protected static void WriteBool(pb::CodedOutputStream output, int field, bool value)
        {
            if (value)
            {
                output.WriteTag(field, pb::WireFormat.WireType.Varint);
                output.WriteBool(true);
            }
        }

        /// <summary>
        /// Each item is its own length-delimited entry under the same field number, so item order
        /// is kept.
        /// </summary>
        protected static void WriteMessages<TItem>(pb::CodedOutputStream output, int field, System.Collections.Generic.IEnumerable<TItem> items) where TItem : pb::IMessage
        {
            if (items == null) return;
            foreach (var item in items)
            {
                output.WriteTag(field, pb::WireFormat.WireType.LengthDelimited);
                output.WriteMessage(item);
            }
        }

        public void WriteTo(pb::CodedOutputStream output)
        {
            // Known fields come first and unknown ones after them, so a message that is read and
            // written back may reorder its fields but keeps them all.
            WriteFields(output);
            _unknownFields?.WriteTo(output);
        }

        public int CalculateSize()
        {
            // The message is serialized in full to measure it. The result must match WriteTo,
            // because length prefixes of nested messages rely on it.
            var stream = new MemoryStream();
            var output = new pb::CodedOutputStream(stream);
            WriteTo(output);
            output.Flush();
            return (int)stream.Length;
        }

        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                // A ReadField that returns true must have consumed the field's value. On false the
                // stream still stands just after the tag, and the unknown set reads the value from
                // there.
                if (!ReadField(input, tag))
                {
                    _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                }
            }
        }

        public void MergeFrom(T other)
        {
            if (other != null)
            {
                // This merges through bytes. Fields set in other overwrite this message's fields,
                // fields left at their default in other leave this message's fields unchanged, and
                // repeated items are appended.
                pb::MessageExtensions.MergeFrom(this, pb::MessageExtensions.ToByteArray(other));
            }
        }

        public T Clone()
        {
            // This is a round trip through bytes, so only what WriteFields writes survives.
            // Properties that are never serialized come back at their defaults.
            return Parser.ParseFrom(pb::MessageExtensions.ToByteArray(this));
        }

        public bool Equals(T other)
        {
            // Messages are compared by their bytes. A null string and "" count as equal, and
            // properties that are not serialized are ignored.
            return other != null && pb::MessageExtensions.ToByteArray(this).SequenceEqual(pb::MessageExtensions.ToByteArray(other));
        }

        public override bool Equals(object other)
        {
            return Equals(other as T);
        }

        public override int GetHashCode()
        {
            // The hash is taken from the same bytes as Equals, so the two agree.
            return pb::MessageExtensions.ToByteString(this).GetHashCode();
        }
    }
}
