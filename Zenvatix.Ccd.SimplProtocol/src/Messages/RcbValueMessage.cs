using Zenvatix.ProtobufLight;

namespace Zenvatix.Ccd.SimplProtocol.Messages
{
    /// <summary>
    /// Carries an integer value with ramp information: the target or direct value, the ramp time,
    /// and whether this message ends the ramp.
    /// </summary>
    public class RcbValueMessage: MessageBase
    {
        /// <summary>
        /// The unique id representing this object.(1) 
        /// </summary>
        [ProtobufField(1, ProtobufDataTypes.UInt32, Packed=false)] public uint UniqueId;

        /// <summary>
        /// The default value index for the integer.
        /// This may not be 0 if the user has used "SetIntegerDefault(uid, val)"(2) 
        /// </summary>
        [ProtobufField(2, ProtobufDataTypes.UInt32, Packed = false)]
        public uint IntegerIndex;

        /// <summary>
        /// The value of the integer. (3) 
        /// </summary>
        [ProtobufField(3, ProtobufDataTypes.UInt32, Packed = false)]
        public uint Value;

        /// <summary>
        /// The ramp time.(4)
        /// </summary>
        [ProtobufField(4, ProtobufDataTypes.UInt32, Packed = false)] public uint Time;

        /// <summary>
        /// Weather the value is a ramp target or a direct value (default=0 or ramp target)(5) 
        /// </summary>
        [ProtobufField(5, ProtobufDataTypes.Bool, Packed = false)]
        public bool IsAbsolute;

        /// <summary>
        /// Is this the last message for a ramp. (default=0 or mid-ramp)(6) 
        /// </summary>
        [ProtobufField(6, ProtobufDataTypes.Bool, Packed = false)]
        public bool IsRampEnd;
        

        public override int MessageFieldKey {
            get { return (int) MessageId.RcbValueMessage; }
        }


        public override int CalculateSize()
        {
            var size = 0;

            size += UInt32Size(1, UniqueId, usePacked: false);

            size += UInt32Size(2, IntegerIndex, usePacked: false);

            size += UInt32Size(3, Value, usePacked: false);

            // Time is sent even when IsAbsolute is true. Its meaning depends on the flags, and
            // this code leaves it unchanged.
            size += UInt32Size(4, Time, usePacked: false);

            // Bools take a tag byte and one value byte each.
            size += BoolSize(5, IsAbsolute, usePacked: false);

            size += BoolSize(6, IsRampEnd, usePacked: false);

            return size;
        }


        private enum Fields {
            UniqueId= 1,
            IntegerIndex = 2,
            Value = 3,
            Time = 4,
            IsAbsolute = 5,
            IsRampEnd = 6
        }

        public override void MergeFrom(ProtobufInput input, int length)
        {
            var endPosition = input.MessagePosition + length;
            Fields tag;
            while (input.MessagePosition < endPosition)
            {
                var uintTag = input.ReadTag();

                // Fields can come in any order. The switch sets each one independently.
                tag = (Fields)(uintTag >> 3);
                if (tag == 0) break;     // If there's nothing here we're done

                switch (tag)
                {
                    case Fields.UniqueId:
                        UniqueId = input.ReadUInt32();
                        break;

                    case Fields.IntegerIndex:
                        IntegerIndex = input.ReadUInt32();
                        break;

                    case Fields.Value:
                        Value = input.ReadUInt32();
                        break;

                    case Fields.Time:
                        Time = input.ReadUInt32();
                        break;

                    case Fields.IsAbsolute:
                        IsAbsolute = input.ReadBool();
                        break;

                    case Fields.IsRampEnd:
                        IsRampEnd = input.ReadBool();
                        break;

                    default:
                        input.ConsumeUnknownField();
                        break;
                }
            }

        }

        /// <summary>
        /// Writes the message fields to the ProtobufOutput 
        /// </summary>
        /// <param name="output">The ProtobufOutput class</param>
        public override void WriteTo(ProtobufOutput output)
        {
            WriteUInt32(output, 1, UniqueId, usePacked: false);
            WriteUInt32(output, 2, IntegerIndex, usePacked: false);
            WriteUInt32(output, 3, Value, usePacked: false);
            WriteUInt32(output, 4, Time, usePacked: false);
            WriteBool(output, 5, IsAbsolute, usePacked: false);
            WriteBool(output, 6, IsRampEnd, usePacked: false);
        }


        public override string ToString()
        {
            // IsAbsolute has no colon after its label, unlike the others.
            return string.Format("RcbValue - ID:{0}, Idx:{1}, Value:{2}, Time:{3}, IsAbsolute{4}, IsRampEnd:{5}",
                UniqueId, IntegerIndex, Value, Time, IsAbsolute, IsRampEnd);
        }
    }
}
