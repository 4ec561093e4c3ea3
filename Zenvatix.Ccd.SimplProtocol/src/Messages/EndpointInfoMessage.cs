/*
 * Holds one endpoint's description (a numeric id, a name, an integer type code and sixteen
 * optional nested info messages) and converts it to and from the protobuf wire format through the
 * MessageBase helpers. CalculateSize and WriteTo walk the fields in the same order, with the same
 * field numbers and flags, so the size one reports lines up with what the other emits. MergeFrom
 * instead switches on each incoming field number, so the input may arrive in any order. The nested
 * messages stay null unless a caller assigns them or MergeFrom reads them from input.
 */
using Zenvatix.ProtobufLight;

namespace Zenvatix.Ccd.SimplProtocol.Messages
{
	public class EndpointInfoMessage : MessageBase
	{
		/// <summary>
		/// Wire field numbers for this message. MergeFrom switches on these, while CalculateSize
		/// and WriteTo repeat the same numbers as literals, so renumbering a field means changing
		/// all three methods.
		/// </summary>
		private enum Field
		{
			UniqueId = 1,
			FriendlyName = 2,
			EpointType = 3,
			BasicInfo = 4,
			KeypadInfo = 5,
			TstatInfo = 6,
			AvReceiverInfo = 7,
			DisplayInfo = 8,
			SecurityInfo = 9,
			AvDistInfo = 10,
			OshInfo = 11,
			ScriptedInfo = 12,
			ModularInfo = 13,
			SourceInfo = 14,
			LightInfo = 15,
			SceneManagerInfo = 16,
			EntryInfo = 17,
			LockInfo = 18,
			NvxMultiViewLayoutInfo = 19
		}
		
		public uint UniqueId;
		
		public string FriendlyName = string.Empty;
		
		/// <summary>
		/// Sized and written with the enum helpers and read with ReadEnum, but stored as a plain
		/// int, so no range check is applied to the value.
		/// </summary>
		public int EpointType;
		
		/// <summary>
		/// This and each nested info field below stays null until a caller assigns it or MergeFrom
		/// meets its field number.
		/// </summary>
		public BasicInfoMessage BasicInfo;
		
		public KeypadInfoMessage KeypadInfo;
		
		public TstatInfoMessage TstatInfo;
		
		public AvReceiverInfoMessage AvReceiverInfo;
		
		public DisplayInfoMessage DisplayInfo;
		
		public SecurityInfoMessage SecurityInfo;
		
		public AvDistInfoMessage AvDistInfo;
		
		public OshInfoMessage OshInfo;
		
		public ScriptedInfoMessage ScriptedInfo;
		
		public ModularInfoMessage ModularInfo;
		
		public SourceInfoMessage SourceInfo;
		
		public LightInfoMessage LightInfo;
		
		public SceneManagerInfoMessage SceneManagerInfo;
		
		public EntryInfoMessage EntryInfo;
		
		public LockInfoMessage LockInfo;
		
		public NvxMultiViewLayoutInfoMessage NvxMultiViewLayoutInfo;
		
		public EndpointInfoMessage()
		{
		}
		
		public override int MessageFieldKey
		{
			get
			{
				return 13;
			}
		}
		
		/// <summary>
		/// Sums the encoded size of every field. Field 14 sits between 8 and 9 here and in WriteTo;
		/// because the result is a plain sum, that placement doesn't change the total.
		/// </summary>
		public override int CalculateSize()
		{
			int num = 0;
			num += MessageBase.UInt32Size(1, this.UniqueId, false);
			num += MessageBase.StringSize(2, this.FriendlyName, false);
			num += base.EnumSize(3, this.EpointType, false);
			// Nested messages pass true as the last argument, while the three scalar fields above
			// pass false. WriteTo passes the same flag for each field, which keeps both methods in
			// step.
			num += MessageBase.MessageSize(4, this.BasicInfo, true);
			num += MessageBase.MessageSize(5, this.KeypadInfo, true);
			num += MessageBase.MessageSize(6, this.TstatInfo, true);
			num += MessageBase.MessageSize(7, this.AvReceiverInfo, true);
			num += MessageBase.MessageSize(8, this.DisplayInfo, true);
			num += MessageBase.MessageSize(14, this.SourceInfo, true);
			num += MessageBase.MessageSize(9, this.SecurityInfo, true);
			num += MessageBase.MessageSize(10, this.AvDistInfo, true);
			num += MessageBase.MessageSize(11, this.OshInfo, true);
			num += MessageBase.MessageSize(12, this.ScriptedInfo, true);
			num += MessageBase.MessageSize(13, this.ModularInfo, true);
			num += MessageBase.MessageSize(15, this.LightInfo, true);
			num += MessageBase.MessageSize(16, this.SceneManagerInfo, true);
			num += MessageBase.MessageSize(17, this.EntryInfo, true);
			num += MessageBase.MessageSize(18, this.LockInfo, true);
			return num + MessageBase.MessageSize(19, this.NvxMultiViewLayoutInfo, true);
		}
		
