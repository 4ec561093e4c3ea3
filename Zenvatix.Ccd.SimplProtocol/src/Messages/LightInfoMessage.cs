/*
 * Describes a light device by its device type, a minimum and maximum temperature value, and
 * whether ramping is enabled. The type is encoded as an enum varint, the two temperatures as
 * uint32 varints and the flag as a bool varint. CalculateSize and WriteTo use the same field
 * numbers and flags in the same order, so the precomputed size matches the bytes written, and
 * MergeFrom maps each field number back to its property.
 */
namespace Zenvatix.Ccd.SimplProtocol.Messages
{
    using global::System;
    using global::System.Collections.Generic;
    using Zenvatix.Ccd.SimplProtocol.Enums;
    using Zenvatix.ProtobufLight;

    public class LightInfoMessage : MessageBase
    {
        enum Field
        {
            Type = 1,
            TempMin = 2,
            TempMax = 3,
            RampingEnabled = 4
        }

        LightDeviceType type;
        public LightDeviceType Type
        {
            get { return type; }
            set { type = value; }
        }

        bool rampingEnabled;
        public bool RampingEnabled
        {
            get { return rampingEnabled; }
            set { rampingEnabled = value; }
        }

        uint tempMin;
        public uint TempMin
        {
            get { return tempMin; }
            set { tempMin = value; }
        }

        uint tempMax;
        public uint TempMax
        {
            get { return tempMax; }
            set { tempMax = value; }
        }

        public LightInfoMessage() { }

        public override int MessageFieldKey
        {
            get { return 56; }
        }

        public override int CalculateSize()
        {
            var size = 0;

            // enum and uint32 labels
            size += this.EnumSize<LightDeviceType>(1, type, false);
            // Passing true has no effect here: a uint wrapped in uint? is never null, so TempMin
            // and TempMax are counted even when 0.
            size += UInt32Size(2, this.TempMin, true);
            size += UInt32Size(3, this.TempMax, true);

            // bool label
            size += BoolSize(4, this.RampingEnabled, false);

            return size;
        }

        public override void MergeFrom(ProtobufInput input, int length)
        {
            var endPosition = input.MessagePosition + length;
            while (input.MessagePosition < endPosition)
            {
                var field = (Field)(input.ReadTag() >> 3);
                if (field == 0)
                    break;
                switch (field)
                {
                    case Field.Type:
                        // ReadEnum yields an integer that is cast to LightDeviceType without a
                        // range check, so a number with no named member still becomes a
                        // LightDeviceType value.
                        Type = (LightDeviceType)input.ReadEnum();
                        break;
                    case Field.TempMin:
                        TempMin = input.ReadUInt32();
                        break;
                    case Field.TempMax:
                        TempMax = input.ReadUInt32();
                        break;
                    case Field.RampingEnabled:
                        // The flag arrives as the varint that WriteBool in MessageBase writes as 1
                        // or 0.
                        RampingEnabled = input.ReadBool();
                        break;
                    default:
                        input.ConsumeUnknownField();
                        break;
                }
            }
        }

        public override void WriteTo(ProtobufOutput output)
        {
            // The generic overload converts the enum to its integer value with Convert.ToInt32, so
            // the wire carries the numeric LightDeviceType value rather than a name.
            this.WriteEnum<LightDeviceType>(output, 1, this.Type, false);
            this.WriteUInt32(output, 2, this.TempMin, true);
            this.WriteUInt32(output, 3, this.TempMax, true);
            this.WriteBool(output, 4, this.RampingEnabled, false);
        }

    }
}
