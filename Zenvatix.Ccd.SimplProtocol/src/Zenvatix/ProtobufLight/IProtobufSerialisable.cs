namespace Zenvatix.ProtobufLight
{
    /// <summary>
    /// A message must report the same size from CalculateSize that WriteTo writes, and MergeFrom
    /// must read exactly the given length so following data stays aligned.
    /// </summary>
    public interface IProtobufSerialisable
    {
        /// <summary>
        /// Returns the Field Key Integer Value of the base message class.
        /// </summary>
        int MessageFieldKey { get; }

        /// <summary>
        /// Calculate the byte size of this message instance, when it is serialised.
        /// </summary>
        int CalculateSize();

        /// <summary>
        /// Write the current instance of the message into a Protobuf memory stream.
        /// </summary>
        /// <param name="output">The memory stream instance, which this message is written into.</param>
        void WriteTo(ProtobufOutput output);

        /// <summary>
        /// Populate the current message instance from a pb memory stream.
        /// Most messages do not set a length header, and wrapper messages 
        /// must manually parse out the message length header before calling this method.
        /// </summary>
        /// <param name="input">The memory stream to read the message from.</param>
        /// <param name="length">The number of bytes to parse from the <paramref name="input"/></param>
        void MergeFrom(ProtobufInput input, int length);
    }
}
