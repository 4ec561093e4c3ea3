/*
 * Carries a single unsigned integer value identified by a unique id and an integer index, and
 * serialises it as three varint fields. MergeFrom reads fields until the given length is used up,
 * keeps the last value when a field number repeats, and skips numbers it does not know.
 */
namespace Zenvatix.Ccd.SimplProtocol.Messages
{
    using global::System;
    using Zenvatix.ProtobufLight;

    public class IntegerValueMessage : MessageBase
    {
        enum Field
        {
            UniqueId = 1,
            IntegerIndex = 2,
            Value = 3
        }

        public uint UniqueId;
        public uint IntegerIndex;
        public uint Value;

        public IntegerValueMessage() { }

        public override int MessageFieldKey
        {
            // Key 17 is the field number this message is tagged with when nested in a
            // MessageWrapper, whose CalculateSize uses the inner message's MessageFieldKey.
            get { return 17; }
        }

        public override int CalculateSize()
        {
            var size = 0;
            size += UInt32Size(1, UniqueId, false);
            size += UInt32Size(2, IntegerIndex, false);
            // All three fields are unpacked, so zero values are still counted and written; a zero
            // Value still costs a tag plus a one-byte varint.
            size += UInt32Size(3, Value, false);

            return size;
        }

        public override void MergeFrom(ProtobufInput input, int length)
        {
            var endPosition = input.MessagePosition + length;
            while (input.MessagePosition < endPosition)
            {
                var field = (Field)(input.ReadTag() >> 3);
                // A field number of 0 stops decoding early, since no field is numbered 0.
                if (field == 0)
                    break;
                switch (field)
                {
                    case Field.UniqueId:
                        UniqueId = input.ReadUInt32();
                        break;
                    case Field.IntegerIndex:
                        IntegerIndex = input.ReadUInt32();
                        break;
                    case Field.Value:
                        Value = input.ReadUInt32();
                        break;
                    default:
                        input.ConsumeUnknownField();
                        break;
                }
            }
        }

        public override void WriteTo(ProtobufOutput output)
        {
            this.WriteUInt32(output, 1, UniqueId, false);
            this.WriteUInt32(output, 2, IntegerIndex, false);
            this.WriteUInt32(output, 3, Value, false);
        }

        public override string ToString()
        {
            return string.Format("IntegerValue - ID:{0}, Idx:{1}, Value:{2}", UniqueId, IntegerIndex, Value);
        }
    }
}
