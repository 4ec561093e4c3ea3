/*
 * Round-trips protocol messages through MessageWrapper.BuildPacket and back through ReadPacket,
 * which reads a length prefix, copies that many bytes and merges them into a fresh wrapper. Each
 * test checks the decoded fields. The first two also check that the read index lands exactly at
 * the end of the data, so a wrong prefix size or content length would show up. No host is
 * involved, so the class stays outside the host collection.
 */
using System;
using System.Collections.Generic;
using Xunit;
using Zenvatix.Ccd.SimplProtocol.Messages;
using Zenvatix.ProtobufLight;

namespace SimplHome.Tests
{
    public class ProtocolTests
    {
        // Reads one packet the way midaLio.InboundHandler does: the length prefix from the receive
        // buffer at the current index, then MessageWrapper.MergeFrom over a copy of the content.
        private static MessageWrapper ReadPacket(byte[] dataBuf, ref int currentDataIndex)
        {
            int length = new ProtobufInput(dataBuf, currentDataIndex, dataBuf.Length).ReadLength();
            // The index moves past the prefix by its encoded size, then past the content, so a
            // caller reading several packets from one buffer just passes the same index on.
            currentDataIndex += ProtobufUtil.ComputeLengthSize(length);
            var message = new byte[length];
            Array.Copy(dataBuf, currentDataIndex, message, 0, length);
            currentDataIndex += length;
            var wrapper = new MessageWrapper();
            // Because the copy starts at 0, MergeFrom parses from the start of its own buffer,
            // wherever the packet sat in the receive buffer.
            wrapper.MergeFrom(new ProtobufInput(message, 0, message.Length), message.Length);
            return wrapper;
        }

        private static byte[] Concat(params byte[][] parts)
        {
            var all = new List<byte>();
            foreach (var part in parts)
                all.AddRange(part);
            return all.ToArray();
        }

        [Fact]
        public void EndpointCollectionPacketReadsBackWithItsNestedEndpoints()
        {
            // A negative hash, an empty label and a second endpoint with no BasicInfo check that
            // signed values, empty strings and absent nested messages each survive the trip.
            var collection = new EndpointCollectionMessage { Message = "ok", EndpointHash = -5, MajorVer = 4, MinorVer = 6 };
            collection.Endpoints.Add(new EndpointInfoMessage { UniqueId = 7, FriendlyName = "Lamp", EpointType = 3,
                BasicInfo = new BasicInfoMessage { Title = "Hall", ButtonLabels = new List<string> { "On", "" } } });
            collection.Endpoints.Add(new EndpointInfoMessage { UniqueId = 300, FriendlyName = "Blind" });
            byte[] packet = new MessageWrapper { InnerType = MessageId.EndpointCollectionMessage, InnerMessage = collection }.BuildPacket();

            int index = 0;
            var read = ReadPacket(packet, ref index);

            Assert.Equal(packet.Length, index);
            Assert.Equal(MessageId.EndpointCollectionMessage, read.InnerType);
            var got = Assert.IsType<EndpointCollectionMessage>(read.InnerMessage);
            Assert.Equal(new object[] { "ok", -5, 4, 6 }, new object[] { got.Message, got.EndpointHash, got.MajorVer, got.MinorVer });
            Assert.Equal(2, got.Endpoints.Count);
            // The unique ids are written as 7u and 300u because a boxed int never equals a boxed
            // uint, so the object arrays would not match otherwise.
            Assert.Equal(new object[] { 7u, "Lamp", 3 }, new object[] { got.Endpoints[0].UniqueId, got.Endpoints[0].FriendlyName, got.Endpoints[0].EpointType });
            Assert.Equal("Hall", got.Endpoints[0].BasicInfo.Title);
            Assert.Equal(new[] { "On", "" }, got.Endpoints[0].BasicInfo.ButtonLabels);
            Assert.Equal(new object[] { 300u, "Blind" }, new object[] { got.Endpoints[1].UniqueId, got.Endpoints[1].FriendlyName });
            Assert.Null(got.Endpoints[1].BasicInfo);
        }

