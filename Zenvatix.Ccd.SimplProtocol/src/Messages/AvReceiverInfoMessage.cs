/*
 * Carries a repeated list of integer feature codes. WriteTo emits one field-1 entry per element,
 * and MergeFrom appends each field-1 value in the order it arrives. The constructor starts with an
 * empty list, which produces no bytes, and CalculateSize then returns 0.
 */
using System.Collections.Generic;
using Zenvatix.ProtobufLight;

namespace Zenvatix.Ccd.SimplProtocol.Messages
{
    public partial class AvReceiverInfoMessage: MessageBase
    {
        enum fieldKeys { SupportedFeatures = 1 }

        public override int MessageFieldKey { get {return 59;} }

        private List<int> m_SupportedFeatures;
        public List<int> SupportedFeatures
        {
            get { return m_SupportedFeatures; }
            set { m_SupportedFeatures = value; }
        }

        public AvReceiverInfoMessage()
        {
            SupportedFeatures = new List<int>();
        }

        /// <summary>
        /// Calculate the encoded size.
        /// </summary>
        /// <returns>The size in number of bytes.</returns>
        public override int CalculateSize()
        {
            int size = 0;
            // Each element costs its own tag plus its value. Duplicate codes are kept and counted
            // separately.
            foreach (var __item in SupportedFeatures)
            {
                size += Int32Size(1, __item, true);
            }
            return size;
        }

        /// <summary>
        /// Merge from input.
        /// </summary>
        public override void MergeFrom(ProtobufInput input, int length)
        {
            int end = input.MessagePosition + length;
            while (input.MessagePosition < end)
            {
                // For example, tag 8 >> 3 gives field 1, SupportedFeatures.
                uint fieldKey = input.ReadTag() >> 3;
                if (fieldKey == 0)
                    break;
                switch (fieldKey)
                {
                    default:
                        input.ConsumeUnknownField();
                        break;
                    case (uint)fieldKeys.SupportedFeatures:
                        // Appends rather than replaces, so a second MergeFrom into the same
                        // instance accumulates features. Unknown field numbers are skipped by the
                        // default branch.
                        SupportedFeatures.Add(input.ReadInt32());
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
            foreach (var item in SupportedFeatures)
            {
                WriteInt32(output, (int)fieldKeys.SupportedFeatures, item, true);
            }
        }
    }
}
