/*
 * Wraps a repeated list of nested endpoint messages together with a text message, a hash and a
 * major/minor version pair. WriteTo emits the endpoints first and then fields 2 to 5.
 * CalculateSize counts the same entries with matching field numbers and flags. MergeFrom differs
 * from the sibling message classes: it does not bound the read by its length argument and stops
 * only when a tag's field number is zero.
 */
using System.Collections.Generic;
using Zenvatix.ProtobufLight;

namespace Zenvatix.Ccd.SimplProtocol.Messages
{
    public partial class EndpointCollectionMessage: MessageBase
    {
        /// <summary>
        /// Field numbers. EndpointHash is 3, while MajorVer and MinorVer are 4 and 5, matching the
        /// literals in CalculateSize.
        /// </summary>
        enum fieldKeys { Endpoints = 1, Message = 2, EndpointHash = 3, MajorVer = 4, MinorVer = 5 }

        public override int MessageFieldKey { get {return 12;} }

        private List<EndpointInfoMessage> m_Endpoints;
        public List<EndpointInfoMessage> Endpoints
        {
            get { return m_Endpoints; }
            set { m_Endpoints = value; }
        }
        private string m_Message;
        public string Message
        {
            get { return m_Message; }
            set { m_Message = value; }
        }
        /// <summary>
        /// Plain public fields rather than properties, but encoded like the other members, as
        /// fields 4 and 5.
        /// </summary>
        public int MajorVer;
        public int MinorVer;
        private int m_EndpointHash;
        public int EndpointHash
        {
            get { return m_EndpointHash; }
            set { m_EndpointHash = value; }
        }

        /// <summary>
        /// Only Endpoints is initialized. Message starts as null, so code that reads it before a
        /// merge or an assignment sees null.
        /// </summary>
        public EndpointCollectionMessage()
        {
            Endpoints = new List<EndpointInfoMessage>();
        }

        /// <summary>
        /// Calculate the encoded size.
        /// </summary>
        /// <returns>The size in number of bytes.</returns>
        public override int CalculateSize()
        {
            int size = 0;
            foreach (var __item in Endpoints)
            {
                size += MessageSize(1, __item, true);
            }
            size += StringSize(2, Message, true);
            size += Int32Size(3, EndpointHash, false);
            size += Int32Size(4, MajorVer, false);
            size += Int32Size(5, MinorVer, false);
            return size;
        }

        /// <summary>
        /// Merge from input.
        /// </summary>
        public override void MergeFrom(ProtobufInput input, int length)
        {
            // The length parameter is not used. The loop runs until ReadTag yields a tag whose
            // field number is 0, so where decoding stops depends on what ReadTag returns once this
            // message's bytes are used up.
            while (true)
            {
                uint fieldKey = input.ReadTag() >> 3;
                if (fieldKey == 0)
                    break;
                switch (fieldKey)
                {
                    default:
                        input.ConsumeUnknownField();
                        break;
                    // A new endpoint is created for each field-1 entry and appended in arrival
                    // order. For example, tag 10 >> 3 gives 1.
                    case (uint)fieldKeys.Endpoints:
                        var __tVal = new EndpointInfoMessage();
                        input.ReadMessage(__tVal);
                        Endpoints.Add(__tVal);
                        break;
                    case (uint)fieldKeys.Message:
                        Message = input.ReadString();
                        break;
                    // For example, tag 24 >> 3 gives 3, EndpointHash, which is read as a signed
                    // 32-bit value.
                    case (uint)fieldKeys.EndpointHash:
                        EndpointHash = input.ReadInt32();
                        break;
                    case (uint)fieldKeys.MajorVer:
                        MajorVer = input.ReadInt32();
                        break;
                    case (uint)fieldKeys.MinorVer:
                        MinorVer = input.ReadInt32();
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
            // Endpoints are written before the scalar fields. MergeFrom does not need that order.
            foreach (var item in Endpoints)
            {
                WriteMessage(output, (int)fieldKeys.Endpoints, item, true);
            }
            WriteString(output, (int)fieldKeys.Message, Message, true);
            WriteInt32(output, (int)fieldKeys.EndpointHash, EndpointHash, false);
            WriteInt32(output, (int)fieldKeys.MajorVer, MajorVer, false);
            WriteInt32(output, (int)fieldKeys.MinorVer, MinorVer, false);
        }
    }
}
