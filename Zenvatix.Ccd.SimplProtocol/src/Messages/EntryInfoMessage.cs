/*
 * Wraps one unsigned entry type as protobuf field 1, exposed through a property over a private
 * backing field. MergeFrom reads it back from a region of the input bounded by the given length.
 */
using Zenvatix.ProtobufLight;

namespace Zenvatix.Ccd.SimplProtocol.Messages
{
	public class EntryInfoMessage : MessageBase
	{
		private uint _EntryType;
		
		public EntryInfoMessage()
		{
		}
		
		public uint EntryType
		{
			get
			{
				return this._EntryType;
			}
			set
			{
				this._EntryType = value;
			}
		}
		
		public override int MessageFieldKey
		{
			get
			{
				// Unlike the other messages here, the key comes from the MessageId enum instead of
				// an integer literal.
				return (int)MessageId.EntryInfoMessage;
			}
		}
		
		public override int CalculateSize()
		{
			int num = 0;
			return num + MessageBase.UInt32Size(1, this.EntryType, false);
		}
		
		public override void MergeFrom(ProtobufInput input, int length)
		{
			// End of this message's bytes. For example, position 8 plus length 2 makes reading
			// stop at 10.
			int messagePosition = input.MessagePosition + length;
			while (input.MessagePosition < messagePosition)
			{
				uint num = input.ReadTag() >> 3;
				if (num == 0u)
				{
					break;
				}
				if (num == 1u)
				{
					this.EntryType = input.ReadUInt32();
				}
				else
				{
					input.ConsumeUnknownField();
				}
			}
		}
		
		public override void WriteTo(ProtobufOutput output)
		{
			base.WriteUInt32(output, 1, this.EntryType, false);
		}
	}
}
