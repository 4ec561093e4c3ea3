/*
 * Holds an ordered list of scenes and encodes each one as a nested SceneInfoMessage under repeated
 * protobuf field 1. CalculateSize and WriteTo go through the list with the same field number and
 * packed flag. MergeFrom builds one new scene object for each field 1 record it reads.
 */
using System.Collections.Generic;
using Zenvatix.ProtobufLight;

namespace Zenvatix.Ccd.SimplProtocol.Messages
{
    public class SceneManagerInfoMessage : MessageBase
    {
        #region Default Constructor

        public SceneManagerInfoMessage()
            : base()
        {
            // Created here because all three methods iterate over or append to Scenes without a
            // null check.
            Scenes = new List<SceneInfoMessage>();
        }

        #endregion


        /// <summary>
        /// Scenes(1) 
        /// </summary>
        [ProtobufField(1, ProtobufDataTypes.Message)]
        public List<SceneInfoMessage> Scenes { get; set; }

        public override int MessageFieldKey
        {
            get { return ((int)MessageId.SceneManagerInfoMessage); }
        }


        public override int CalculateSize()
        {
            var size = 0;

            foreach (var item in Scenes)
            {
                // Each scene adds its own nested size under field 1, with the same flag
                // WriteMessage uses below; an empty list gives 0.
                size += MessageSize(1, item, true);
            }

            return size;
        }

        private enum Fields
        {
            Scenes = 1
        }

        public override void MergeFrom(ProtobufInput input, int length)
        {
            var endPosition = input.MessagePosition + length;

            Fields tag;
            while (input.MessagePosition < endPosition)
            {
                var uintTag = input.ReadTag();

                // For example, tag 10 shifts right by 3 to field 1, Scenes, with wire type 2.
                tag = (Fields)(uintTag >> 3);
                if (tag == 0) break;     // If there's nothing here we're done

                switch (tag)
                {
                    case Fields.Scenes:
                        // A new instance for each record keeps list entries distinct.
                        // input.ReadMessage reads the nested bytes into it before it is added.
                        var scene = new SceneInfoMessage();
                        input.ReadMessage(scene);
                        Scenes.Add(scene);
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
            foreach (var item in Scenes)
            {
                // Scenes are written in list order, which is also the order MergeFrom appends
                // them.
                WriteMessage(output, 1, item, true);
            }
        }


    }
}
