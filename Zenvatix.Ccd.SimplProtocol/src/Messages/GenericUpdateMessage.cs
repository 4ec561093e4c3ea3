/*
 * Bundles state changes for one id: a UniqueId scalar plus twelve lists of small value messages in
 * plain, indexed, named and component forms of binary, integer and string values. Each list is
 * sent as a repeated protobuf field, numbered 2 to 13. The constructor starts every list empty,
 * and MergeFrom appends one decoded element per occurrence of a field. CalculateSize and WriteTo
 * walk the lists in the same field order, producing one tagged entry per element.
 */
using System.Collections.Generic;
using Zenvatix.ProtobufLight;

namespace Zenvatix.Ccd.SimplProtocol.Messages
{
	public class GenericUpdateMessage : MessageBase
	{
		/// <summary>
		/// Numbers used by the switch in MergeFrom. CalculateSize and WriteTo repeat them as
		/// literals, so renumbering a field means changing all three methods.
		/// </summary>
		private enum Field
		{
			UniqueId = 1,
			BinaryStates = 2,
			IntegerValues = 3,
			StringValues = 4,
			IndexedBinaryStates = 5,
			IndexedIntegerValues = 6,
			IndexedStringValues = 7,
			NamedBinaryStates = 8,
			NamedIntegerValues = 9,
			NamedStringValues = 10,
			ComponentBinaryStates = 11,
			ComponentIntegerValues = 12,
			ComponentStringValues = 13
		}
		
		public uint UniqueId;
		
		/// <summary>
		/// Backing lists for the repeated fields. The public getters hand out these same list
		/// objects, so elements a caller adds land directly in this message.
		/// </summary>
		private List<BinaryStateMessage> _BinaryStates;
		
		private List<IntegerValueMessage> _IntegerValues;
		
		private List<StringValueMessage> _StringValues;
		
		private List<IndexedBinaryStateMessage> _IndexedBinaryStates;
		
		private List<IndexedIntegerValueMessage> _IndexedIntegerValues;
		
		private List<IndexedStringValueMessage> _IndexedStringValues;
		
		private List<NamedBinaryStateMessage> _NamedBinaryStates;
		
		private List<NamedIntegerValueMessage> _NamedIntegerValues;
		
		private List<NamedStringValueMessage> _NamedStringValues;
		
		private List<ComponentBinaryMessage> _ComponentBinaryStates;
		
		private List<ComponentIntegerMessage> _ComponentIntegerValues;
		
		private List<ComponentStringMessage> _ComponentStringValues;
		
		/// <summary>
		/// Filling every list here lets MergeFrom call Add without null checks, and lets the size
		/// and write loops iterate a new message without throwing.
		/// </summary>
		public GenericUpdateMessage()
		{
			this.BinaryStates = new List<BinaryStateMessage>();
			this.IntegerValues = new List<IntegerValueMessage>();
			this.StringValues = new List<StringValueMessage>();
			this.IndexedBinaryStates = new List<IndexedBinaryStateMessage>();
			this.IndexedIntegerValues = new List<IndexedIntegerValueMessage>();
			this.IndexedStringValues = new List<IndexedStringValueMessage>();
			this.NamedBinaryStates = new List<NamedBinaryStateMessage>();
			this.NamedIntegerValues = new List<NamedIntegerValueMessage>();
			this.NamedStringValues = new List<NamedStringValueMessage>();
			this.ComponentBinaryStates = new List<ComponentBinaryMessage>();
			this.ComponentIntegerValues = new List<ComponentIntegerMessage>();
			this.ComponentStringValues = new List<ComponentStringMessage>();
		}
		
		/// <summary>
		/// Each list setter accepts any reference, including null. A null list makes the foreach in
		/// CalculateSize or WriteTo throw NullReferenceException, and makes the matching Add in
		/// MergeFrom throw as well.
		/// </summary>
		public List<BinaryStateMessage> BinaryStates
		{
			get
			{
				return this._BinaryStates;
			}
			set
			{
				this._BinaryStates = value;
			}
		}
		
		public List<IntegerValueMessage> IntegerValues
		{
			get
			{
				return this._IntegerValues;
			}
			set
			{
				this._IntegerValues = value;
			}
		}
		
		public List<StringValueMessage> StringValues
		{
			get
			{
				return this._StringValues;
			}
			set
			{
				this._StringValues = value;
			}
		}
		
