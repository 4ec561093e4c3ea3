/*
 * Holds an ordered list of unsigned window source values and encodes it as repeated protobuf field
 * 1. One list element corresponds to one field record in both directions. The constructor creates
 * the list so that all three methods can iterate over it or append to it.
 */
using System.Collections.Generic;
using Zenvatix.ProtobufLight;

namespace Zenvatix.Ccd.SimplProtocol.Messages
{
    public class NvxMultiViewLayoutInfoMessage : MessageBase
    {
        /// <summary>
        /// Public, and used in the attribute as well as the size, write and read code, so field 1
        /// is named in one place.
        /// </summary>
        public enum Fields
        {
            WindowSources = 1
        }

        public NvxMultiViewLayoutInfoMessage()
            : base()
        {
            // Needed because CalculateSize and WriteTo iterate over the list and MergeFrom appends
            // to it.
            WindowSources = new List<uint>();
        }

        /// <summary>
        /// Window sources(1) 
        /// </summary>
        [ProtobufField((int)Fields.WindowSources, ProtobufDataTypes.UInt32)]
        public List<uint> WindowSources { get; set; }

        public override int MessageFieldKey
        {
            get { return (int)MessageId.NvxMultiViewLayoutInfoMessage; }
        }


        public override int CalculateSize()
        {
            var size = 0;

            // An empty list gives size 0 and WriteTo writes nothing, so an empty message has no
            // body bytes.
            foreach (var item in WindowSources)
            {
                // Each element is sized as its own unpacked entry, matching the per-element
                // WriteUInt32 calls.
                size += UInt32Size((int)Fields.WindowSources, item, false);
            }

            return size;
        }

        

        public override void MergeFrom(ProtobufInput input, int length)
        {
            var endPosition = input.MessagePosition + length;

            Fields tag;
            while (input.MessagePosition < endPosition)
            {
                var uintTag = input.ReadTag();

                tag = (Fields)(uintTag >> 3);
                if (tag == 0) break;     // If there's nothing here we're done

                switch (tag)
                {
                    case Fields.WindowSources:
                        // Appends in read order, so repeated reads into one instance accumulate
                        // entries.
                        WindowSources.Add(input.ReadUInt32());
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
            foreach (var item in WindowSources)
            {
                // Each value is written as a separate field 1 record, in list order.
                WriteUInt32(output, (int)Fields.WindowSources, item, usePacked: false);
            }
        }
    }
}
