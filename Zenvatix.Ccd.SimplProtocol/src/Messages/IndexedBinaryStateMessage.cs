/*
 * Represents one indexed on/off value for an id, together with an index and a command index,
 * encoded as protobuf fields 1 to 4. CalculateSize, MergeFrom and WriteTo share those numbers, and
 * ToString formats all four values into one line of text.
 */
using Zenvatix.ProtobufLight;

namespace Zenvatix.Ccd.SimplProtocol.Messages
{
	public class IndexedBinaryStateMessage : MessageBase
	{
		private enum Field
		{
			UniqueId = 1,
			BinaryIndex = 2,
			State = 3,
			CommandIndex = 4
		}
		
		public uint UniqueId;
		
		public uint BinaryIndex;
		
		public bool State;
		
		public uint CommandIndex;
		
		public IndexedBinaryStateMessage()
		{
		}
		
		public override int MessageFieldKey
		{
			get
			{
				return 39;
			}
		}
		
		public override int CalculateSize()
		{
			int num = 0;
			num += MessageBase.UInt32Size(1, this.UniqueId, false);
			num += MessageBase.UInt32Size(2, this.BinaryIndex, false);
			// Unlike the bools in EndpointQueryMessage, this one passes false, matching the flag
			// WriteTo uses for field 3.
			num += MessageBase.BoolSize(3, this.State, false);
			return num + MessageBase.UInt32Size(4, this.CommandIndex, false);
		}
		
		public override void MergeFrom(ProtobufInput input, int length)
		{
			// Stops at the start position plus length. For example, 40 + 8 = 48, so bytes from 48
			// onward are not read here.
			int messagePosition = input.MessagePosition + length;
			while (input.MessagePosition < messagePosition)
			{
				uint num = input.ReadTag() >> 3;
				if (num == 0u)
				{
					break;
				}
				switch (num)
				{
				case (uint)IndexedBinaryStateMessage.Field.UniqueId:
					this.UniqueId = input.ReadUInt32();
					break;
				case (uint)IndexedBinaryStateMessage.Field.BinaryIndex:
					this.BinaryIndex = input.ReadUInt32();
					break;
				case (uint)IndexedBinaryStateMessage.Field.State:
					this.State = input.ReadBool();
					break;
				case (uint)IndexedBinaryStateMessage.Field.CommandIndex:
					this.CommandIndex = input.ReadUInt32();
					break;
				default:
					input.ConsumeUnknownField();
					break;
				}
			}
		}
		
		public override void WriteTo(ProtobufOutput output)
		{
			base.WriteUInt32(output, 1, this.UniqueId, false);
			base.WriteUInt32(output, 2, this.BinaryIndex, false);
			// Field 4 is written before field 3. MergeFrom matches on field number rather than
			// position, so each value still lands in the right member, and the sum in
			// CalculateSize is unaffected by the order.
			base.WriteUInt32(output, 4, this.CommandIndex, false);
			base.WriteBool(output, 3, this.State, false);
		}
		
		public override string ToString()
		{
			return string.Format("IndexedBinaryState - ID:{0}, Idx:{1}, State:{2}, Command Idx:{3}", new object[]
			{
				this.UniqueId,
				this.BinaryIndex,
				this.State,
				this.CommandIndex
			});
		}
	}
}
