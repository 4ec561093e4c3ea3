/*
 * Carries a single endpoint id and encodes it as protobuf field 1. CalculateSize and WriteTo treat
 * that field the same way, and MergeFrom fills it from the input.
 */
using Zenvatix.ProtobufLight;

namespace Zenvatix.Ccd.SimplProtocol.Messages
{
	public class EndpointInfoQueryMessage : MessageBase
	{
		public uint UniqueId;
		
		public EndpointInfoQueryMessage()
		{
		}
		
		public override int MessageFieldKey
		{
			get
			{
				return 19;
			}
		}
		
		public override int CalculateSize()
		{
			int num = 0;
			return num + MessageBase.UInt32Size(1, this.UniqueId, false);
		}
		
		public override void MergeFrom(ProtobufInput input, int length)
		{
			// The loop ends only when ReadTag yields a field number of zero. Any other number
			// besides 1 is skipped by ConsumeUnknownField.
			while (true)
			{
				uint num = input.ReadTag() >> 3;
				if (num == 0u)
				{
					break;
				}
				if (num == 1u)
				{
					this.UniqueId = input.ReadUInt32();
				}
				else
				{
					input.ConsumeUnknownField();
				}
			}
		}
		
		public override void WriteTo(ProtobufOutput output)
		{
			base.WriteUInt32(output, 1, this.UniqueId, false);
		}
	}
}
