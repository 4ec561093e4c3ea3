using Zenvatix.ProtobufLight;

namespace Zenvatix.Ccd.SimplProtocol.Messages
{
    public partial class AvDistInfoMessage: MessageBase
    {
        /// <summary>
        /// Key that identifies this message type. The message carries no fields, so its presence
        /// alone is the signal.
        /// </summary>
        public override int MessageFieldKey { get {return 25;} }

        /// <summary>
        /// Calculate the encoded size.
        /// </summary>
        /// <returns>The size in number of bytes.</returns>
        public override int CalculateSize()
        {
            // There are no fields, so the encoded body is always zero bytes.
            int size = 0;
            return size;
        }

        /// <summary>
        /// Merge from input.
        /// </summary>
        public override void MergeFrom(ProtobufInput input, int length)
        {
            // Any bytes inside the length are treated as unknown fields and skipped, which keeps
            // the reader aligned with the stream.
            int end = input.MessagePosition + length;
            while (input.MessagePosition < end)
            {
                uint fieldKey = input.ReadTag() >> 3;
                if (fieldKey == 0)
                    break;
                switch (fieldKey)
                {
                    default:
                        input.ConsumeUnknownField();
                        break;
                }
            }
        }

        /// <summary>
        /// Write the object fields to the specified output..
        /// </summary>
        /// <param name="output">The output object</param>
        public override void WriteTo(ProtobufOutput output)
        {
        }
    }
}
