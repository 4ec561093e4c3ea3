/*
 * Carries one repeated integer field, a list of feature numbers, encoded as one entry per item
 * under field number 1. CalculateSize and WriteTo walk the list in order, and MergeFrom appends
 * each value read, so an empty list encodes to zero bytes.
 */
using System.Collections.Generic;
using Zenvatix.ProtobufLight;

namespace Zenvatix.Ccd.SimplProtocol.Messages
{
	/// <summary>
	/// Send source info
	/// </summary>
	public class SourceInfoMessage : MessageBase
	{
		private enum Fields
		{
			SupportedFeatures = 1
		}

	    public SourceInfoMessage()
	    {
            // Created here so that the loops in CalculateSize and WriteTo, and the Add in
            // MergeFrom, never see null.
            SupportedFeatures = new List<int>();
	    }

        public List<int> SupportedFeatures { get; set; }

		//-----------------------------------------------------------------
		public override int MessageFieldKey
		{
			get { return 54; }
		}
		//-----------------------------------------------------------------
		public override int CalculateSize()
		{
            int size = 0;

            foreach (var feature in SupportedFeatures)
                size += Int32Size((int) Fields.SupportedFeatures, feature, true);
			return size;
		}

		//-----------------------------------------------------------------
		public override void MergeFrom (ProtobufInput input, int length)
		{
			// Reads until the position reaches start plus length. A zero field number stops early,
			// and any other unknown field number is skipped.
			int pos = input.MessagePosition + length;
			while (input.MessagePosition < pos)
			{
				uint tag = input.ReadTag() >> MessageBase.FIELD_TAG_BIT_SHIFT;
				if (tag == 0)
					break;
				Fields field = (Fields)tag;

				switch (field)
				{
                    case Fields.SupportedFeatures:
				        SupportedFeatures.Add(input.ReadInt32());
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
		    foreach (var feature in SupportedFeatures)
                WriteInt32(output, (int) Fields.SupportedFeatures, feature, true);
		}
	}
}