		/// <summary>
		/// Reads only up to the start position plus length. For example, starting at 20 with length
		/// 15, the loop stops once the position reaches 35.
		/// </summary>
		public override void MergeFrom(ProtobufInput input, int length)
		{
			int messagePosition = input.MessagePosition + length;
			while (input.MessagePosition < messagePosition)
			{
				// A protobuf tag carries the field number above three wire-type bits, so shifting
				// right by 3 leaves the number. For example, tag 34 gives 34 >> 3 = 4, the
				// BasicInfo field.
				uint num = input.ReadTag() >> 3;
				// Protobuf assigns no field number zero, so a zero here ends the loop even if
				// bytes remain inside the length.
				if (num == 0u)
				{
					break;
				}
				switch (num)
				{
				case (uint)EndpointInfoMessage.Field.UniqueId:
					this.UniqueId = input.ReadUInt32();
					break;
				case (uint)EndpointInfoMessage.Field.FriendlyName:
					this.FriendlyName = input.ReadString();
					break;
				case (uint)EndpointInfoMessage.Field.EpointType:
					this.EpointType = input.ReadEnum();
					break;
				case (uint)EndpointInfoMessage.Field.BasicInfo:
				{
					// Each occurrence builds a fresh object, so if a nested field appears twice,
					// only the second one's contents remain.
					this.BasicInfo = new BasicInfoMessage();
					input.ReadMessage(this.BasicInfo);
					break;
				}
				case (uint)EndpointInfoMessage.Field.KeypadInfo:
				{
					this.KeypadInfo = new KeypadInfoMessage();
					input.ReadMessage(this.KeypadInfo);
					break;
				}
				case (uint)EndpointInfoMessage.Field.TstatInfo:
				{
					this.TstatInfo = new TstatInfoMessage();
					input.ReadMessage(this.TstatInfo);
					break;
				}
				case (uint)EndpointInfoMessage.Field.AvReceiverInfo:
				{
					this.AvReceiverInfo = new AvReceiverInfoMessage();
					input.ReadMessage(this.AvReceiverInfo);
					break;
				}
				case (uint)EndpointInfoMessage.Field.DisplayInfo:
				{
					this.DisplayInfo = new DisplayInfoMessage();
					input.ReadMessage(this.DisplayInfo);
					break;
				}
				case (uint)EndpointInfoMessage.Field.SourceInfo:
				{
					this.SourceInfo = new SourceInfoMessage();
					input.ReadMessage(this.SourceInfo);
					break;
				}
				case (uint)EndpointInfoMessage.Field.SecurityInfo:
				{
					this.SecurityInfo = new SecurityInfoMessage();
					input.ReadMessage(this.SecurityInfo);
					break;
				}
				case (uint)EndpointInfoMessage.Field.AvDistInfo:
				{
					this.AvDistInfo = new AvDistInfoMessage();
					input.ReadMessage(this.AvDistInfo);
					break;
				}
				case (uint)EndpointInfoMessage.Field.OshInfo:
				{
					this.OshInfo = new OshInfoMessage();
					input.ReadMessage(this.OshInfo);
					break;
				}
				case (uint)EndpointInfoMessage.Field.ScriptedInfo:
				{
					this.ScriptedInfo = new ScriptedInfoMessage();
					input.ReadMessage(this.ScriptedInfo);
					break;
				}
				case (uint)EndpointInfoMessage.Field.ModularInfo:
				{
					this.ModularInfo = new ModularInfoMessage();
					input.ReadMessage(this.ModularInfo);
					break;
				}
				case (uint)EndpointInfoMessage.Field.LightInfo:
				{
					this.LightInfo = new LightInfoMessage();
					input.ReadMessage(this.LightInfo);
					break;
				}
				case (uint)EndpointInfoMessage.Field.SceneManagerInfo:
				{
					this.SceneManagerInfo = new SceneManagerInfoMessage();
					input.ReadMessage(this.SceneManagerInfo);
					break;
				}
				case (uint)EndpointInfoMessage.Field.EntryInfo:
				{
					this.EntryInfo = new EntryInfoMessage();
					input.ReadMessage(this.EntryInfo);
					break;
				}
				case (uint)EndpointInfoMessage.Field.LockInfo:
				{
					this.LockInfo = new LockInfoMessage();
					input.ReadMessage(this.LockInfo);
					break;
				}
				case (uint)EndpointInfoMessage.Field.NvxMultiViewLayoutInfo:
				{
					this.NvxMultiViewLayoutInfo = new NvxMultiViewLayoutInfoMessage();
					input.ReadMessage(this.NvxMultiViewLayoutInfo);
					break;
				}
				// Field numbers outside 1 to 19 go to ConsumeUnknownField and are not stored on
				// this object.
				default:
					input.ConsumeUnknownField();
					break;
				}
			}
		}
		
		/// <summary>
		/// Emits the fields in the same order and with the same flags as CalculateSize. Null nested
		/// messages are handed to WriteMessage as they are, so their handling rests with
		/// MessageBase.
		/// </summary>
		public override void WriteTo(ProtobufOutput output)
		{
			base.WriteUInt32(output, 1, this.UniqueId, false);
			base.WriteString(output, 2, this.FriendlyName, false);
			base.WriteEnum(output, 3, this.EpointType, false);
			base.WriteMessage(output, 4, this.BasicInfo, true);
			base.WriteMessage(output, 5, this.KeypadInfo, true);
			base.WriteMessage(output, 6, this.TstatInfo, true);
			base.WriteMessage(output, 7, this.AvReceiverInfo, true);
			base.WriteMessage(output, 8, this.DisplayInfo, true);
			base.WriteMessage(output, 14, this.SourceInfo, true);
			base.WriteMessage(output, 9, this.SecurityInfo, true);
			base.WriteMessage(output, 10, this.AvDistInfo, true);
			base.WriteMessage(output, 11, this.OshInfo, true);
			base.WriteMessage(output, 12, this.ScriptedInfo, true);
			base.WriteMessage(output, 13, this.ModularInfo, true);
			base.WriteMessage(output, 15, this.LightInfo, true);
			base.WriteMessage(output, 16, this.SceneManagerInfo, true);
			base.WriteMessage(output, 17, this.EntryInfo, true);
			base.WriteMessage(output, 18, this.LockInfo, true);
			base.WriteMessage(output, 19, this.NvxMultiViewLayoutInfo, true);
		}
	}
}
