/*
 * Carries a string value addressed by a unique id and an index, with CalculateSize, WriteTo and
 * MergeFrom handling the same three fields. The two numbers are passed to the helpers with the
 * flag false and the string with true. Both sides must keep those flags in step so the computed
 * size matches what is written.
 */
using Zenvatix.ProtobufLight;

namespace Zenvatix.Ccd.SimplProtocol.Messages
{
	/// <summary>
	/// String value for the specified Unique ID.
	/// </summary>
	public class StringValueMessage : MessageBase
	{
		private enum Fields
		{
			UniqueId = 1,
			StringIndex = 2,
			StringValue = 3
		}

		public uint UniqueId;
		public uint StringIndex;
		/// <summary>
		/// Starts empty rather than null, so the size and write calls get a string even when no
		/// value was set or read.
		/// </summary>
		public string StringValue = string.Empty;

		//-----------------------------------------------------------------
		public override int MessageFieldKey
		{
			get { return 21; }
		}

		//-----------------------------------------------------------------
		public override int CalculateSize()
		{
			int size = UInt32Size((int)Fields.UniqueId, UniqueId, false);
            size += UInt32Size((int)Fields.StringIndex, StringIndex, false);
			size += StringSize((int)Fields.StringValue, StringValue, true);
			return size;
		}

		//-----------------------------------------------------------------
		public override void MergeFrom(ProtobufInput input, int length)
		{
			// Reading stops at start plus length or at a zero field number. Fields read more than
			// once keep the last value.
			int pos = input.MessagePosition + length;
			while (input.MessagePosition < pos)
			{
				uint tag = input.ReadTag() >> MessageBase.FIELD_TAG_BIT_SHIFT;
				if (tag == 0)
					break;
				Fields field = (Fields)tag;

				switch(field)
				{
					case Fields.UniqueId:
						UniqueId = input.ReadUInt32();
						break;
                    case Fields.StringIndex:
				        StringIndex = input.ReadUInt32();
				        break;
					case Fields.StringValue:
						StringValue = input.ReadString();
						break;
					default:
						input.ConsumeUnknownField();
						break;
				}
			}
		}

		//-----------------------------------------------------------------
		public override void WriteTo(ProtobufOutput output)
		{
			WriteUInt32(output, (int)Fields.UniqueId, UniqueId, false);
            WriteUInt32(output, (int) Fields.StringIndex, StringIndex, false);
			WriteString(output, (int)Fields.StringValue, StringValue, true);
		}

		/// <summary>
		/// Output a nice string
		/// </summary>
		public override string ToString()
		{
			// For example, UniqueId 5, StringIndex 2 and value On give "StringValue - ID:5, Idx:2,
			// Value:On".
			return string.Format("StringValue - ID:{0}, Idx:{1}, Value:{2}", UniqueId, StringIndex, StringValue);
		}
	}
}