        [Fact]
        public void StringPacketAfterAnotherInTheSameReadKeepsItsText()
        {
            byte[] heartbeat = new MessageWrapper { InnerType = MessageId.HeartbeatMessage, InnerMessage = new HeartbeatMessage { UniqueId = 1 } }.BuildPacket();
            // The umlauts and ß take two bytes each in UTF-8, and the 300 extra characters push
            // the packet past 127 bytes, so its length prefix needs more than one varint byte.
            // Because this packet is read second, ReadPacket also has to start at a nonzero index.
            var sent = new ComponentStringMessage { UniqueId = 100, LayoutId = "21s5", ComponentId = 3, CommandId = 4, Value = "Grüße über 300 " + new string('x', 300) };
            byte[] data = Concat(heartbeat, new MessageWrapper { InnerType = MessageId.ComponentStringMessage, InnerMessage = sent }.BuildPacket());

            int index = 0;
            Assert.IsType<HeartbeatMessage>(ReadPacket(data, ref index).InnerMessage);
            var read = ReadPacket(data, ref index);

            Assert.Equal(data.Length, index);
            Assert.Equal(MessageId.ComponentStringMessage, read.InnerType);
            var got = Assert.IsType<ComponentStringMessage>(read.InnerMessage);
            Assert.Equal(new object[] { 100u, "21s5", 3u, 4u, sent.Value }, new object[] { got.UniqueId, got.LayoutId, got.ComponentId, got.CommandId, got.Value });
        }

        [Fact]
        public void GenericUpdateComponentValuesReadBackIntoTheirOwnLists()
        {
            var update = new GenericUpdateMessage { UniqueId = 300 };
            update.ComponentIntegerValues.Add(new ComponentIntegerMessage { UniqueId = 300, LayoutId = "301", ComponentIndex = 6, CommandIndex = 8, Value = 2 });
            update.ComponentStringValues.Add(new ComponentStringMessage { UniqueId = 300, LayoutId = "301", ComponentId = 6, CommandId = 11, Value = "B" });
            byte[] packet = new MessageWrapper { InnerType = MessageId.GenericUpdateMessage, InnerMessage = update }.BuildPacket();

            int index = 0;
            var got = Assert.IsType<GenericUpdateMessage>(ReadPacket(packet, ref index).InnerMessage);

            // Assert.Single fails unless each list holds exactly one value, so a value read into
            // the wrong list or into both lists is caught.
            Assert.Equal(2u, Assert.Single(got.ComponentIntegerValues).Value);
            Assert.Equal("B", Assert.Single(got.ComponentStringValues).Value);
        }

        [Fact]
        public void UnknownFieldsOfEveryWireTypeAreSkipped()
        {
            // The unknown fields 9 to 13 cover the varint, length-delimited, fixed64, fixed32 and
            // group wire types and sit before and between the known ones. The reader must skip
            // each one by its wire type to reach UniqueId and ActionIndex intact.
            byte[] inner =
            {
                0x48, 0xAC, 0x02,                               // field 9, varint 300
                0x08, 0x05,                                     // UniqueId = 5
                0x52, 0x02, (byte)'h', (byte)'i',               // field 10, length-delimited
                0x59, 1, 2, 3, 4, 5, 6, 7, 8,                   // field 11, fixed64
                0x65, 1, 2, 3, 4,                               // field 12, fixed32
                0x6B, 0x70, 0x01, 0x6C,                         // field 13, group holding a varint
                0x10, 0x07,                                     // ActionIndex = 7
            };
            byte[] content = Concat(new byte[] { 0x18, 0x09, 0x08, 49, 0x8A, 0x03, (byte)inner.Length }, inner);
            // The one-byte length prefixes are valid varints only while the lengths stay below
            // 128, which these short arrays do.
            byte[] packet = Concat(new[] { (byte)content.Length }, content);

            int index = 0;
            var read = ReadPacket(packet, ref index);

            Assert.Equal(MessageId.ActionTriggerMessage, read.InnerType);
            var got = Assert.IsType<ActionTriggerMessage>(read.InnerMessage);
            Assert.Equal(new[] { 5u, 7u }, new[] { got.UniqueId, got.ActionIndex });
        }
    }
}