		public List<IndexedBinaryStateMessage> IndexedBinaryStates
		{
			get
			{
				return this._IndexedBinaryStates;
			}
			set
			{
				this._IndexedBinaryStates = value;
			}
		}
		
		public List<IndexedIntegerValueMessage> IndexedIntegerValues
		{
			get
			{
				return this._IndexedIntegerValues;
			}
			set
			{
				this._IndexedIntegerValues = value;
			}
		}
		
		public List<IndexedStringValueMessage> IndexedStringValues
		{
			get
			{
				return this._IndexedStringValues;
			}
			set
			{
				this._IndexedStringValues = value;
			}
		}
		
		public List<NamedBinaryStateMessage> NamedBinaryStates
		{
			get
			{
				return this._NamedBinaryStates;
			}
			set
			{
				this._NamedBinaryStates = value;
			}
		}
		
		public List<NamedIntegerValueMessage> NamedIntegerValues
		{
			get
			{
				return this._NamedIntegerValues;
			}
			set
			{
				this._NamedIntegerValues = value;
			}
		}
		
		public List<NamedStringValueMessage> NamedStringValues
		{
			get
			{
				return this._NamedStringValues;
			}
			set
			{
				this._NamedStringValues = value;
			}
		}
		
		public List<ComponentBinaryMessage> ComponentBinaryStates
		{
			get
			{
				return this._ComponentBinaryStates;
			}
			set
			{
				this._ComponentBinaryStates = value;
			}
		}
		
		public List<ComponentIntegerMessage> ComponentIntegerValues
		{
			get
			{
				return this._ComponentIntegerValues;
			}
			set
			{
				this._ComponentIntegerValues = value;
			}
		}
		
		public List<ComponentStringMessage> ComponentStringValues
		{
			get
			{
				return this._ComponentStringValues;
			}
			set
			{
				this._ComponentStringValues = value;
			}
		}
		
		/// <summary>
		/// Returns the fixed value 41. CalculateSize, MergeFrom and WriteTo in this class don't use
		/// it.
		/// </summary>
		public override int MessageFieldKey
		{
			get
			{
				return 41;
			}
		}
		
		/// <summary>
		/// Sums UniqueId plus one MessageSize per list element. For example, two BinaryStates and
		/// one NamedStringValue add three nested entries, two under field 2 and one under field 10.
		/// Empty lists add nothing.
		/// </summary>
		public override int CalculateSize()
		{
			int num = 0;
			num += MessageBase.UInt32Size(1, this.UniqueId, false);
			foreach (BinaryStateMessage binaryStateMessage in this.BinaryStates)
			{
				// Each element is sized as its own field-2 entry with the flag true, the same
				// arguments WriteTo passes for it.
				num += MessageBase.MessageSize(2, binaryStateMessage, true);
			}
			foreach (IntegerValueMessage integerValueMessage in this.IntegerValues)
			{
				num += MessageBase.MessageSize(3, integerValueMessage, true);
			}
			foreach (StringValueMessage stringValueMessage in this.StringValues)
			{
				num += MessageBase.MessageSize(4, stringValueMessage, true);
			}
			foreach (IndexedBinaryStateMessage indexedBinaryStateMessage in this.IndexedBinaryStates)
			{
				num += MessageBase.MessageSize(5, indexedBinaryStateMessage, true);
			}
			foreach (IndexedIntegerValueMessage indexedIntegerValueMessage in this.IndexedIntegerValues)
			{
				num += MessageBase.MessageSize(6, indexedIntegerValueMessage, true);
			}
			foreach (IndexedStringValueMessage indexedStringValueMessage in this.IndexedStringValues)
			{
				num += MessageBase.MessageSize(7, indexedStringValueMessage, true);
			}
			foreach (NamedBinaryStateMessage namedBinaryStateMessage in this.NamedBinaryStates)
			{
				num += MessageBase.MessageSize(8, namedBinaryStateMessage, true);
			}
			foreach (NamedIntegerValueMessage namedIntegerValueMessage in this.NamedIntegerValues)
			{
				num += MessageBase.MessageSize(9, namedIntegerValueMessage, true);
			}
			foreach (NamedStringValueMessage namedStringValueMessage in this.NamedStringValues)
			{
				num += MessageBase.MessageSize(10, namedStringValueMessage, true);
			}
			foreach (ComponentBinaryMessage componentBinaryMessage in this.ComponentBinaryStates)
			{
				num += MessageBase.MessageSize(11, componentBinaryMessage, true);
			}
			// Component integer values are sized under field 12 and component strings under field
			// 13, matching WriteTo. The enum in MergeFrom maps 12 to integers and 13 to strings,
			// so a message decoded here files these two lists the same way.
			foreach (ComponentIntegerMessage componentIntegerMessage in this.ComponentIntegerValues)
			{
				num += MessageBase.MessageSize(12, componentIntegerMessage, true);
			}
			foreach (ComponentStringMessage componentStringMessage in this.ComponentStringValues)
			{
				num += MessageBase.MessageSize(13, componentStringMessage, true);
			}
			return num;
		}
		
