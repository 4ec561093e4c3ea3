namespace Zenvatix.Ccd.SimplProtocol.Messages
{
    /// <summary>
    /// Unique identifiers for each communication protocol message type.
    /// </summary>
    public enum MessageId 
    {
        /// <summary>Fallback for unidentified, unprocessed or unncessary messages</summary>
        Undefined = 0,

        /// <summary>
        /// Specifies the message class type of inner messages.  It is set as the content of the <code>DataField</code>
        /// when using a <code>Wrapper</code> construct.
        /// </summary>
        InnerType,

        //Wrapper constructs
        /// <summary>See <code>Messages.Wrapper</code> message class</summary>
        Wrapper = 10,

        // MT -> EP
        EndpointQueryMessage,
        /// <summary>
        /// Follows EndpointQueryMessage as 12; every id after Wrapper numbers on from 10 by
        /// position.
        /// </summary>
        EndpointCollectionMessage,

        //EP -> MT
        EndpointInfoMessage,
        /// <summary>
        /// Each id is fixed by its position after Wrapper, so inserting a message here shifts every
        /// later id on the wire.
        /// </summary>
        HeartbeatMessage,

        /// <summary>
        /// Ids 2 to 9 are left unused between InnerType and Wrapper.
        /// </summary>
        BasicInfoMessage,              // Basic endpoint data format for generic single value endpoints
        BinaryStateMessage,
        IntegerValueMessage,

        NamedBinaryStateMessage,       // Basic endpoints with MsgNames
        EndpointInfoQueryMessage,
        OshInfoMessage,
        StringValueMessage,

        TstatInfoMessage,
        TstatQueryMessage,             // to set persists
        NamedIntegerValueMessage,
        AvDistInfoMessage,
        AvDistQueryMessage,            // to set persists

        NamedStringValueMessage,       // Used with MsgName (&MsgValue), Route stuff
        DisplayInfoMessage,
        DisplayQueryMessage,           // Endpoint query
        ScriptedInfoMessage,
        KeypadInfoMessage,

        KeypadQueryMessage,            // Used for endpoint query
        BinaryPropertyInfoMessage,     // Custom constants+value for generic use
        SecurityInfoMessage,
        IntegerPropertyInfoMessage,
        AreaInfoMessage,
        AreaValueMessage,

        IndexedIntegerValueMessage,
        IndexedBinaryStateMessage,
        IndexedStringValueMessage,     // Various Sec driver messages

        GenericUpdateMessage,
        StringPropertyInfoMessage,     // custom constants & string values for generic use
        ModularControlInfoMessage,

        UiComponentInfoMessage,        // Child component of modular control message
        ScriptedUpdateMessage,

        NamedCommandMessage,
        CommandInfoMessage,
        PropertyInfoMessage,          
        ActionTriggerMessage,          
        UiLayoutInfoMessage,

        ComponentBinaryMessage,
        ComponentIntegerMessage,
        ComponentStringMessage,

        SourceInfoMessage,
        SourceQueryMessage,
        LightInfoMessage,
        LightQueryMessage,
        RcbValueMessage,

        AvReceiverInfoMessage,
        AvReceiverQueryMessage,
        SceneManagerInfoMessage,
        SceneInfoMessage,
        ZoneInfoMessage,
        ZoneValueMessage,
        EntryInfoMessage,
        LockInfoMessage,
        /// <summary>
        /// New message ids belong after this last one so both ends keep matching numbers.
        /// </summary>
        NvxMultiViewLayoutInfoMessage
    }
}
