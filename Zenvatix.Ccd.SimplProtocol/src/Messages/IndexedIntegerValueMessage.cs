/*
 * Represents one indexed unsigned value for an id, with an integer index and a command index, as
 * protobuf fields 1 to 4. Size, read and write all use the same field numbers, each as UInt32 with
 * the flag false, and ToString prints the four values as one line of text.
 */
using Zenvatix.ProtobufLight;

namespace Zenvatix.Ccd.SimplProtocol.Messages
{
	public class IndexedIntegerValueMessage : MessageBase
	{
		private enum Field
		{
			UniqueId = 1,
			IntegerIndex = 2,
			Value = 3,
			CommandIndex = 4
		}
		
		public uint UniqueId;
		
		public uint IntegerIndex;
		
		/// <summary>
		/// Unsigned and handled with the UInt32 helpers, so this field holds only values from 0 up
		/// to uint.MaxValue.
		/// </summary>
		public uint Value;
		
		public uint CommandIndex;
		
		public IndexedIntegerValueMessage()
		{
		}
		
		public override int MessageFieldKey
		{
			get
			{
				return 38;
			}
		}
		
		public override int CalculateSize()
		{
			int num = 0;
			num += MessageBase.UInt32Size(1, this.UniqueId, false);
			num += MessageBase.UInt32Size(2, this.IntegerIndex, false);
			num += MessageBase.UInt32Size(3, this.Value, false);
			return num + MessageBase.UInt32Size(4, this.CommandIndex, false);
		}
		
		public override void MergeFrom(ProtobufInput input, int length)
		{
			int messagePosition = input.MessagePosition + length;
			while (input.MessagePosition < messagePosition)
			{
				// Drops the wire-type bits. For example, tag 24 gives 24 >> 3 = 3, the Value
				// field.
				uint num = input.ReadTag() >> 3;
				if (num == 0u)
				{
					break;
				}
				switch (num)
				{
				case (uint)IndexedIntegerValueMessage.Field.UniqueId:
					this.UniqueId = input.ReadUInt32();
					break;
				case (uint)IndexedIntegerValueMessage.Field.IntegerIndex:
					this.IntegerIndex = input.ReadUInt32();
					break;
				case (uint)IndexedIntegerValueMessage.Field.Value:
					this.Value = input.ReadUInt32();
					break;
				case (uint)IndexedIntegerValueMessage.Field.CommandIndex:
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
			base.WriteUInt32(output, 2, this.IntegerIndex, false);
			// CommandIndex goes out before Value. Decoding is by field number, so the swapped
			// order doesn't change what MergeFrom assigns.
			base.WriteUInt32(output, 4, this.CommandIndex, false);
			base.WriteUInt32(output, 3, this.Value, false);
		}
		
		public override string ToString()
		{
			return string.Format("IndexedIntegerValue - ID:{0}, Idx:{1}, Value:{2}, Command Idx:{3}", new object[]
			{
				this.UniqueId,
				this.IntegerIndex,
				this.Value,
				this.CommandIndex
			});
		}
	}
}