		/// <summary>
		/// Reads until the start position plus length is reached. Each nested element is decoded
		/// into a new object and appended, so repeated occurrences accumulate in arrival order.
		/// Merging into a message that already holds elements adds to them rather than replacing
		/// them.
		/// </summary>
		public override void MergeFrom(ProtobufInput input, int length)
		{
			int messagePosition = input.MessagePosition + length;
			while (input.MessagePosition < messagePosition)
			{
				// Shifting off the three wire-type bits yields the field number. For example, tag
				// 42 gives 42 >> 3 = 5, an IndexedBinaryStates entry.
				uint num = input.ReadTag() >> 3;
				// Field number zero is not valid in protobuf, so it ends the loop even if the
				// length isn't used up.
				if (num == 0u)
				{
					break;
				}
				switch (num)
				{
				// UniqueId is a scalar, so a later occurrence overwrites an earlier one, unlike
				// the list fields, which accumulate.
				case (uint)GenericUpdateMessage.Field.UniqueId:
					this.UniqueId = input.ReadUInt32();
					break;
				case (uint)GenericUpdateMessage.Field.BinaryStates:
				{
					// Each occurrence creates a new BinaryStateMessage, fills it with ReadMessage,
					// then appends it. Every list case below follows the same three steps.
					BinaryStateMessage binaryStateMessage = new BinaryStateMessage();
					input.ReadMessage(binaryStateMessage);
					this.BinaryStates.Add(binaryStateMessage);
					break;
				}
				case (uint)GenericUpdateMessage.Field.IntegerValues:
				{
					IntegerValueMessage integerValueMessage = new IntegerValueMessage();
					input.ReadMessage(integerValueMessage);
					this.IntegerValues.Add(integerValueMessage);
					break;
				}
				case (uint)GenericUpdateMessage.Field.StringValues:
				{
					StringValueMessage stringValueMessage = new StringValueMessage();
					input.ReadMessage(stringValueMessage);
					this.StringValues.Add(stringValueMessage);
					break;
				}
				case (uint)GenericUpdateMessage.Field.IndexedBinaryStates:
				{
					IndexedBinaryStateMessage indexedBinaryStateMessage = new IndexedBinaryStateMessage();
					input.ReadMessage(indexedBinaryStateMessage);
					this.IndexedBinaryStates.Add(indexedBinaryStateMessage);
					break;
				}
				case (uint)GenericUpdateMessage.Field.IndexedIntegerValues:
				{
					IndexedIntegerValueMessage indexedIntegerValueMessage = new IndexedIntegerValueMessage();
					input.ReadMessage(indexedIntegerValueMessage);
					this.IndexedIntegerValues.Add(indexedIntegerValueMessage);
					break;
				}
				case (uint)GenericUpdateMessage.Field.IndexedStringValues:
				{
					IndexedStringValueMessage indexedStringValueMessage = new IndexedStringValueMessage();
					input.ReadMessage(indexedStringValueMessage);
					this.IndexedStringValues.Add(indexedStringValueMessage);
					break;
				}
				case (uint)GenericUpdateMessage.Field.NamedBinaryStates:
				{
					NamedBinaryStateMessage namedBinaryStateMessage = new NamedBinaryStateMessage();
					input.ReadMessage(namedBinaryStateMessage);
					this.NamedBinaryStates.Add(namedBinaryStateMessage);
					break;
				}
				case (uint)GenericUpdateMessage.Field.NamedIntegerValues:
				{
					NamedIntegerValueMessage namedIntegerValueMessage = new NamedIntegerValueMessage();
					input.ReadMessage(namedIntegerValueMessage);
					this.NamedIntegerValues.Add(namedIntegerValueMessage);
					break;
				}
				case (uint)GenericUpdateMessage.Field.NamedStringValues:
				{
					NamedStringValueMessage namedStringValueMessage = new NamedStringValueMessage();
					input.ReadMessage(namedStringValueMessage);
					this.NamedStringValues.Add(namedStringValueMessage);
					break;
				}
				case (uint)GenericUpdateMessage.Field.ComponentBinaryStates:
				{
					ComponentBinaryMessage componentBinaryMessage = new ComponentBinaryMessage();
					input.ReadMessage(componentBinaryMessage);
					this.ComponentBinaryStates.Add(componentBinaryMessage);
					break;
				}
				case (uint)GenericUpdateMessage.Field.ComponentIntegerValues:
				{
					ComponentIntegerMessage componentIntegerMessage = new ComponentIntegerMessage();
					input.ReadMessage(componentIntegerMessage);
					this.ComponentIntegerValues.Add(componentIntegerMessage);
					break;
				}
				case (uint)GenericUpdateMessage.Field.ComponentStringValues:
				{
					ComponentStringMessage componentStringMessage = new ComponentStringMessage();
					input.ReadMessage(componentStringMessage);
					this.ComponentStringValues.Add(componentStringMessage);
					break;
				}
				// Field numbers above 13 are skipped by ConsumeUnknownField and leave every list
				// unchanged.
				default:
					input.ConsumeUnknownField();
					break;
				}
			}
		}
		
