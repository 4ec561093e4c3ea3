/*
 * Wraps an inner message together with a MessageId naming its type, serialising the id as field 1
 * and the inner message as a nested message whose field number is that id. On decode, MergeFrom
 * reads tags one after another, uses each field number to pick the concrete message class to
 * create and fill, and stops at a tag whose field number is 0. On encode, WriteTo writes the id
 * first, then the inner message, and throws for any InnerType it does not list. Both directions
 * rely on InnerType and the inner message's MessageFieldKey naming the same number.
 */
namespace Zenvatix.Ccd.SimplProtocol.Messages
{
    using global::System;
    using Zenvatix.ProtobufLight;

    public class MessageWrapper : MessageBase
    {
        /// <summary>
        /// Gives the field number under which WriteTo tags the inner message; it must be one of the
        /// ids WriteTo lists, or WriteTo throws.
        /// </summary>
        public MessageId InnerType;
        /// <summary>
        /// Must be set before CalculateSize, which reads its MessageFieldKey. After MergeFrom it
        /// holds the last recognised inner message, or keeps its earlier value if none was
        /// recognised.
        /// </summary>
        public MessageBase InnerMessage;

        public MessageWrapper() { }

        public override int MessageFieldKey
        {
            // Key 10 is the field number used if this wrapper is itself nested in another message.
            get { return 10; }
        }

        public override int CalculateSize()
        {
            var size = 0;

            // The id is always counted, because an enum value is never null, so every wrapper
            // carries field 1.
            size += this.EnumSize<MessageId>(1, this.InnerType, false);
            // The size tags the inner message with its own MessageFieldKey while WriteTo tags it
            // with (int)InnerType, so the counted tag size matches the written one when the two
            // are the same number; an IntegerValueMessage has key 17, so its InnerType must have
            // the value 17.
            size += MessageSize(this.InnerMessage.MessageFieldKey, this.InnerMessage, false);

            return size;
        }


        public override void MergeFrom(ProtobufInput input, int length)
        {
            // The first tag is read before the loop and every pass ends by reading the next one,
            // so the loop condition always tests a freshly read field number.
            var message = (MessageId)(input.ReadTag() >> 3);
            // A field number of 0 ends decoding; the loop is driven by tags rather than by
            // counting down length.
            while (((uint)message > 0))
            {
                switch (message)
                {
                    // This case handles the field that carries the type id, which WriteTo emits as
                    // field 1.
                    case MessageId.InnerType:
                        {
                            // InnerType is taken from the wire, while the inner message below is
                            // chosen by its own field number; the two are not compared here.
                            this.InnerType = (MessageId)input.ReadEnum();

                            break;
                        }
                    case MessageId.EndpointQueryMessage:
                        {
                            // Each case creates a fresh instance, so a later recognised field in
                            // the same buffer replaces any inner message read before it.
                            this.InnerMessage = new EndpointQueryMessage();
                            // ReadMessage fills the newly created object from the nested bytes;
                            // the cast only restates the type just created.
                            input.ReadMessage((EndpointQueryMessage)this.InnerMessage);

                            break;
                        }
                    case MessageId.EndpointCollectionMessage:
                        {
                            this.InnerMessage = new EndpointCollectionMessage();
                            input.ReadMessage((EndpointCollectionMessage)this.InnerMessage);

                            break;
                        }
                    case MessageId.HeartbeatMessage:
                        {
                            this.InnerMessage = new HeartbeatMessage();
                            input.ReadMessage((HeartbeatMessage)this.InnerMessage);

                            break;
                        }
                    case MessageId.BinaryStateMessage:
                        {
                            this.InnerMessage = new BinaryStateMessage();
                            input.ReadMessage((BinaryStateMessage)this.InnerMessage);

                            break;
                        }
                    case MessageId.IntegerValueMessage:
                        {
                            this.InnerMessage = new IntegerValueMessage();
                            input.ReadMessage((IntegerValueMessage)this.InnerMessage);

                            break;
                        }
                    case MessageId.EndpointInfoQueryMessage:
                        {
                            this.InnerMessage = new EndpointInfoQueryMessage();
                            input.ReadMessage((EndpointInfoQueryMessage)this.InnerMessage);

                            break;
                        }
                    case MessageId.StringValueMessage:
                        {
                            this.InnerMessage = new StringValueMessage();
                            input.ReadMessage((StringValueMessage)this.InnerMessage);

                            break;
                        }
                    case MessageId.AreaValueMessage:
                        {
                            this.InnerMessage = new AreaValueMessage();
                            input.ReadMessage((AreaValueMessage)this.InnerMessage);

                            break;
                        }
                    case MessageId.IndexedBinaryStateMessage:
                        {
                            this.InnerMessage = new IndexedBinaryStateMessage();
                            input.ReadMessage((IndexedBinaryStateMessage)this.InnerMessage);

                            break;
                        }
                    case MessageId.IndexedIntegerValueMessage:
                        {
                            this.InnerMessage = new IndexedIntegerValueMessage();
                            input.ReadMessage((IndexedIntegerValueMessage)this.InnerMessage);

                            break;
                        }
                    case MessageId.IndexedStringValueMessage:
                        {
                            this.InnerMessage = new IndexedStringValueMessage();
                            input.ReadMessage((IndexedStringValueMessage)this.InnerMessage);

                            break;
                        }
                    case MessageId.NamedBinaryStateMessage:
                        {
                            this.InnerMessage = new NamedBinaryStateMessage();
                            input.ReadMessage((NamedBinaryStateMessage)this.InnerMessage);

                            break;
                        }
                    case MessageId.NamedIntegerValueMessage:
                        {
                            this.InnerMessage = new NamedIntegerValueMessage();
                            input.ReadMessage((NamedIntegerValueMessage)this.InnerMessage);

                            break;
                        }
                    case MessageId.NamedCommandMessage:
                        {
                            this.InnerMessage = new NamedCommandMessage();
                            input.ReadMessage((NamedCommandMessage)this.InnerMessage);

                            break;
                        }
                    case MessageId.NamedStringValueMessage:
                        {
                            this.InnerMessage = new NamedStringValueMessage();
                            input.ReadMessage((NamedStringValueMessage)this.InnerMessage);

                            break;
                        }
                    case MessageId.ScriptedInfoMessage:
                        {
                            this.InnerMessage = new ScriptedInfoMessage();
                            input.ReadMessage((ScriptedInfoMessage)this.InnerMessage);

                            break;
                        }
                    case MessageId.ScriptedUpdateMessage:
                        {
                            this.InnerMessage = new ScriptedUpdateMessage();
                            input.ReadMessage((ScriptedUpdateMessage)this.InnerMessage);

                            break;
                        }
                    case MessageId.GenericUpdateMessage:
                        {
                            this.InnerMessage = new GenericUpdateMessage();
                            input.ReadMessage((GenericUpdateMessage)this.InnerMessage);

                            break;
                        }
                    case MessageId.ActionTriggerMessage:
                        {
                            this.InnerMessage = new ActionTriggerMessage();
                            input.ReadMessage((ActionTriggerMessage)this.InnerMessage);

                            break;
                        }
                    case MessageId.ComponentBinaryMessage:
                        {
                            this.InnerMessage = new ComponentBinaryMessage();
                            input.ReadMessage((ComponentBinaryMessage)this.InnerMessage);

                            break;
                        }
                    case MessageId.ComponentIntegerMessage:
                        {
                            this.InnerMessage = new ComponentIntegerMessage();
                            input.ReadMessage((ComponentIntegerMessage)this.InnerMessage);

                            break;
                        }
                    case MessageId.ComponentStringMessage:
                        {
                            this.InnerMessage = new ComponentStringMessage();
                            input.ReadMessage((ComponentStringMessage)this.InnerMessage);

                            break;
                        }
                    case MessageId.RcbValueMessage:
                        {
                            this.InnerMessage = new RcbValueMessage();
                            input.ReadMessage((RcbValueMessage)this.InnerMessage);

                            break;
                        }
                    case MessageId.ZoneValueMessage:
                        {
                            this.InnerMessage = new ZoneValueMessage();
                            input.ReadMessage((ZoneValueMessage)this.InnerMessage);

                            break;
                        }
                    default:
                        {
                            // Ids with no case here are skipped, including some that WriteTo can
                            // emit, such as TstatQueryMessage, DisplayQueryMessage,
                            // KeypadQueryMessage, SourceQueryMessage and LightQueryMessage; a
                            // wrapper carrying one of these decodes with InnerType set and
                            // InnerMessage unchanged.
                            input.ConsumeUnknownField();
                            break;
                        }
                }
                // This read is what moves the loop forward; each case must consume its whole field
                // first so that this read lands on the next tag.
                uint tag = input.ReadTag();
                message = (MessageId)(tag >> 3);
            }
        }

