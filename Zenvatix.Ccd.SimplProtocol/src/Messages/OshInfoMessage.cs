using Zenvatix.Ccd.SimplProtocol.Enums;
using Zenvatix.ProtobufLight;

namespace Zenvatix.Ccd.SimplProtocol.Messages
{
    /// <summary>
    /// Has no fields. It is identified only by its message key and has a size of zero.
    /// </summary>
    public class OshInfoMessage: MessageBase
    {
        public OshInfoMessage()
            : base()
        {
        }

        public override int MessageFieldKey {
            get { return ((int)MessageId.OshInfoMessage); }
        }

        public override int CalculateSize()
        {
            var size = 0;

            //This is a NULL message

            return size;
        }

        
        /// <summary>
        /// Every field is skipped, so any content a peer sends is consumed without being stored.
        /// </summary>
        public override void MergeFrom(ProtobufInput input, int length)
        {
            var endPosition = input.MessagePosition + length;
            while (input.MessagePosition < endPosition)
            {
                var uintTag = input.ReadTag();

                var tag = uintTag >> 3;
                if (tag == 0) break;     // If there's nothing here we're done

                input.ConsumeUnknownField();
                
            }

        }


        /// <summary>
        /// Writes the message fields to the ProtobufOutput 
        /// </summary>
        /// <param name="output">The ProtobufOutput class</param>
        public override void WriteTo(ProtobufOutput output)
        {            
            //This is a NULL message            
        }
    }
}
