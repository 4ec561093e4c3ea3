/*
 * Encodes one boolean flag as field 1 and decodes it back, using the same read loop and
 * unknown-field skipping as the other message classes.
 */
namespace Zenvatix.Ccd.SimplProtocol.Messages
{
    using global::System;
    using Zenvatix.ProtobufLight;

    /// <summary>
    /// Tells the client whether a lock's PIN code accepts characters beyond the default set. It is
    /// nested as field 18 of EndpointInfoMessage.
    /// </summary>
    public class LockInfoMessage : MessageBase
    {
        enum Field
        {
            PinCodeSupportsAllCharacters = 1
        }

        bool pinCodeSupportsAllCharacters;
        public bool PinCodeSupportsAllCharacters
        {
            get { return pinCodeSupportsAllCharacters; }
            set { pinCodeSupportsAllCharacters = value; }
        }

        public LockInfoMessage() { }

        public override int MessageFieldKey
        {
            // Unlike classes that return a literal, the key is taken from the MessageId enum, so
            // it follows whatever number that member has.
            get { return (int)MessageId.LockInfoMessage; }
        }

        public override int CalculateSize()
        {
            int size = 0;

            // The flag is passed as a non-null bool?, so it is always counted, even when false:
            // one tag plus a one-byte varint.
            size += BoolSize(1, this.PinCodeSupportsAllCharacters, false);

            return size;
        }

        public override void MergeFrom(ProtobufInput input, int length)
        {
            var endPosition = input.MessagePosition + length;
            while (input.MessagePosition < endPosition)
            {
                // Field numbers other than 1 are skipped by ConsumeUnknownField instead of
                // stopping the read.
                var field = (Field)(input.ReadTag() >> 3);
                if (field == 0)
                    break;
                switch (field)
                {
                    case Field.PinCodeSupportsAllCharacters:
                        this.PinCodeSupportsAllCharacters = input.ReadBool();
                        break;
                    default:
                        input.ConsumeUnknownField();
                        break;
                }
            }
        }

        public override void WriteTo(ProtobufOutput output)
        {
            this.WriteBool(output, 1, this.PinCodeSupportsAllCharacters, false);
        }

    }
}
