using Zenvatix.Ccd.SimplProtocol.Enums;
using Zenvatix.ProtobufLight;

namespace Zenvatix.Ccd.SimplProtocol.Messages
{
    /// <summary>
    /// Describes one scene: its name and its type. Instances are nested inside
    /// SceneManagerInfoMessage.
    /// </summary>
    public class SceneInfoMessage : MessageBase
    {
        #region Default Constructor
        /// <summary>
        /// Name is not initialised here, so it stays null until it is set or read.
        /// </summary>
        public SceneInfoMessage()
            : base()
        {
        }
        #endregion

        #region Fields
        /// <summary>
        /// Scene name(1) 
        /// </summary>
        [ProtobufField(1, ProtobufDataTypes.String)]
        public string Name { get; set; }

        /// <summary>
        /// Scene type(2) 
        /// </summary>
        [ProtobufField(2, ProtobufDataTypes.Enum)]
        public SceneType Type { get; set; }
        #endregion //Fields

        /// <summary>
        /// Gets the message key of the message to determine in which order the message data should be read.
        /// </summary>
        /// <returns>A int</returns>
        public override int MessageFieldKey
        {
            get { return ((int)MessageId.SceneInfoMessage); }
        }


        public override int CalculateSize()
        {
            var size = 0;

            size += StringSize(1, Name, false);

            // An enum is written as its integer varint value.
            size += EnumSize(2, Type, false);

            return size;
        }


        private enum Fields
        {
            Name = 1,
            Type
        }

        public override void MergeFrom(ProtobufInput input, int length)
        {
            var endPosition = input.MessagePosition + length;

            Fields tag;
            while (input.MessagePosition < endPosition)
            {
                var uintTag = input.ReadTag();

                tag = (Fields)(uintTag >> 3);
                if (tag == 0) break;     // If there's nothing here we're done

                switch (tag)
                {
                    case Fields.Name:
                        Name = input.ReadString();
                        break;

                    case Fields.Type:
                        // The value read is cast without checking, so an unknown number becomes an
                        // undefined SceneType.
                        Type = (SceneType)input.ReadEnum();
                        break;

                    default:
                        input.ConsumeUnknownField();
                        break;
                }
            }

        }



        /// <summary>
        /// Writes the message fields to the ProtobufOutput 
        /// </summary>
        /// <param name="output">The ProtobufOutput class</param>
        public override void WriteTo(ProtobufOutput output)
        {
            WriteString(output, 1, Name, usePacked: false);
            
            WriteEnum(output, 2, Type, usePacked: false);
        }

    }
}