        /// <summary>
        /// Requires a non-null InnerMessage for every listed id, because usePacked is false, so a
        /// null message is not skipped and is passed on to output.WriteMessage.
        /// </summary>
        public override void WriteTo(ProtobufOutput output)
        {
            // The id goes first; MergeFrom would accept either order, since it dispatches on every
            // tag it reads.
            this.WriteEnum<MessageId>(output, 1, this.InnerType, false);

            // This switch only decides which ids may be written; every listed id is handled the
            // same way.
            switch (this.InnerType)
            {
                case MessageId.EndpointQueryMessage:
                case MessageId.EndpointCollectionMessage:
                case MessageId.HeartbeatMessage:
                case MessageId.BinaryStateMessage:
                case MessageId.IntegerValueMessage:
                case MessageId.NamedBinaryStateMessage:
                case MessageId.EndpointInfoQueryMessage:
                case MessageId.StringValueMessage:
                case MessageId.TstatQueryMessage:
                case MessageId.NamedIntegerValueMessage:
                case MessageId.NamedStringValueMessage:
                case MessageId.DisplayQueryMessage:
                case MessageId.ScriptedInfoMessage:
                case MessageId.KeypadQueryMessage:
                case MessageId.AreaValueMessage:
                case MessageId.IndexedIntegerValueMessage:
                case MessageId.IndexedBinaryStateMessage:
                case MessageId.IndexedStringValueMessage:
                case MessageId.GenericUpdateMessage:
                case MessageId.ScriptedUpdateMessage:
                case MessageId.NamedCommandMessage:
                case MessageId.ActionTriggerMessage:
                case MessageId.ComponentBinaryMessage:
                case MessageId.ComponentIntegerMessage:
                case MessageId.ComponentStringMessage:
                case MessageId.SourceQueryMessage:
                case MessageId.LightQueryMessage:
                case MessageId.RcbValueMessage:
                case MessageId.ZoneValueMessage:
                    // The field number is the numeric value of InnerType, which is the number
                    // MergeFrom's switch uses to choose the class to create.
                    this.WriteMessage(output, (int)this.InnerType, this.InnerMessage, false);
                    break;
                default:
                    // By the time this throws, field 1 has already been written to output, so the
                    // buffer holds a partial message.
                    throw new NotImplementedException("MessageWrapper is incomplete! Missing message WriteTo?");
            }
        }
    }
}
