/*
 * Encodes an endpoint query as six protobuf fields (ids, two flags and a major/minor version pair)
 * and reads it back. CalculateSize and WriteTo list the fields in the same order with matching
 * flags, and MergeFrom dispatches on the field number, so input order doesn't matter. A repeated
 * field simply overwrites the earlier value.
 */
using Zenvatix.ProtobufLight;

namespace Zenvatix.Ccd.SimplProtocol.Messages
{
	public class EndpointQueryMessage : MessageBase
	{
		private enum Field
		{
			UniqueId = 1,
			InstanceId = 2,
			MduFlag = 3,
			VerMajor = 4,
			VerMinor = 5,
			EntityFlag = 6
		}
		
		public uint UniqueId;
		
		public uint InstanceId;
		
		public bool MduFlag;
		
		public uint VerMajor;
		
		public uint VerMinor;
		
		public bool EntityFlag;
		
		public EndpointQueryMessage()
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
			num += MessageBase.UInt32Size(2, this.InstanceId, false);
			// The two bool fields pass true as the last argument and the four uint fields pass
			// false. WriteTo repeats this pattern for each field.
			num += MessageBase.BoolSize(3, this.MduFlag, true);
			num += MessageBase.UInt32Size(4, this.VerMajor, false);
			num += MessageBase.UInt32Size(5, this.VerMinor, false);
			return num + MessageBase.BoolSize(6, this.EntityFlag, true);
		}
		
		public override void MergeFrom(ProtobufInput input, int length)
		{
			// This loop has no end position. It continues until a tag with field number zero
			// arrives, and numbers such as 7 or above are skipped via ConsumeUnknownField.
			while (true)
			{
				uint num = input.ReadTag() >> 3;
				if (num == 0u)
				{
					break;
				}
				switch (num)
				{
				case (uint)EndpointQueryMessage.Field.UniqueId:
					this.UniqueId = input.ReadUInt32();
					break;
				case (uint)EndpointQueryMessage.Field.InstanceId:
					this.InstanceId = input.ReadUInt32();
					break;
				case (uint)EndpointQueryMessage.Field.MduFlag:
					this.MduFlag = input.ReadBool();
					break;
				case (uint)EndpointQueryMessage.Field.VerMajor:
					this.VerMajor = input.ReadUInt32();
					break;
				case (uint)EndpointQueryMessage.Field.VerMinor:
					this.VerMinor = input.ReadUInt32();
					break;
				case (uint)EndpointQueryMessage.Field.EntityFlag:
					this.EntityFlag = input.ReadBool();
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
			base.WriteUInt32(output, 2, this.InstanceId, false);
			base.WriteBool(output, 3, this.MduFlag, true);
			base.WriteUInt32(output, 4, this.VerMajor, false);
			base.WriteUInt32(output, 5, this.VerMinor, false);
			base.WriteBool(output, 6, this.EntityFlag, true);
		}
	}
}