		/// <summary>
		/// Writes UniqueId first, then every element of each list in list order, grouped by field
		/// number 2 through 13. Entries from different lists are never interleaved, so all field-2
		/// entries come before any field-3 entry.
		/// </summary>
		public override void WriteTo(ProtobufOutput output)
		{
			base.WriteUInt32(output, 1, this.UniqueId, false);
			foreach (BinaryStateMessage binaryStateMessage in this.BinaryStates)
			{
				base.WriteMessage(output, 2, binaryStateMessage, true);
			}
			foreach (IntegerValueMessage integerValueMessage in this.IntegerValues)
			{
				base.WriteMessage(output, 3, integerValueMessage, true);
			}
			foreach (StringValueMessage stringValueMessage in this.StringValues)
			{
				base.WriteMessage(output, 4, stringValueMessage, true);
			}
			foreach (IndexedBinaryStateMessage indexedBinaryStateMessage in this.IndexedBinaryStates)
			{
				base.WriteMessage(output, 5, indexedBinaryStateMessage, true);
			}
			foreach (IndexedIntegerValueMessage indexedIntegerValueMessage in this.IndexedIntegerValues)
			{
				base.WriteMessage(output, 6, indexedIntegerValueMessage, true);
			}
			foreach (IndexedStringValueMessage indexedStringValueMessage in this.IndexedStringValues)
			{
				base.WriteMessage(output, 7, indexedStringValueMessage, true);
			}
			foreach (NamedBinaryStateMessage namedBinaryStateMessage in this.NamedBinaryStates)
			{
				base.WriteMessage(output, 8, namedBinaryStateMessage, true);
			}
			foreach (NamedIntegerValueMessage namedIntegerValueMessage in this.NamedIntegerValues)
			{
				base.WriteMessage(output, 9, namedIntegerValueMessage, true);
			}
			foreach (NamedStringValueMessage namedStringValueMessage in this.NamedStringValues)
			{
				base.WriteMessage(output, 10, namedStringValueMessage, true);
			}
			foreach (ComponentBinaryMessage componentBinaryMessage in this.ComponentBinaryStates)
			{
				base.WriteMessage(output, 11, componentBinaryMessage, true);
			}
			// Field 12 for component integers and field 13 for component strings, the same numbers
			// CalculateSize uses for these lists.
			foreach (ComponentIntegerMessage componentIntegerMessage in this.ComponentIntegerValues)
			{
				base.WriteMessage(output, 12, componentIntegerMessage, true);
			}
			foreach (ComponentStringMessage componentStringMessage in this.ComponentStringValues)
			{
				base.WriteMessage(output, 13, componentStringMessage, true);
			}
		}
	}
}
