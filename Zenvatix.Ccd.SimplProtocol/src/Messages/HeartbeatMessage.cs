/*
 * Encodes an id and a signed hash value as protobuf fields 1 and 2 and reads them back.
 * CalculateSize and WriteTo treat both fields identically, and MergeFrom fills them by field
 * number.
 */
using Zenvatix.ProtobufLight;

namespace Zenvatix.Ccd.SimplProtocol.Messages
{
	public class HeartbeatMessage : MessageBase
	{
		private enum Field
		{
			UniqueId = 1,
			EndpointHash = 2
		}
		
		public uint UniqueId;
		
		/// <summary>
		/// Signed, so it is sized, written and read with the Int32 helpers rather than the UInt32
		/// ones used for UniqueId.
		/// </summary>
		public int EndpointHash;
		
		public HeartbeatMessage()
		{
		}
		
		public override int MessageFieldKey
		{
			get
			{
				return 11;
			}
		}
		
		public override int CalculateSize()
		{
			int num = 0;
			num += MessageBase.UInt32Size(1, this.UniqueId, false);
			return num + MessageBase.Int32Size(2, this.EndpointHash, false);
		}
		
		public override void MergeFrom(ProtobufInput input, int length)
		{
			// Runs until ReadTag gives a field number of zero. Numbers other than 1 and 2 are
			// skipped.
			while (true)
			{
				uint num = input.ReadTag() >> 3;
				if (num == 0u)
				{
					break;
				}
				switch (num)
				{
				case (uint)HeartbeatMessage.Field.UniqueId:
					this.UniqueId = input.ReadUInt32();
					break;
				case (uint)HeartbeatMessage.Field.EndpointHash:
					this.EndpointHash = input.ReadInt32();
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
			base.WriteInt32(output, 2, this.EndpointHash, false);
		}
	}
}
