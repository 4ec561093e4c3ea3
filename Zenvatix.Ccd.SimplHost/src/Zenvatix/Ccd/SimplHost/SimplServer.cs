/*
 * Runs a TCP host through which connected clients ask for a registry of endpoints and trade state
 * values with them, and pushes values set by the program back out to those clients. The
 * constructor records the assembly version and registers with midaLio.EndpointRegistry. Initialise
 * must then be called once to open the listener and create the outbound queue, and the listener's
 * three callbacks are ConnectionsUpdated, ProcessMessageFromClient and SendHeartbeatResponse. An
 * inbound message is switched on its type, its target endpoint is found by unique id and cast to
 * an update interface, and the values are handed on to it. Query replies and public broadcasts are
 * all enqueued on the shared _outMsgs queue, and broadcasts are filtered by the instance id that
 * each client recorded in its connection state.
 */
using System;
using System.Collections.Generic;
using Crestron.SimplSharp;
using Crestron.SimplSharp.CrestronSockets;

using Zenvatix.Ccd.SimplHome.Common;
using Zenvatix.Ccd.SimplHome.Devices;
using Zenvatix.Ccd.SimplHomeHost.Endpoints.Light;
using Zenvatix.Ccd.SimplHomeHost.Endpoints.Scene;
using Zenvatix.Ccd.SimplHomeHost.Endpoints.Entry;
using Zenvatix.Ccd.SimplHomeHost.Endpoints.Lock;
using Zenvatix.Ccd.SimplHomeHost.Endpoints.NvxMultiView;
using Zenvatix.Ccd.SimplProtocol;
using Zenvatix.Ccd.SimplProtocol.Messages;

namespace Zenvatix.Ccd.SimplHost
{
    /// <summary>
    /// This class hosts the SIMPL Home server. It routes inbound client messages to registered
    /// endpoints by unique id, answers endpoint and state queries, and broadcasts S+ values to the
    /// connected clients.
    /// </summary>
    public class SimplServer
    {
        #region Delegates

        /// <summary>
        /// Signature for a single ushort callback into S+. In this class it carries only the
        /// connection signal, which is always 1 or 0.
        /// </summary>
        public delegate void SPlusUShortDelegate(ushort value);

        #endregion


        /// <summary>
        /// Connection table shared with the inbound handler, which receives it in Initialise.
        /// ConnectionsUpdated reads the client count from it, and the query handlers and
        /// SendMessageToAllClients read client ids and per-client state from the same object.
        /// </summary>
        private midaLio.ClientManager _conns;

        /// <summary>
        /// Outbound queue set once in Initialise from the TCPServer that the listener returns.
        /// Every reply, heartbeat and broadcast in this class is enqueued through it, with the
        /// client index as the target.
        /// </summary>
        private midaLio.OutboundHandler _outMsgs;
        
        /// <summary>
        /// Inbound handler that owns the listener. Initialise also uses its being non-null as the
        /// marker that refuses a second start.
        /// </summary>
        private midaLio.InboundHandler _server;

        /// <summary>
        /// Version of the executing assembly. It is compared with the S+ version at Initialise and
        /// with each client's requested version in CheckForVersionCompatibility, and it is passed
        /// to the info console report.
        /// </summary>
        public Version SimplAsmVer;
        
        /// <summary>
        /// Port given to Initialise. The listener takes the port directly, so this copy is read
        /// only by the info and clients console reports, and it stays 0 until Initialise runs.
        /// </summary>
        private ushort _port;

        /// <summary>
        /// Construction records the version and registers with the endpoint registry. No socket is
        /// opened until Initialise is called.
        /// </summary>
        public SimplServer()
        {
            // A failure while reading the version or registering is only printed. The object is
            // still constructed, but SimplAsmVer may be left null, and the version checks rely on
            // it.
            try
            {
                // The version is read from the assembly metadata through the Crestron reflection
                // API rather than from a constant, so it follows whatever assembly version the
                // build stamps.
                SimplAsmVer = global::Crestron.SimplSharp.Reflection.Assembly.GetExecutingAssembly().GetName().Version;

                // The notice is logged before registration, so it still appears in the error log
                // when RegisterHost then throws.
                ErrorLog.Notice("{0}: Registering server - Version {1}", "SIMPL Home Host", VersionHelper.Format(SimplAsmVer));

                // Registration runs after SimplAsmVer is set. If registration throws, the catch
                // below prints the message and the instance carries on unregistered.
                midaLio.EndpointRegistry.RegisterHost(this);
            }
            catch (Exception Ex)
            {
                // Only the exception message is printed, and only to the console rather than to
                // ErrorLog. The exception is not rethrown, so the caller cannot tell that
                // construction partly failed.
                CrestronConsole.PrintLine("{0}: Constructor exception! {1}", "SIMPL Home Host", Ex.Message);
            }

            // The client manager is created outside the try block, so it always exists even if
            // registration failed.
            _conns = new midaLio.ClientManager();
        }

        /// <summary>
        /// This is raised with 1 or 0 whenever the client count changes. It is left null if S+ does
        /// not bind it.
        /// </summary>
        public SPlusUShortDelegate UpdateConnectionState { get; set; }

        /// <summary>
        /// This is the S+ entry point. The S+ version string is parsed as a System.Version, so a
        /// malformed string throws here.
        /// </summary>
        public void Initialise(ushort port, ushort lanAdapter, SimplSharpString splsVersion)
        {
            // The ushort lanAdapter is passed on unchanged and is cast to EthernetAdapterType only
            // when the listener starts. For example, the string "2.1" becomes Version 2.1, with
            // Build and Revision left at -1.
            Initialise(port, lanAdapter, new Version(splsVersion.ToString()));
        }

        /// <summary>
        /// The Obsolete attribute has its error flag set, so the compiler rejects any source call
        /// to this method.
        /// </summary>
        [Obsolete("This isn't used AFAIK", true)]
        public void ResizeQueue(int newQueueSize)
        {
            // The null check covers calls made before Initialise, when no outbound handler exists
            // yet. In that case an error is logged and nothing is resized.
            if (_outMsgs != null)
                _outMsgs.ResizeQueue(newQueueSize);
            else
                ErrorLog.Error("{0}: We can't resize the outbound queue before the handler has been initialised!", "SIMPL Home Host");
        }
        
        /// <summary>
        /// Initialise the SIMPL+ endpoint data collection.
        /// </summary>
        private void Initialise(ushort ipPort, ushort lanAdapter, Version remoteAsmVer)
        {
            // First, make sure the version numbers match
            CheckForVersionCompatibility(remoteAsmVer);

            // The version check above only reports here, because its return value is not used. A
            // major mismatch is therefore logged, but initialisation still goes on.
            ErrorLog.Notice("{0}: Initialising...", "SIMPL Home Host");

            // The server must be created only once. A second call throws before _port or the
            // listener are touched.
            if (_server != null)
                throw new InvalidOperationException(string.Format("The {0} server has already been initialised! Only one instance is allowed per program slot.", "SIMPL Home Host"));
            
            // Only the console reports read this stored port, because the listener below is given
            // ipPort directly.
            _port = ipPort;

            // Start the TCP server
            ErrorLog.Notice("{0}: Starting inbound connection listener", "SIMPL Home Host");
            // The listener is created before the outbound handler, because the handler is built on
            // the TCPServer that Listen returns.
            _server = new midaLio.InboundHandler(_conns);
            // Listen receives the port, the adapter cast from its ushort number, and three
            // callbacks that the handler invokes: ConnectionsUpdated, ProcessMessageFromClient and
            // SendHeartbeatResponse. The TCPServer it returns is needed for the outbound queue.
            TCPServer conListener = _server.Listen(ipPort, (EthernetAdapterType)lanAdapter, ConnectionsUpdated, ProcessMessageFromClient, SendHeartbeatResponse);

            // Start the message queue
            ErrorLog.Notice("{0}: Starting outbound message queue", "SIMPL Home Host");
            // _outMsgs stays null until this line runs. Anything that enqueues messages, such as
            // the heartbeat callback, depends on initialisation having completed.
            _outMsgs = new midaLio.OutboundHandler(conListener);
        }

        /// <summary>
        /// The count is read fresh from the shared _conns each time, with no record of the previous
        /// value, so repeated calls can send the same value again. For example, a drop from 2
        /// clients to 1 still sends 1.
        /// </summary>
        private void ConnectionsUpdated()
        {
            // The S+ signal is 1 while at least one client is connected and 0 once the last client
            // drops.
            bool completeConnection = _conns.GetClientCount() > 0;

            // Notify S+ of the update
            if (UpdateConnectionState != null)
                UpdateConnectionState(completeConnection ? (ushort)1 : (ushort)0);
        }

        /// <summary>
        /// Message types with no case here are silently ignored. The method always returns true, so
        /// no message ever closes the connection.
        /// </summary>
        private bool ProcessMessageFromClient(uint clientIndex, MessageWrapper msgWrapper)
        {
            // Process the message

            MessageId msgType = msgWrapper.InnerType;
            
            // Each case hands the wrapper, or its InnerMessage cast with 'as', to exactly one
            // handler. Only the two query cases also pass clientIndex, because they reply to that
            // client. The value cases route to an endpoint and send nothing back.
            switch (msgType)
            {
                // The device (Crestron Home) has requested the endpoint collection

                case MessageId.EndpointQueryMessage:
                    // The endpoint hash is formatted as eight upper-case hex digits, for example
                    // 0x0000ABCD, and this line is logged before any version or MDU checks run.
                    ErrorLog.Notice("{0}: Client '{1}' has requested the endpoint collection (current Hash 0x{2:X08})", "SIMPL Home Host", clientIndex, midaLio.EndpointRegistry.GetEndpointHash());
                    // Version checking, MDU rejection and recording the instance id all happen
                    // inside this handler, so the switch itself makes no decision about the query.
                    ProcessEndpointQueryMessage(msgWrapper, clientIndex);
                    break;

                // The device has posted endpoint diagnostics request

                case MessageId.EndpointInfoQueryMessage:
                    // The snapshot reply goes to the requesting client only. Other connected
                    // clients receive nothing from this query.
                    ProcessEndpointInfoQueryMessage(msgWrapper, clientIndex);
                    break;

                // The device has posted a binary value (customer defined)

                case MessageId.BinaryStateMessage:
                    // The plain and indexed handlers take the whole wrapper and perform the 'as'
                    // cast themselves. The named, component and later cases cast in the switch and
                    // pass the typed message.
                    ProcessBinaryUpdateMessage(msgWrapper);
                    break;

                // The device has posted an integer value (customer defined)

                case MessageId.IntegerValueMessage:
                    // The integer value reaches only an endpoint that implements
                    // IIntegerUpdateable. Any other endpoint registered under that id ignores it.
                    ProcessIntegerUpdateMessage(msgWrapper);
                    break;

                // The device has posted a string value (customer defined)

                case MessageId.StringValueMessage:
                    // String updates follow the same pattern, with the StringIndex and text passed
                    // through as received.
                    ProcessStringUpdateMessage(msgWrapper);
                    break;

                // The device has posted an indexed binary value (customer defined)

                case MessageId.IndexedBinaryStateMessage:
                    // The indexed variants add a CommandIndex ahead of the item index, so one
                    // endpoint can hold several indexed groups of the same kind.
                    ProcessIndexedBinaryUpdateMessage(msgWrapper);
                    break;

                // The device has posted an indexed integer value (customer defined)

                case MessageId.IndexedIntegerValueMessage:
                    // The indexed integer update goes to IIndexedIntegerUpdateable with the
                    // command index, the integer index and the value.
                    ProcessIndexedIntegerUpdateMessage(msgWrapper);
                    break;

                // The device has posted an indexed string value (customer defined)

                case MessageId.IndexedStringValueMessage:
                    // The indexed string update goes to IIndexedStringUpdateable in the same
                    // three-part form.
                    ProcessIndexedStringUpdateMessage(msgWrapper);
                    break;

                // The device has posted a named binary value (customer defined)

                case MessageId.NamedBinaryStateMessage:
                    // From this case on, the typed message is produced by the 'as' cast here and
                    // passed straight to its handler.
                    ProcessNamedBinaryUpdateMessage(msgWrapper.InnerMessage as NamedBinaryStateMessage);
                    break;

                // The device has posted a named integer value (customer defined)

                case MessageId.NamedIntegerValueMessage:
                    // The named integer path addresses the value by IntegerName instead of a
                    // numeric index.
                    ProcessNamedIntegerUpdateMessage(msgWrapper.InnerMessage as NamedIntegerValueMessage);
                    break;

                // The device has posted a named string value (customer defined)

                case MessageId.NamedStringValueMessage:
                    // The named string path addresses the value by StringName instead of a numeric
                    // index.
                    ProcessNamedStringUpdateMessage(msgWrapper.InnerMessage as NamedStringValueMessage);
                    break;

                // The device has posted a named command (value and/or state)

                case MessageId.NamedCommandMessage:
                    // Named commands are handled by ProcessNamedValueMessage, which passes the
                    // command name and its Params to INamedCommandTriggerable.
                    ProcessNamedValueMessage(msgWrapper.InnerMessage as NamedCommandMessage);
                    break;

                // The device has posted area commands/states (SECURITY)

                case MessageId.AreaValueMessage:
                    // Area messages go to IAreaUpdateable with the area index, the command and the
                    // password from the message.
                    ProcessAreaValueMessage(msgWrapper.InnerMessage as AreaValueMessage);
                    break;

                // The device has posted zone commands/states (SECURITY)

                case MessageId.ZoneValueMessage:
                    // Zone messages are applied through UpdateBypassZone, which takes the area
                    // index, the zone index and the command.
                    ProcessZoneValueMessage(msgWrapper.InnerMessage as ZoneValueMessage);
                    break;

                // The device has posted a component binary value (Modular)

                case MessageId.ComponentBinaryMessage:
                    // The component handlers choose between the sub-component and component
                    // interfaces themselves, based on the layout id.
                    ProcessComponentBinaryUpdateMessage(msgWrapper.InnerMessage as ComponentBinaryMessage);
                    break;

                // The device has posted a component integer value (Modular)

                case MessageId.ComponentIntegerMessage:
                    // Component integer values use the same layout-based routing as the binary
                    // ones.
                    ProcessComponentIntegerUpdateMessage(msgWrapper.InnerMessage as ComponentIntegerMessage);
                    break;

                // The device has posted a component string value (Modular)

                case MessageId.ComponentStringMessage:
                    // Component string values use the same layout-based routing, with ComponentId
                    // and CommandId naming the target.
                    ProcessComponentStringUpdateMessage(msgWrapper.InnerMessage as ComponentStringMessage);
                    break;

                // The device has posted an action trigger request (Basic endpoint)

                case MessageId.ActionTriggerMessage:
                    // An action trigger carries only the ActionIndex. It goes to IActionUpdateable
                    // on the endpoint with the given unique id.
                    ProcessActionTriggerMessage(msgWrapper.InnerMessage as ActionTriggerMessage);
                    break;

                // The device has posted an rcb value

                case MessageId.RcbValueMessage:
                    // RCB messages forward the value together with its time and its absolute and
                    // ramp-end flags.
                    ProcessRcbValueMessage(msgWrapper.InnerMessage as RcbValueMessage);
                    break;

            }

            // Return false to terminate the incoming connection
            return true;
        }

        /// <summary>
        /// The BinaryIndex and State are handed to the endpoint. This method keeps no copy of the
        /// value, so the endpoint holds the only record of it.
        /// </summary>
        private void ProcessBinaryUpdateMessage(MessageWrapper msgWrapper)
        {
            // The wrapper's InnerMessage is cast here rather than in the switch. The switch has
            // already matched InnerType to BinaryStateMessage.
            BinaryStateMessage binaryStateMessage = msgWrapper.InnerMessage as BinaryStateMessage;
            
            // If the id is unknown, or the endpoint does not implement the interface, the 'as'
            // cast gives null and the update is dropped without any log.
            IBinaryUpdateable endptBase = midaLio.EndpointRegistry.FindEndpointByUniqueId(binaryStateMessage.UniqueId) as IBinaryUpdateable;

            // Only endpoints that pass both the lookup and the interface cast receive the update.
            if (endptBase != null)
                endptBase.UpdateBinaryState(binaryStateMessage.BinaryIndex, binaryStateMessage.State);
        }

        /// <summary>
        /// The integer handler follows the same lookup, cast and forward steps as the binary one,
        /// using IntegerIndex and Value.
        /// </summary>
        private void ProcessIntegerUpdateMessage(MessageWrapper msgWrapper)
        {
            IntegerValueMessage intValMsg = msgWrapper.InnerMessage as IntegerValueMessage;

            IIntegerUpdateable endptBase = midaLio.EndpointRegistry.FindEndpointByUniqueId(intValMsg.UniqueId) as IIntegerUpdateable;

            if (endptBase != null)
                endptBase.UpdateIntegerValue(intValMsg.IntegerIndex, intValMsg.Value);
        }

        /// <summary>
        /// The string handler passes StringIndex and StringValue to IStringUpdateable.
        /// </summary>
        private void ProcessStringUpdateMessage(MessageWrapper msgWrapper)
        {
            StringValueMessage strValMsg = msgWrapper.InnerMessage as StringValueMessage;

            IStringUpdateable endptBase = midaLio.EndpointRegistry.FindEndpointByUniqueId(strValMsg.UniqueId) as IStringUpdateable;

            if (endptBase != null)
                endptBase.UpdateStringValue(strValMsg.StringIndex, strValMsg.StringValue);
        }

        /// <summary>
        /// The indexed binary handler passes CommandIndex, BinaryIndex and State in that order.
        /// This is the same pairing the snapshot replies below produce, for example command 2 with
        /// item 0 for the first basic button.
        /// </summary>
        private void ProcessIndexedBinaryUpdateMessage(MessageWrapper msgWrapper)
        {
            IndexedBinaryStateMessage indexedBinaryMsg = msgWrapper.InnerMessage as IndexedBinaryStateMessage;

            IIndexedBinaryUpdateable endptBase = midaLio.EndpointRegistry.FindEndpointByUniqueId(indexedBinaryMsg.UniqueId) as IIndexedBinaryUpdateable;

            if (endptBase != null)
                endptBase.UpdateIndexedBinaryState(indexedBinaryMsg.CommandIndex, indexedBinaryMsg.BinaryIndex, indexedBinaryMsg.State);
        }

        /// <summary>
        /// The indexed integer handler passes CommandIndex, IntegerIndex and Value to
        /// IIndexedIntegerUpdateable.
        /// </summary>
        private void ProcessIndexedIntegerUpdateMessage(MessageWrapper msgWrapper)
        {
            IndexedIntegerValueMessage indexedIntMsg = msgWrapper.InnerMessage as IndexedIntegerValueMessage;

            IIndexedIntegerUpdateable endptBase = midaLio.EndpointRegistry.FindEndpointByUniqueId(indexedIntMsg.UniqueId) as IIndexedIntegerUpdateable;

            if (endptBase != null)
                endptBase.UpdateIndexedIntegerValue(indexedIntMsg.CommandIndex, indexedIntMsg.IntegerIndex, indexedIntMsg.Value);
        }

        /// <summary>
        /// The indexed string handler passes CommandIndex, StringIndex and StringValue to
        /// IIndexedStringUpdateable.
        /// </summary>
        private void ProcessIndexedStringUpdateMessage(MessageWrapper msgWrapper)
        {
            IndexedStringValueMessage indexedStrMsg = msgWrapper.InnerMessage as IndexedStringValueMessage;

            IIndexedStringUpdateable endptBase= midaLio.EndpointRegistry.FindEndpointByUniqueId(indexedStrMsg.UniqueId) as IIndexedStringUpdateable;

            if (endptBase != null)
                endptBase.UpdateIndexedStringValue(indexedStrMsg.CommandIndex, indexedStrMsg.StringIndex, indexedStrMsg.StringValue);
        }

        /// <summary>
        /// The binary name is passed through exactly as received. This host builds compound names
        /// of the form list@item@property itself only when it sends scripted snapshots.
        /// </summary>
        private void ProcessNamedBinaryUpdateMessage(NamedBinaryStateMessage namedBinaryStateMsg)
        {
            INamedBinaryUpdateable endptBase = midaLio.EndpointRegistry.FindEndpointByUniqueId(namedBinaryStateMsg.UniqueId) as INamedBinaryUpdateable;

            if (endptBase != null)
                endptBase.UpdateNamedBinaryState(namedBinaryStateMsg.BinaryName, namedBinaryStateMsg.State);
        }

        /// <summary>
        /// The named integer handler passes IntegerName and Value unchanged.
        /// </summary>
        private void ProcessNamedIntegerUpdateMessage(NamedIntegerValueMessage namedIntMsg)
        {
            INamedIntegerUpdateable endptBase = midaLio.EndpointRegistry.FindEndpointByUniqueId(namedIntMsg.UniqueId) as INamedIntegerUpdateable;

            if (endptBase != null)
                endptBase.UpdateNamedIntegerValue(namedIntMsg.IntegerName, namedIntMsg.Value);
        }

        /// <summary>
        /// The named string handler passes StringName and StringValue unchanged.
        /// </summary>
        private void ProcessNamedStringUpdateMessage(NamedStringValueMessage namedStrMsg)
        {
            INamedStringUpdateable endptBase = midaLio.EndpointRegistry.FindEndpointByUniqueId(namedStrMsg.UniqueId) as INamedStringUpdateable;

            if (endptBase != null)
                endptBase.UpdateNamedStringValue(namedStrMsg.StringName, namedStrMsg.StringValue);
        }

        /// <summary>
        /// The command name and its Params are passed on unchanged. Whether the command has any
        /// effect is up to the endpoint's TriggerNamedCommand.
        /// </summary>
        private void ProcessNamedValueMessage(NamedCommandMessage namedCommMsg)
        {
            INamedCommandTriggerable endptBase = midaLio.EndpointRegistry.FindEndpointByUniqueId(namedCommMsg.UniqueId) as INamedCommandTriggerable;

            if (endptBase != null)
                endptBase.TriggerNamedCommand(namedCommMsg.CommandName, namedCommMsg.Params);
        }

        /// <summary>
        /// Both branches look up the same unique id, and only the interface cast differs. An
        /// endpoint that implements just one of the two interfaces therefore ignores updates routed
        /// to the other.
        /// </summary>
        private void ProcessComponentBinaryUpdateMessage(ComponentBinaryMessage compBinMsg)
        {
            // A layout id that contains an "s" anywhere is routed to the sub-component interface,
            // and any other id to the plain component interface. Renaming layouts can therefore
            // change which interface receives the update.
            if (compBinMsg.LayoutId.Contains("s"))
            {
                // String.Contains with a string argument is an ordinal, case-sensitive test. So
                // "s1" and "pass" take this branch, while "S1" goes to the plain component
                // interface.
                ISubComponentBinaryUpdateable endptBase = midaLio.EndpointRegistry.FindEndpointByUniqueId(compBinMsg.UniqueId) as ISubComponentBinaryUpdateable;
                if (endptBase != null)
                    endptBase.UpdateSubComponentBinary(compBinMsg.LayoutId ,compBinMsg.ComponentIndex, compBinMsg.CommandIndex, compBinMsg.State);
            }
            else
            {
                // The plain component branch passes the layout id, component index, command index
                // and state.
                IComponentBinaryUpdateable endptBase = midaLio.EndpointRegistry.FindEndpointByUniqueId(compBinMsg.UniqueId) as IComponentBinaryUpdateable;
                if (endptBase != null)
                    endptBase.UpdateComponentBinary(compBinMsg.LayoutId, compBinMsg.ComponentIndex, compBinMsg.CommandIndex, compBinMsg.State);
            }
            
        }

        /// <summary>
        /// The integer variant of the component routing passes Value where the binary variant
        /// passes State.
        /// </summary>
        private void ProcessComponentIntegerUpdateMessage(ComponentIntegerMessage compIntMsg)
        {
            // This uses the same "s" routing rule as the binary handler, so a layout id is treated
            // as a sub-component whenever it contains that letter.
            if (compIntMsg.LayoutId.Contains("s"))
            {
                // Sub-component integer updates receive the full LayoutId, including the "s" that
                // selected this branch.
                ISubComponentIntegerUpdateable endptBase = midaLio.EndpointRegistry.FindEndpointByUniqueId(compIntMsg.UniqueId) as ISubComponentIntegerUpdateable;
                if (endptBase != null)
                    endptBase.UpdateSubComponentInteger(compIntMsg.LayoutId, compIntMsg.ComponentIndex, compIntMsg.CommandIndex, compIntMsg.Value);
            }
            else
            {
                // The plain component integer branch passes the same four arguments as its
                // sub-component counterpart.
                IComponentIntegerUpdateable endptBase = midaLio.EndpointRegistry.FindEndpointByUniqueId(compIntMsg.UniqueId) as IComponentIntegerUpdateable;

                if (endptBase != null)
                    endptBase.UpdateComponentInteger(compIntMsg.LayoutId, compIntMsg.ComponentIndex, compIntMsg.CommandIndex, compIntMsg.Value);
            }
            
        }

        /// <summary>
        /// The string variant names its indices ComponentId and CommandId, but they are passed in
        /// the same positions as the integer and binary variants.
        /// </summary>
        private void ProcessComponentStringUpdateMessage(ComponentStringMessage compStrMsg)
        {
            // This uses the same "s" routing rule as the binary and integer handlers.
            if (compStrMsg.LayoutId.Contains("s"))
            {
                // Sub-component string updates receive the layout id, component id, command id and
                // text.
                ISubComponentStringUpdateable endptBase = midaLio.EndpointRegistry.FindEndpointByUniqueId(compStrMsg.UniqueId) as ISubComponentStringUpdateable;
                if (endptBase != null)
                    endptBase.UpdateSubComponentString(compStrMsg.LayoutId, compStrMsg.ComponentId, compStrMsg.CommandId, compStrMsg.Value);
            }
            else
            {
                // The plain component string branch passes the same arguments to
                // IComponentStringUpdateable.
                IComponentStringUpdateable endptBase = midaLio.EndpointRegistry.FindEndpointByUniqueId(compStrMsg.UniqueId) as IComponentStringUpdateable;
                if (endptBase != null)
                    endptBase.UpdateComponentString(compStrMsg.LayoutId, compStrMsg.ComponentId, compStrMsg.CommandId, compStrMsg.Value);
            }
        }

        /// <summary>
        /// AreaIndex, Command and Password are passed on unchanged. This method does not check the
        /// password itself.
        /// </summary>
        private void ProcessAreaValueMessage(AreaValueMessage valMsg)
        {
            IAreaUpdateable endptBase = midaLio.EndpointRegistry.FindEndpointByUniqueId(valMsg.UniqueId) as IAreaUpdateable;

            if (endptBase != null)
                endptBase.UpdateAreaValue(valMsg.AreaIndex, valMsg.Command, valMsg.Password);
        }

        /// <summary>
        /// Zone messages reuse AreaIndex so that the endpoint can find the zone within its area.
        /// </summary>
        private void ProcessZoneValueMessage(ZoneValueMessage valMsg)
        {
            IZoneUpdateable endptBase = midaLio.EndpointRegistry.FindEndpointByUniqueId(valMsg.UniqueId) as IZoneUpdateable;

            if (endptBase != null)
                endptBase.UpdateBypassZone(valMsg.AreaIndex, valMsg.ZoneIndex, valMsg.Command);
        }

        /// <summary>
        /// The action index is the only payload besides the unique id.
        /// </summary>
        private void ProcessActionTriggerMessage(ActionTriggerMessage actMsg)
        {
            IActionUpdateable endptBase = midaLio.EndpointRegistry.FindEndpointByUniqueId(actMsg.UniqueId) as IActionUpdateable;

            if (endptBase != null)
                endptBase.UpdateActionTrigger(actMsg.ActionIndex);
        }

        /// <summary>
        /// Handles a client's request for the endpoint list. The client's version is always
        /// recorded on its connection state, and its instance id only when the request is accepted.
        /// </summary>
        private void ProcessEndpointQueryMessage(MessageWrapper msgWrapper, uint clientIndex)
        {
            // SendMessageToAllClients later filters on the InstanceId read from this same _conns
            // state for the client.
            ClientConnectionState connState = _conns.GetClientState(clientIndex);

            // Check to see if the compiled SIMPL Home version matches

            EndpointQueryMessage qryRequest = msgWrapper.InnerMessage as EndpointQueryMessage;

            // The version is stored on the connection state before the check runs, so it is
            // recorded even when the check rejects the request.
            connState.SimplHomeVersion = new Version((int)qryRequest.VerMajor, (int)qryRequest.VerMinor);

            // On a major version mismatch the client gets an error collection with no endpoints,
            // and InstanceId is left unchanged.
            if (!CheckForVersionCompatibility(connState.SimplHomeVersion))
            {
                // The error text comes from VersionReporter and includes the client's version and
                // SimplAsmVer. It is sent to this client only.
                this.SendEndpointCollectionErrorResponse(connState.ClientIndex, VersionReporter.MajorErrorString(connState.SimplHomeVersion, SimplAsmVer));
                return;
            }
            
            // MDU clients will not be able to be supported - let's just throw this request away
            
            if (qryRequest.MduFlag)
            {
                // The MDU check runs after the version check, so an MDU client with an
                // incompatible major version gets the version error instead of this one.
                ErrorLog.Error("{0}: A SIMPL MDU client is attempting to request endpoints - ignoring", "SIMPL Home Host");
                this.SendEndpointCollectionErrorResponse(connState.ClientIndex, "You cannot use SIMPL MDU clients with a SIMPL Home host!");
                return;
            }

            // Respond with the requested instance endpoints

            connState.InstanceId = qryRequest.InstanceId;
            
            // EntityFlag chooses between the entity list and the legacy list inside
            // SendEndpointCollectionResponse. The instance id just stored limits which endpoints
            // are included.
            this.SendEndpointCollectionResponse(connState.ClientIndex, connState.InstanceId, qryRequest.EntityFlag);
        }


        /// <summary>
        /// The integer index, value, time and the absolute and ramp-end flags are forwarded
        /// unchanged to IRcbUpdateable.
        /// </summary>
        private void ProcessRcbValueMessage(RcbValueMessage valMsg)
        {
            IRcbUpdateable endptBase = midaLio.EndpointRegistry.FindEndpointByUniqueId(valMsg.UniqueId) as IRcbUpdateable;

            if (endptBase != null)
                endptBase.UpdateRcbValue(valMsg.IntegerIndex, valMsg.Value, valMsg.Time, valMsg.IsAbsolute, valMsg.IsRampEnd);
        }




        /// <summary>
        /// This returns false only for a major discrepancy. A minor discrepancy is logged but still
        /// accepted. The check is called both on S+ initialisation and on every endpoint query.
        /// </summary>
        private bool CheckForVersionCompatibility(Version remoteVersion)
        {
            // Both checks compare the same pair of versions. A major discrepancy returns before
            // the minor check runs, so each call writes at most one of the two reports.
            if (VersionHelper.MajorVersionDiscrepancy(remoteVersion, SimplAsmVer))
            {
                // The report names the host as "SIMPL Home Host" and includes both versions.
                VersionReporter.ReportMajorDiscrepancy("SIMPL Home Host", remoteVersion, SimplAsmVer);
                
                return false;
            }

            // A minor discrepancy is only reported, and the method still returns true.
            if (VersionHelper.MinorVersionDiscrepancy(remoteVersion, SimplAsmVer))
            {
                VersionReporter.ReportMinorDiscrepancy("SIMPL Home Host", remoteVersion, SimplAsmVer);
            }

            return true;
        }



        /// <summary>
        /// Answers a client's request for one endpoint's current state by sending a type-specific
        /// snapshot to that client only.
        /// </summary>
        private void ProcessEndpointInfoQueryMessage(MessageWrapper msgWrapper, uint clientIndex)
        {
            // The query carries only a unique id, and the lookup below searches the whole registry
            // for it, whatever the client's instance id is.
            EndpointInfoQueryMessage queryMessage = msgWrapper.InnerMessage as EndpointInfoQueryMessage;
            // If the endpoint is not found, or its type is not listed in the chain below, no reply
            // is sent at all.
            AEndpoint endpt = midaLio.EndpointRegistry.FindEndpointByUniqueId(queryMessage.UniqueId);

            // A missing endpoint produces no log line as well as no reply.
            if (endpt != null)
            {
                // The order of this chain matters if endpoint classes derive from one another,
                // because the first matching 'is' test wins.
                if (endpt is BasicEndpoint)
                    SendBasicUpdateResponse(clientIndex, endpt as BasicEndpoint);
                else if (endpt is AvDistributionEndpoint)
                    SendAvDistributionUpdateResponse(clientIndex, endpt as AvDistributionEndpoint);
                else if (endpt is SecurityEndpoint)
                    SendSecurityUpdateResponse(clientIndex, endpt as SecurityEndpoint);
                else if (endpt is TstatEndpoint)
                    SendTstatUpdateResponse(clientIndex, endpt as TstatEndpoint);
                else if (endpt is KeypadEndpoint)
                    SendKeypadUpdateResponse(clientIndex, endpt as KeypadEndpoint);
                else if (endpt is DisplayEndpoint)
                    SendDisplayUpdateResponse(clientIndex, endpt as DisplayEndpoint);
                else if (endpt is SourceEndpoint)
                    SendSourceUpdateResponse(clientIndex, endpt as SourceEndpoint);
                else if (endpt is ScriptedEndpoint)
                    SendScriptedUpdateResponse(clientIndex, endpt as ScriptedEndpoint);
                else if (endpt is ModularEndpoint)
                    SendModularUpdateResponse(clientIndex, endpt as ModularEndpoint);
                else if (endpt is LightEndpoint)
                    SendLightUpdateResponse(clientIndex, endpt as LightEndpoint);
                else if (endpt is SceneManagerEndpoint)
                    SendSceneManagerUpdateResponse(clientIndex, endpt as SceneManagerEndpoint);
                else if (endpt is EntryEndpoint)
                    SendEntryUpdateResponse(clientIndex, endpt as EntryEndpoint);
                else if (endpt is LockEndpoint)
                    SendLockUpdateResponse(clientIndex, endpt as LockEndpoint);
                else if (endpt is NvxMultiViewLayoutEndpoint)
                    SendNvxMultiViewLayoutUpdateResponse(clientIndex, endpt as NvxMultiViewLayoutEndpoint);
                else if (endpt is AvReceiverEndpoint)
                    SendAvReceiverUpdateResponse(clientIndex, endpt as AvReceiverEndpoint);
                else if (endpt is NvxMultiViewSwitcherEndpoint)
                    // The switcher only hands requests to the program and keeps no state, so its
                    // update carries none.
                    _outMsgs.Enqueue(clientIndex, new MessageWrapper() { InnerType = MessageId.GenericUpdateMessage, InnerMessage = new GenericUpdateMessage() { UniqueId = endpt.UniqueId } });
            }
        }

        /// <summary>
        /// The inbound handler calls this with the client's index, and the reply goes back to that
        /// client only.
        /// </summary>
        private void SendHeartbeatResponse(uint clientIndex)
        {
            // The heartbeat reply carries the current endpoint hash. A client can compare it with
            // the hash from its last collection to detect that the endpoints have changed.
            int hash = midaLio.EndpointRegistry.GetEndpointHash();

            // The hash is read when the reply is built, so each heartbeat reflects the registry at
            // that moment.
            _outMsgs.Enqueue(
                clientIndex,
                new MessageWrapper()
                {
                    InnerType = MessageId.HeartbeatMessage,
                    InnerMessage = new HeartbeatMessage() { EndpointHash = hash }
                }
                );
        }

        /// <summary>
        /// This builds the endpoint list for one client, filtered by instance id, and tags it with
        /// the host version and the endpoint hash.
        /// </summary>
        private void SendEndpointCollectionResponse(uint clientIndex, uint deviceId, bool reportAgeEntities)
        {
            // m, w, ei and lst are reused on each pass of the loop. A fresh EndpointInfoMessage is
            // assigned to ei for every endpoint included.
            EndpointCollectionMessage m;
            MessageWrapper w;
            EndpointInfoMessage ei;
            List<AEndpoint> lst;

            // The host's major and minor versions come from the endpoint registry, not from
            // SimplAsmVer.
            EndpointCollectionMessage s = new EndpointCollectionMessage();

            s.MajorVer = midaLio.EndpointRegistry.GetHostMajorVersion();

            s.MinorVer = midaLio.EndpointRegistry.GetHostMinorVersion();

            // m and s refer to the same message. The endpoints, hash and text below are all set
            // through m.
            m = s;

            // The entity flag chooses which registry list is reported. The same instance filter is
            // then applied to either list.
            if (reportAgeEntities)
            {
                // Entity endpoints are reported when the client set its entity flag.
                lst = midaLio.EndpointRegistry.GetEntityEndpoints();
            }
            else
            {
                // Otherwise the legacy list is used. The instance filter and the info blocks are
                // the same for either list.
                lst = midaLio.EndpointRegistry.GetLegacyEndpoints();
            }

            // The endpoints are added in the order the registry list gives them.
            foreach (AEndpoint endpt in lst)
            {
                // An endpoint is included when the client asked for every instance (id 0), when
                // the endpoint belongs to every instance (its id is 0), or when the ids match. For
                // example, client 3 receives endpoints with instance 0 or 3, but not 5.
                if (deviceId == 0 || endpt.InstanceId == 0 || endpt.InstanceId == deviceId)
                {
                    // EpointType carries the integer value of the endpoint's type. The switch
                    // below calls GetEndpointType again to choose which info block to fill.
                    ei = new EndpointInfoMessage()
                    {
                        UniqueId = endpt.UniqueId,
                        FriendlyName = endpt.FriendlyName,
                        EpointType = (int)endpt.GetEndpointType()
                    };

                    // Types with no case here, such as the NVX switcher, are still added to the
                    // list but with no type-specific info block.
                    switch (endpt.GetEndpointType())
                    {
                        // Basic

                        case SimplProtocol.Enums.EndpointType.Basic:
                            // Basic endpoints send their tile text and label lists through
                            // ConfigBasicInfo.
                            ei.BasicInfo = ConfigBasicInfo(endpt as BasicEndpoint);
                            break;

                        case SimplProtocol.Enums.EndpointType.AvDistribution:
                            // AV distribution endpoints carry no configuration, only an empty info
                            // block.
                            ei.AvDistInfo = new AvDistInfoMessage();
                            break;

                        case SimplProtocol.Enums.EndpointType.Security:
                            // Security endpoints send their areas, zones and keypad layout through
                            // ConfigSecurityInfo.
                            ei.SecurityInfo = ConfigSecurityInfo(endpt as SecurityEndpoint);
                            break;

                        case SimplProtocol.Enums.EndpointType.Tstat:
                            // Thermostat endpoints send their headers, supported modes and ranges
                            // through ConfigTstatInfo.
                            ei.TstatInfo = ConfigTstatInfo(endpt as TstatEndpoint);
                            break;

                        case SimplProtocol.Enums.EndpointType.Keypad:
                            // Keypad endpoints send their icons, d-pad setup and labels through
                            // ConfigKeypadInfo.
                            ei.KeypadInfo = ConfigKeypadInfo(endpt as KeypadEndpoint);
                            break;

                        case SimplProtocol.Enums.EndpointType.AvReceiver:
                            // AV receivers report their supported properties. Their live values
                            // are sent separately by SendAvReceiverUpdateResponse.
                            ei.AvReceiverInfo = ConfigAvReceiverInfo(endpt as AvReceiverEndpoint);
                            break;

                        case SimplProtocol.Enums.EndpointType.Display:
                            // Display endpoints send only their supported feature set.
                            ei.DisplayInfo = ConfigureDisplayInfo(endpt as DisplayEndpoint);
                            break;

                        case SimplProtocol.Enums.EndpointType.Source:
                            // Source endpoints send the result of GetSupportedValues as their
                            // supported features.
                            ei.SourceInfo = ConfigureSourceInfo(endpt as SourceEndpoint);
                            break;

                        case SimplProtocol.Enums.EndpointType.Scripted:
                            // Scripted endpoints send their UI script, translation and flattened
                            // property tree.
                            ei.ScriptedInfo = ConfigScriptedInfo(endpt as ScriptedEndpoint);
                            break;

                        case SimplProtocol.Enums.EndpointType.Modular:
                            // Modular endpoints send their layouts and component setup through
                            // ConfigModularInfo.
                            ei.ModularInfo = ConfigModularInfo(endpt as ModularEndpoint);
                            break;

                        case SimplProtocol.Enums.EndpointType.Light:
                            // Light endpoints send their device type, CCT limits and ramping flag.
                            ei.LightInfo = ConfigLightInfo(endpt as LightEndpoint);
                            break;

                        case SimplProtocol.Enums.EndpointType.SceneManager:
                            // Scene managers send each scene's name and type.
                            ei.SceneManagerInfo = ConfigSceneManagerInfo(endpt as SceneManagerEndpoint);
                            break;

                        case SimplProtocol.Enums.EndpointType.Entry:
                            // Entry endpoints send only their EntryType.
                            ei.EntryInfo = ConfigEntryInfo(endpt as EntryEndpoint);
                            break;

                        case SimplProtocol.Enums.EndpointType.Lock:
                            // Lock endpoints send only whether PIN codes may use all characters.
                            ei.LockInfo = ConfigLockInfo(endpt as LockEndpoint);
                            break;

                        case SimplProtocol.Enums.EndpointType.NvxMultiViewLayout:
                            ei.NvxMultiViewLayoutInfo = new NvxMultiViewLayoutInfoMessage();
                            // The window sources are copied one by one into the message's own
                            // WindowSources list. The endpoint's array is not assigned to the
                            // message.
                            foreach (ushort source in (endpt as NvxMultiViewLayoutEndpoint).windowSources)
                                ei.NvxMultiViewLayoutInfo.WindowSources.Add(source);
                            break;

                    }

                    // Each included endpoint goes into the same collection that is sent once after
                    // the loop.
                    m.Endpoints.Add(ei);
                }
            }

            // The hash is attached even when the list is empty, so the client still learns the
            // current registry state.
            m.EndpointHash = midaLio.EndpointRegistry.GetEndpointHash();

            // An empty result is not treated as an error. The reply is still sent, with an
            // explanatory message alongside an empty list.
            if (m.Endpoints.Count == 0)
            {
                // The warning and the message text both carry the instance id that was asked for,
                // so instance 0 with an empty registry list reads "instance Id 0".
                ErrorLog.Warn("{0}: Preparing Endpoint Query Response, but the host does not have any associated endpoints for instance Id {1}", "SIMPL Home Host", deviceId);
                m.Message = string.Format("The host does not have any associated endpoints for instance Id {0}", deviceId);
            }

            // The filled collection is wrapped as an EndpointCollectionMessage, the same type the
            // error response uses.
            w = new MessageWrapper()
                    {
                        InnerType = MessageId.EndpointCollectionMessage,
                        InnerMessage = m
                    };

            // The collection goes to the requesting client only.
            _outMsgs.Enqueue(clientIndex, w);
        }

        /// <summary>
        /// The ButtonLabels, ValueLabels and ActionLabels set here are also sent as indexed strings
        /// 15, 17 and 16 by SendBasicUpdateResponse.
        /// </summary>
        private BasicInfoMessage ConfigBasicInfo(BasicEndpoint endpt)
        {
            BasicInfoMessage basicInf = new BasicInfoMessage()
                                            {
                                                Icon = endpt.GetTileIcon(),
                                                Title = endpt.GetTileTitle(),
                                                ButtonHeader = endpt.GetButtonHeader(),
                                                ValueHeader = endpt.GetValueHeader(),
                                                ActionHeader = endpt.GetActionHeader(),
                                                TileLocation = endpt.GetTileLocale(),
                                                ButtonLabels = endpt.ButtonLabels,
                                                ValueLabels = endpt.ValueLabels,
                                                ValueHasToggles = endpt.ValueHasToggles,
                                                ActionLabels = endpt.ActionLabels
                                            };

            return basicInf;
        }

        /// <summary>
        /// Only SupportedFeatures is sent. Mute, volume and input arrive through
        /// SendDisplayUpdateResponse.
        /// </summary>
        private DisplayInfoMessage ConfigureDisplayInfo(DisplayEndpoint endpt)
        {
            DisplayInfoMessage displayInfo = new DisplayInfoMessage()
                                                 {
                                                     SupportedFeatures = endpt.SupportedFeatures
                                                 };

            return displayInfo;
        }

        /// <summary>
        /// Source features come from GetSupportedValues rather than from a property.
        /// </summary>
        private SourceInfoMessage ConfigureSourceInfo(SourceEndpoint endpt)
        {
            SourceInfoMessage sourceInfo = new SourceInfoMessage()
                                                 {
                                                     SupportedFeatures = endpt.GetSupportedValues()
                                                 };

            return sourceInfo;
        }

        /// <summary>
        /// The info is built from GetSupportedProperties. The live states are stored separately on
        /// the endpoint's BinaryStates and IntegerValues.
        /// </summary>
        private AvReceiverInfoMessage ConfigAvReceiverInfo(AvReceiverEndpoint endpt)
        {
            AvReceiverInfoMessage avDistInfo = new AvReceiverInfoMessage()
                                                   {
                                                       SupportedFeatures = endpt.GetSupportedProperties(),
                                                   };

            return avDistInfo;
        }

        /// <summary>
        /// UiDefinition and Translation are sent as they are. The children are then flattened by
        /// AddPropertyInfoMessage into property, action, event and class lists on this same
        /// message.
        /// </summary>
        private ScriptedInfoMessage ConfigScriptedInfo(ScriptedEndpoint endpt)
        {
            ScriptedInfoMessage scriptedInfo = new ScriptedInfoMessage
                                                   {
                                                       UiScript = endpt.UiDefinition,
                                                       TranslationScript = endpt.Translation
                                                   };

            // Add the properties and actions

            foreach (AScriptedElement child in endpt.Children)
                SimplServer.AddPropertyInfoMessage(scriptedInfo, scriptedInfo.PropertyDefinitions, child);

            // The returned message holds the top-level properties in PropertyDefinitions and every
            // class found at any depth in ClassDefinitions.
            return scriptedInfo;
        }

        /// <summary>
        /// This walks the scripted tree recursively. Properties go into the list that is passed in,
        /// which is the top-level list or the list of a nested class. Actions, events and class
        /// definitions always go on the top-level message.
        /// </summary>
        private static void AddPropertyInfoMessage(ScriptedInfoMessage scriptInfoMessage, List<Zenvatix.Ccd.SimplProtocol.Messages.PropertyInfoMessage> propertyDefinitions, AScriptedElement property)
        {
            Zenvatix.Ccd.SimplProtocol.Messages.PropertyInfoMessage propInfo;
            Zenvatix.Ccd.SimplProtocol.Messages.ClassInfoMessage objInfo;
            Zenvatix.Ccd.SimplProtocol.Messages.PropertyInfoMessage objPropInfo;
            
            // The 'is' tests run in order and the first match wins. Each child therefore adds to
            // exactly one list, or to none for commands, objects and unhandled types.
            if (property is ScriptedBinaryProperty)
                propertyDefinitions.Add(
                    new PropertyInfoMessage()
                        {
                            PropertyName = property.ChildName,
                            PropType = PropertyInfoMessage.PropertyType.Binary
                        });
            
            else if (property is ScriptedIntegerProperty)
            {
                // The integer property sends its range as RangeMin, RangeMax and RangeStep. For
                // example, Min 0, Max 100 and Step 5 give those same three numbers in the message.
                ScriptedIntegerProperty intProp = property as ScriptedIntegerProperty;
                
                propertyDefinitions.Add(
                    new PropertyInfoMessage()
                        {
                            PropertyName = property.ChildName,
                            PropType = PropertyInfoMessage.PropertyType.Integer,
                            RangeMin = (int)intProp.Min,
                            RangeMax = (int)intProp.Max,
                            RangeStep = (int)intProp.Step
                        });
            }

            else if (property is ScriptedStringProperty)
                propertyDefinitions.Add(
                    new PropertyInfoMessage()
                        {
                            PropertyName = property.ChildName,
                            PropType = PropertyInfoMessage.PropertyType.String
                        });

            else if (property is ScriptedListProperty)
            {
                // A list property sends its ListValues as the allowed choices and is typed List.
                ScriptedListProperty listProp = property as ScriptedListProperty;

                // propInfo is assigned here but the list entry is what carries the data.
                propertyDefinitions.Add(
                    propInfo = new PropertyInfoMessage()
                        {
                            PropertyName = listProp.ChildName,
                            PropType = PropertyInfoMessage.PropertyType.List,
                            ListValues = listProp.ListValues
                        });
            }

            else if (property is ScriptedAction)
                scriptInfoMessage.ActionLabels.Add(property.ChildName);

            else if (property is ScriptedEvent)
            {
                // At most 10 event labels are kept. For example, a 12th event is logged and
                // dropped, while the first 10 are kept in the order they appear in Children.
                if (scriptInfoMessage.EventLabels.Count < 10)
                    scriptInfoMessage.EventLabels.Add(property.ChildName);
                else
                    midaLio.JalriNex.LogDebugIf(true, "SIMPL Home Host", "AddPropertyInfoMessage", "Too many events defined! (>{0})", 10);
            }

            else if (property is ScriptedObjectListProperty)
            {
                // Object lists are the only case that recurses. Each level of nesting produces one
                // more ClassInfoMessage.
                ScriptedObjectListProperty objList = property as ScriptedObjectListProperty;

                // Each object list produces a class definition named after the child, holding its
                // nested properties. The parent also gets an ObjectList-typed property whose single
                // list value refers to that class by the same name.
                objInfo = new ClassInfoMessage()
                {
                    ClassName = objList.ChildName
                };

                // Children of the object list are added to the class's own PropertyDefinitions.
                // Actions and events found among them still go onto the top-level message.
                foreach (AScriptedElement child in objList.Children)
                    SimplServer.AddPropertyInfoMessage(scriptInfoMessage, objInfo.PropertyDefinitions, child);

                // The class is added only after its children have been processed, so nested
                // classes appear before the classes that contain them.
                scriptInfoMessage.ClassDefinitions.Add(objInfo);

                // The parent property refers to the class by name. For example, an object list
                // called Rooms adds a class Rooms and a property Rooms whose ListValues is a
                // one-item list holding "Rooms".
                propertyDefinitions.Add(
                    objPropInfo = new PropertyInfoMessage()
                                      {
                                          PropertyName = objList.ChildName,
                                          PropType = PropertyInfoMessage.PropertyType.ObjectList,
                                          ListValues = new List<string>() { objList.ChildName }
                                      });
            }

            // The device cannot interpret these any further, therefore they don't have any representation in SIMPL Home
            // They are used internally by the host. Move along.

            else if (property is ScriptedCommand)
            {

            }
            else if (property is ScriptedObject)
            {

            }
            else
                midaLio.JalriNex.LogDebugIf(true, "SIMPL Home Host", "AddPropertyInfoMessage", "Unhandled property type! " + property.GetType().Name, new object[0]);
        }

        /// <summary>
        /// ActionEnabled is the inverse of IsActionBlocked, so a blocked endpoint reports false.
        /// </summary>
        private ModularInfoMessage ConfigModularInfo(ModularEndpoint endpt)
        {
            ModularInfoMessage modInfo = new ModularInfoMessage()
                                             {
                                                 UniqueId = endpt.UniqueId,
                                                 TileLocation = endpt.GetTileLocation(),
                                                 MainLayout = endpt.GetMainLayout(),
                                                 ActionEnabled = !endpt.IsActionBlocked(),
                                             };

            // Iterate through the layouts

            UiLayoutInfoMessage layoutInfo;
            // uiCompInfo is reset for every component key inside the try below.
            UiComponentInfoMessage uiCompInfo;

            // Layouts come from the Values of the endpoint's Layouts dictionary, so their order
            // follows that dictionary's enumeration.
            foreach (UiLayout uiLayout in endpt.Layouts.Values)
            {
                // StringId is taken from the layout's ParentId, and the name, title and subtitle
                // are copied as they are.
                layoutInfo = new UiLayoutInfoMessage();
                layoutInfo.StringId = uiLayout.ParentId;
                layoutInfo.Name = uiLayout.Name;
                layoutInfo.Title = uiLayout.Title;
                layoutInfo.Subtitle = uiLayout.Subtitle;

                // Each component key becomes the UiComponentId. The component itself is looked up
                // by that key for its type, group and setup.
                foreach (uint layoutKey in uiLayout.Components.Keys)
                {
                    // A component that fails to report its setup is logged and left out. The rest
                    // of the layout is still sent.
                    try
                    { 
                        // A fresh message is made for each component, so nothing from a previous
                        // component carries over.
                        uiCompInfo = new UiComponentInfoMessage();
                        

                        uiCompInfo.UiComponentId = layoutKey;
                        uiCompInfo.UiComponentType = uiLayout.Components[layoutKey].UiCpType;
                        uiCompInfo.GroupId = uiLayout.Components[layoutKey].ParentIdRef;

                        // Components that implement IRegisterInitialSetup may add detail. All
                        // others are sent with only id, type and group.
                        IRegisterInitialSetup iRegisterInitialSetup = uiLayout.Components[layoutKey] as IRegisterInitialSetup;
                        if (iRegisterInitialSetup != null)
                        {
                            // ReportSetup's return value replaces uiCompInfo, and that returned
                            // object is the one added to the layout.
                            uiCompInfo = iRegisterInitialSetup.ReportSetup(uiCompInfo);
                        }    
                        
                        layoutInfo.Components.Add(uiCompInfo);
                    }
                    catch (Exception e)
                    {
                        midaLio.JalriNex.LogError("SIMPL Home Host", "ConfigModularInfo", "Layout Error {0}\nStack Trace: {1}", e.Message, e.StackTrace);
                    }
                }

                // A layout is added even when all of its components failed.
                modInfo.Layouts.Add(layoutInfo);
            }

            return modInfo;
        }

        /// <summary>
        /// DpadSelect and BackEnabled are true only when the getter returns exactly 1. Any other
        /// value, 2 for example, gives false.
        /// </summary>
        private KeypadInfoMessage ConfigKeypadInfo(KeypadEndpoint endpt)
        {
            KeypadInfoMessage endptInf = new KeypadInfoMessage()
                                             {
                                                 Icon = endpt.GetTileIcon(),
                                                 SecIcon = endpt.GetSecondaryIcon(),
                                                 Title = endpt.GetTileSubtitle(),
                                                 Status = endpt.GetTileStatus(),
                                                 TileLocation = endpt.GetTileLocation(),
                                                 DpadConfig = endpt.GetDpadConfig(),
                                                 DpadSelect = endpt.GetSelectEnabled() == 1,
                                                 BackEnabled = endpt.GetBackEnabled() == 1,
                                                 ButtonLabels = endpt.ButtonLabels,
                                                 KeypadLabelOne = endpt.GetKeyOneLabel(),
                                                 KeypadLabelTwo = endpt.GetKeyTwoLabel(),
                                             };

            return endptInf;
        }

        /// <summary>
        /// Builds the security definition: areas with their zones, the command list, and the keypad
        /// layout when a keypad is present.
        /// </summary>
        private SecurityInfoMessage ConfigSecurityInfo(SecurityEndpoint endpt)
        {
            SecurityInfoMessage endptInf = new SecurityInfoMessage();

            // Areas (min one field)

            ZoneInfoMessage zoneMsg;
            AreaInfo area;
            Zenvatix.Ccd.SimplProtocol.Messages.AreaInfoMessage areaMsg;
            List<Zenvatix.Ccd.SimplProtocol.Messages.AreaInfoMessage> areaMsgs = new List<Zenvatix.Ccd.SimplProtocol.Messages.AreaInfoMessage>();

            try
            {
                // Any exception while building the areas is caught here. The areas built before
                // the failure are still sent, and the rest are lost.
                foreach (uint key in endpt.GetAreas().Keys)
                {
                    // Each area is looked up from GetAreas by its key.
                    area = endpt.GetAreas()[key];

                    areaMsg = new Zenvatix.Ccd.SimplProtocol.Messages.AreaInfoMessage();
                        
                    // The area message copies only the id and the name. The zones are added next.
                    areaMsg.AreaId = area.AreaId;
                    areaMsg.AreaName = area.AreaName;
                        
                    // Areas with a null or empty zone map are sent with no zones.
                    if (area.GetZones() != null && area.GetZones().Count > 0)
                        foreach (uint key2 in area.GetZones().Keys)
                        {
                            ZoneInfo zone;
                            zone = area.GetZones()[key2];

                            // Each zone keeps its own AreaId as well as being placed under its
                            // area.
                            zoneMsg = new ZoneInfoMessage();
                        
                            zoneMsg.ZoneId = zone.ZoneId;
                            zoneMsg.ZoneName = zone.ZoneName;
                            zoneMsg.AreaId = zone.AreaId;
                            zoneMsg.Type = zone.ZoneType;
                            zoneMsg.SupportsBypass = zone.SupportsBypass;
                            // States is the zone's current state collection, the same one
                            // SendAreaZoneStatesUpdate reads for the snapshot.
                            zoneMsg.States = zone.CurrentState;

                            areaMsg.Zones.Add(zoneMsg);
                        }

                    // An area is added only after all of its zones are in, so an exception
                    // mid-area drops that whole area.
                    areaMsgs.Add(areaMsg);
                }
            }
            catch (Exception e)
            {
                // LogDebugIf is given the condition true, so the exception is always passed to
                // that logger.
                midaLio.JalriNex.LogDebugIf(true, "SIMPL Home Host", "ConfigSecurityInfo", "Exception while adding areas to message: {0}", e);
            }


            // The returned message is built from the unique id, the command list and whatever
            // areas were collected above, even if the loop stopped early.
            endptInf = new SecurityInfoMessage()
            {
                SecurityId = endpt.UniqueId,
                CommandList = endpt.CommandList,
                Areas = areaMsgs
            };


            // Keypad

            if (endpt.GetKeypad() != null)
            {
                // GetKeypad is called once for each field. KeypadPresent tells the client whether
                // the keypad fields are filled.
                endptInf.KeypadPresent = true;
                endptInf.ButtonLabels = endpt.GetKeypad().BttnLabels;
                endptInf.LedLabels = endpt.GetKeypad().LedLabels;
                endptInf.ButtonIcons = endpt.GetKeypad().BttnIcons;
                endptInf.LedColours = endpt.GetKeypad().LedColours;
                endptInf.AlphaKeys = endpt.GetKeypad().AlphaKeys;
                endptInf.LeftExtraKeyLabel = endpt.GetKeypad().LeftExtraKeypadLabel;
                endptInf.RightExtraKeyLabel = endpt.GetKeypad().RightExtraKeypadLabel;
                endptInf.ArrowKeySetup = endpt.GetKeypad().ArrowKeySetup;
            }
            else
                endptInf.KeypadPresent = false;

            return endptInf;
        }

        /// <summary>
        /// Ranges, units, tile location and the mode, fan and schedule flags and labels come
        /// straight from the endpoint. The current temperatures and setpoints are sent by
        /// SendTstatUpdateResponse.
        /// </summary>
        private TstatInfoMessage ConfigTstatInfo(TstatEndpoint endpt)
        {
            TstatInfoMessage hvacInfo = new TstatInfoMessage()
                                            {
                                                Title = endpt.GetTitle(),
                                                ClimateHeader = endpt.GetClHeader(),
                                                FloorHeatingHeader = endpt.GetFlHeader(),
                                                HumidityHeader = endpt.GetHumHeader(),
                                                ClimateSupportedModes = endpt.ModeFlags,
                                                ClimateSupportedFans = endpt.FanFlags,
                                                ClimateSupportedSchedules = endpt.ScheduleFlags,
                                                ClimateModeLabels = endpt.ModeLabels,
                                                ClimateFanLabels = endpt.FanLabels,
                                                ClimateScheduleLabels = endpt.ScheduleLabels,
                                                ClimateBoostLabel = endpt.GetBoostLabel(),
                                                ClimateUnits = endpt.GetUnits(),
                                                RangeLowerBounds = endpt.GetRangeMin(),
                                                RangeUpperBounds = endpt.GetRangeMax(),
                                                TileLocation = endpt.GetTileLocation(),
                                                StepSizeX10 = endpt.GetStepSize()
                                            };

            return hvacInfo;
        }

        /// <summary>
        /// The light type, CCT limits and ramping flag are sent once. Intensity, hue, saturation
        /// and on-state come through SendLightUpdateResponse.
        /// </summary>
        private LightInfoMessage ConfigLightInfo(LightEndpoint endpt)
        {
            LightInfoMessage liteInfo = new LightInfoMessage()
                                            {
                                                Type = endpt.GetDeviceType(),
                                                TempMax = endpt.GetCctMax(),
                                                TempMin = endpt.GetCctMin(),
                                                RampingEnabled = endpt.IsRampingEnabled()
                                            };

            return liteInfo;
        }

        /// <summary>
        /// Only the names and types of the scenes are sent here. Which scenes are active is sent by
        /// SendSceneManagerUpdateResponse.
        /// </summary>
        private SceneManagerInfoMessage ConfigSceneManagerInfo(SceneManagerEndpoint endpt)
        {
            SceneManagerInfoMessage sceneInfo = new SceneManagerInfoMessage();
            
            // Scenes are taken in the order of the dictionary's values.
            foreach (Scene item in endpt.Scenes.Values)
            {
                sceneInfo.Scenes.Add(new SceneInfoMessage()
                                         {
                                             Name = item.GetSceneName(),
                                             Type = item.GetSceneType(),
                                         });
            }

            return sceneInfo;
        }

        /// <summary>
        /// The entry definition carries only the EntryType. State and error go in the update reply.
        /// </summary>
        private EntryInfoMessage ConfigEntryInfo(EntryEndpoint endpt)
        {
            EntryInfoMessage entryInfo = new EntryInfoMessage()
            {
                EntryType = endpt.EntryType
            };

            return entryInfo;
        }

        /// <summary>
        /// The lock definition carries only the PIN character flag. All other lock values go in the
        /// update reply.
        /// </summary>
        private LockInfoMessage ConfigLockInfo(LockEndpoint endpt)
        {
            LockInfoMessage lockInfo = new LockInfoMessage()
                                            {
                                                PinCodeSupportsAllCharacters = endpt.GetPinSupportsAllCharacters()
                                            };

            return lockInfo;
        }

        /// <summary>
        /// The error response reuses the collection message type with no endpoints and no hash, so
        /// the client still learns the host version.
        /// </summary>
        private void SendEndpointCollectionErrorResponse(uint clientIndex, string message)
        {
            // The error reply is queued for the one client given, and it has an empty endpoint
            // list.
            _outMsgs.Enqueue(
                clientIndex,
                new MessageWrapper()
                    {
                        InnerType = MessageId.EndpointCollectionMessage,
                        InnerMessage = new EndpointCollectionMessage()
                                        {
                                            Message = message,
                                            MajorVer = midaLio.EndpointRegistry.GetHostMajorVersion(),
                                            MinorVer = midaLio.EndpointRegistry.GetHostMinorVersion()
                                        }
                    }
                );
        }

        /// <summary>
        /// Builds an AV distribution snapshot from the endpoint's MuteStates and VolumeLevels
        /// arrays.
        /// </summary>
        private void SendAvDistributionUpdateResponse(uint clientIndex, AvDistributionEndpoint endpt)
        {
            IndexedBinaryStateMessage indexMsg;
            IndexedIntegerValueMessage idicMsg;

            GenericUpdateMessage guMsg = new GenericUpdateMessage()
            {
                UniqueId = endpt.UniqueId
            };

            // Each mute state is sent as indexed binary command 1, and each volume level as
            // indexed integer command 4. Outputs are numbered from 1, as in the live updates, so
            // array position 0 goes out as output 1.
            for (uint i = 0; i < endpt.MuteStates.Length; ++i)
            {
                // Each entry repeats the endpoint's UniqueId, as every item in these snapshot
                // messages does.
                guMsg.IndexedBinaryStates.Add(indexMsg = new IndexedBinaryStateMessage()
                {
                    UniqueId = endpt.UniqueId,
                    CommandIndex = 1,
                    BinaryIndex = i + 1,
                    State = endpt.MuteStates[i]
                });
            }

            // Volume levels have their own loop and counter, so the two arrays may differ in
            // length. For example, 2 mutes and 4 volumes give mute outputs 1–2 and volume outputs
            // 1–4.
            for (uint j = 0; j < endpt.VolumeLevels.Length; ++j)
            {
                guMsg.IndexedIntegerValues.Add(idicMsg = new IndexedIntegerValueMessage()
                {
                    UniqueId = endpt.UniqueId,
                    CommandIndex = 4,
                    IntegerIndex = j + 1,
                    Value = endpt.VolumeLevels[j]
                });
            }

            _outMsgs.Enqueue(
                clientIndex,
                new MessageWrapper()
                {
                    InnerType = MessageId.GenericUpdateMessage,
                    InnerMessage = guMsg
                }
                );
        }

        /// <summary>
        /// Snapshot of an AV receiver, built from the binary and integer values the endpoint holds.
        /// </summary>
        private void SendAvReceiverUpdateResponse(uint clientIndex, AvReceiverEndpoint endpt)
        {
            GenericUpdateMessage guMsg = new GenericUpdateMessage()
            {
                UniqueId = endpt.UniqueId
            };

            // The last state sent on each binary join and integer index, as the live updates sent
            // it.
            foreach (KeyValuePair<uint, bool> state in endpt.BinaryStates)
                guMsg.BinaryStates.Add(new BinaryStateMessage() { UniqueId = endpt.UniqueId, BinaryIndex = state.Key, State = state.Value });
            // The integer values follow the binary states, each keyed by its own index.
            foreach (KeyValuePair<uint, uint> value in endpt.IntegerValues)
                guMsg.IntegerValues.Add(new IntegerValueMessage() { UniqueId = endpt.UniqueId, IntegerIndex = value.Key, Value = value.Value });

            _outMsgs.Enqueue(
                clientIndex,
                new MessageWrapper()
                {
                    InnerType = MessageId.GenericUpdateMessage,
                    InnerMessage = guMsg
                }
                );
        }

        /// <summary>
        /// Builds the basic tile snapshot. Buttons, values, toggles and disables go out as indexed
        /// binaries or plain integers, and icons, text boxes and labels as indexed strings.
        /// </summary>
        private void SendBasicUpdateResponse(uint clientIndex, BasicEndpoint endpt)
        {
            IndexedBinaryStateMessage indexBinaryStateMsg;
            IntegerValueMessage intValMsg;
            IndexedBinaryStateMessage indexBinaryVametadataMsg;
            IndexedStringValueMessage idicMsg;
            IndexedStringValueMessage idictMsg;
            IndexedStringValueMessage idictMsg2;
            IndexedStringValueMessage idictMsg3;
            IndexedStringValueMessage idictMsg4;
            IndexedStringValueMessage idictMsg5;
            IndexedStringValueMessage idictMsg6;
            IndexedBinaryStateMessage indexBinaryStateMsgDis;
            IndexedBinaryStateMessage indexBinaryStateMsgDis2;
            
            // Every list below adds to this single GenericUpdateMessage, which is enqueued once at
            // the end.
            GenericUpdateMessage guMsg = new GenericUpdateMessage()
            {
                UniqueId = endpt.UniqueId
            };

            // In the basic tile snapshot, command indices 2–6 are binary groups and 11–17 are
            // string groups. The item index is the position in each list, starting at 0.
            for (uint i = 0; i < endpt.ButtonStates.Count; ++i)
            {
                // The state is read with an int index, while BinaryIndex keeps the uint counter.
                // Both start at 0, so the third button is sent with BinaryIndex 2.
                guMsg.IndexedBinaryStates.Add(indexBinaryStateMsg = new IndexedBinaryStateMessage()
                {
                    UniqueId = endpt.UniqueId,
                    CommandIndex = 2,
                    BinaryIndex = i,
                    State = endpt.ButtonStates[(int)i]
                });
            }

            for (uint j = 0; j < endpt.Values.Count; ++j)
            {
                // Values go out as plain integers with IntegerIndex equal to their position. For
                // example, the second value uses index 1.
                guMsg.IntegerValues.Add(intValMsg = new IntegerValueMessage()
                {
                    UniqueId = endpt.UniqueId,
                    IntegerIndex = j,
                    Value = endpt.Values[(int)j]
                });

                // ValueHasToggles and ValueStates are indexed by the Values index, so both must be
                // at least as long as Values. A toggle state is sent only for values whose flag is
                // set.
                if (endpt.ValueHasToggles[(int)j])
                {
                    // The toggle state shares its BinaryIndex with the value's IntegerIndex, under
                    // command 3.
                    guMsg.IndexedBinaryStates.Add(indexBinaryVametadataMsg = new IndexedBinaryStateMessage()
                    {
                        UniqueId = endpt.UniqueId,
                        CommandIndex = 3,
                        BinaryIndex = j,
                        State = endpt.ValueStates[(int)j]
                    });
                }
            }

            // Icons use command 11, the first of the indexed string groups.
            for (uint j = 0; j < endpt.Icons.Count; j++)
            {
                guMsg.IndexedStringValues.Add(idicMsg = new IndexedStringValueMessage()
                {
                    UniqueId = endpt.UniqueId,
                    CommandIndex = 11,
                    StringIndex = j,
                    StringValue = endpt.Icons[(int)j]
                });
            }
            
            // The tile icon and status are plain strings at indices 9 and 10, outside the indexed
            // groups.
            guMsg.StringValues.Add(new StringValueMessage() { UniqueId = endpt.UniqueId, StringIndex = 9 , StringValue = endpt.GetTileIcon()});
            guMsg.StringValues.Add(new StringValueMessage() {UniqueId = endpt.UniqueId, StringIndex = 10 , StringValue = endpt.GetTileStatus()});

            // TextBoxOne, TextBoxTwo and TextBoxThree are arrays indexed by the uint counter
            // directly. The other groups are lists indexed through an int cast.
            for (uint j = 0; j < endpt.TextBoxOne.Length; j++)
            {
                guMsg.IndexedStringValues.Add(idictMsg = new IndexedStringValueMessage()
                {
                    UniqueId = endpt.UniqueId,
                    CommandIndex = 12,
                    StringIndex = j,
                    StringValue = endpt.TextBoxOne[j]
                });
            }

            for (uint j = 0; j < endpt.TextBoxTwo.Length; j++)
            {
                guMsg.IndexedStringValues.Add(idictMsg2 = new IndexedStringValueMessage()
                {
                    UniqueId = endpt.UniqueId,
                    CommandIndex = 13,
                    StringIndex = j,
                    StringValue = endpt.TextBoxTwo[j]
                });
            }

            for (uint j = 0; j < endpt.TextBoxThree.Length; j++)
            {
                guMsg.IndexedStringValues.Add(idictMsg3 = new IndexedStringValueMessage()
                {
                    UniqueId = endpt.UniqueId,
                    CommandIndex = 14,
                    StringIndex = j,
                    StringValue = endpt.TextBoxThree[j]
                });
            }

            // Action labels (16) are added before button labels (15), so the order of the list
            // does not follow the command index.
            for (uint j = 0; j < endpt.ActionLabels.Count; j++)
            {
                guMsg.IndexedStringValues.Add(idictMsg4 = new IndexedStringValueMessage()
                {
                    UniqueId = endpt.UniqueId,
                    CommandIndex = 16,
                    StringIndex = j,
                    StringValue = endpt.ActionLabels[(int)j]
                });
            }

            for (uint j = 0; j < endpt.ButtonLabels.Count; j++)
            {
                guMsg.IndexedStringValues.Add(idictMsg5 = new IndexedStringValueMessage()
                {
                    UniqueId = endpt.UniqueId,
                    CommandIndex = 15,
                    StringIndex = j,
                    StringValue = endpt.ButtonLabels[(int)j]
                });
            }

            // Value labels use command 17, the last of the string groups.
            for (uint j = 0; j < endpt.ValueLabels.Count; j++)
            {
                guMsg.IndexedStringValues.Add(idictMsg6 = new IndexedStringValueMessage()
                {
                    UniqueId = endpt.UniqueId,
                    CommandIndex = 17,
                    StringIndex = j,
                    StringValue = endpt.ValueLabels[(int)j]
                });
            }

            // Action disables use command 4, one entry per ActionDisable item starting at index 0.
            for (uint j = 0; j < endpt.ActionDisable.Count; j++)
            {
                guMsg.IndexedBinaryStates.Add(new IndexedBinaryStateMessage()
                {
                    UniqueId = endpt.UniqueId,
                    BinaryIndex = j,
                    CommandIndex = 4,
                    State = endpt.ActionDisable[(int)j]
                });
            }

            // Toggle disables use command 5.
            for (uint j = 0; j < endpt.ToggleDisable.Count; j++)
            {
                guMsg.IndexedBinaryStates.Add(indexBinaryStateMsgDis = new IndexedBinaryStateMessage()
                {
                    UniqueId = endpt.UniqueId,
                    BinaryIndex = j,
                    CommandIndex = 5,
                    State = endpt.ToggleDisable[(int)j]
                });
            }

            // Value disables use command 6.
            for (uint j = 0; j < endpt.ValueDisable.Count; j++)
            {
                guMsg.IndexedBinaryStates.Add(indexBinaryStateMsgDis2 = new IndexedBinaryStateMessage()
                {
                    UniqueId = endpt.UniqueId,
                    BinaryIndex = j,
                    CommandIndex = 6,
                    State = endpt.ValueDisable[(int)j]
                });
            }
                        
            _outMsgs.Enqueue(
                clientIndex,
                new MessageWrapper()
                {
                    InnerType = MessageId.GenericUpdateMessage,
                    InnerMessage = guMsg
                }
                );
        }

        /// <summary>
        /// Keypad string indices differ from the basic tile's: icon 8, status 9, secondary icon 10,
        /// then the text header and the header, tile and footer labels at 13 to 16.
        /// </summary>
        private void SendKeypadUpdateResponse(uint clientIndex, KeypadEndpoint endpt)
        {
            IndexedStringValueMessage idicMsg;
            IndexedStringValueMessage idictMsg;
            
            GenericUpdateMessage guMsg = new GenericUpdateMessage()
                                         {
                                             UniqueId = endpt.UniqueId
                                         };
            
            guMsg.StringValues.Add(new StringValueMessage() { UniqueId = endpt.UniqueId, StringIndex = 8 , StringValue = endpt.GetTileIcon()});
            guMsg.StringValues.Add(new StringValueMessage() { UniqueId = endpt.UniqueId, StringIndex = 10 , StringValue = endpt.GetSecondaryIcon()});
            guMsg.StringValues.Add(new StringValueMessage() { UniqueId = endpt.UniqueId, StringIndex = 9 , StringValue = endpt.GetTileStatus()});
            guMsg.StringValues.Add(new StringValueMessage() { UniqueId = endpt.UniqueId, StringIndex = 13 , StringValue = endpt.GetTextHeader()});
            guMsg.StringValues.Add(new StringValueMessage() { UniqueId = endpt.UniqueId, StringIndex = 14, StringValue = endpt.GetHeaderLabel()});
            guMsg.StringValues.Add(new StringValueMessage() { UniqueId = endpt.UniqueId, StringIndex = 15 , StringValue = endpt.GetTileLabel()});
            guMsg.StringValues.Add(new StringValueMessage() { UniqueId = endpt.UniqueId, StringIndex = 16 , StringValue = endpt.GetFooterLabel()});

            // Keypad icons use command 12 and button labels use command 11. These are the reverse
            // of the basic tile, where icons are 11 and button labels are 15.
            for (uint j = 0; j < endpt.Icons.Count; j++)
            {
                guMsg.IndexedStringValues.Add(idicMsg = new IndexedStringValueMessage()
                {
                    UniqueId = endpt.UniqueId,
                    CommandIndex = 12,
                    StringIndex = j,
                    StringValue = endpt.Icons[(int)j]
                });
            }

            for (uint j = 0; j < endpt.ButtonLabels.Count; j++)
            {
                guMsg.IndexedStringValues.Add(idictMsg = new IndexedStringValueMessage()
                {
                    UniqueId = endpt.UniqueId,
                    CommandIndex = 11,
                    StringIndex = j,
                    StringValue = endpt.ButtonLabels[(int)j]
                });
            }
            
            _outMsgs.Enqueue(
                clientIndex,
                new MessageWrapper()
                {
                    InnerType = MessageId.GenericUpdateMessage,
                    InnerMessage = guMsg
                }
                );
        }

        /// <summary>
        /// Security snapshot: keypad text, then area, zone, alarm and LED states, all sent in one
        /// generic update.
        /// </summary>
        private void SendSecurityUpdateResponse(uint clientIndex, SecurityEndpoint endpt)
        {
            IndexedIntegerValueMessage intValMsg;
            
            GenericUpdateMessage guMsg = new GenericUpdateMessage()
                                         {
                                             UniqueId = endpt.UniqueId
                                         };

            // The keypad text is the only plain string, at index 9.
            guMsg.StringValues.Add(new StringValueMessage() {UniqueId = endpt.UniqueId, StringIndex = 9 , StringValue = endpt.KeypadText});
            
            // Area states, zone states and alarm states all go into the same indexed-integer list.
            // They are told apart only by command index: 1, 12 and 2.
            SendAreaStatesUpdate(endpt, guMsg);
            // SendZoneStatesUpdate here is the overload that walks every area.
            SendZoneStatesUpdate(endpt, guMsg);
            // Alarm states are keyed by their dictionary key, which becomes the integer index
            // under command 2.
            foreach (uint key in endpt.AlarmStates.Keys)
            {
                guMsg.IndexedIntegerValues.Add(intValMsg = new IndexedIntegerValueMessage()
                                                               {
                                                                   UniqueId = endpt.UniqueId,
                                                                   IntegerIndex = key,
                                                                   Value = endpt.AlarmStates[key],
                                                                   CommandIndex = 2
                                                               });
            }
            // LED states are taken by list position from 0, under command 6.
            for (int num = 0; num < endpt.LedStates.Count; num++)
            {
                guMsg.IndexedIntegerValues.Add(intValMsg = new IndexedIntegerValueMessage()
                {
                    UniqueId = endpt.UniqueId,
                    IntegerIndex = (uint)num,
                    Value = endpt.LedStates[num],
                    CommandIndex = 6
                });
            }


            _outMsgs.Enqueue(
                clientIndex,
                new MessageWrapper()
                                         {
                                             InnerType = MessageId.GenericUpdateMessage,
                                             InnerMessage = guMsg
                                         }
                );
        }

        /// <summary>
        /// Each area state uses its dictionary key as the integer index under command 1.
        /// </summary>
        private void SendAreaStatesUpdate(SecurityEndpoint endpt, GenericUpdateMessage guMsg)
        {
            IndexedIntegerValueMessage intValMsg;
            
            foreach (uint key in endpt.AreaStates.Keys)
            {
                guMsg.IndexedIntegerValues.Add(intValMsg = new IndexedIntegerValueMessage()
                                                               {
                                                                   UniqueId = endpt.UniqueId,
                                                                   IntegerIndex = key,
                                                                   Value = endpt.AreaStates[key],
                                                                   CommandIndex = 1
                                                               });
            }
        }

        /// <summary>
        /// This overload walks every area. SendAreaZoneStatesUpdate then walks that area's zones
        /// and calls the per-zone overload.
        /// </summary>
        private void SendZoneStatesUpdate(SecurityEndpoint endpt, GenericUpdateMessage guMsg)
        {
            foreach (AreaInfo area in endpt.GetAreas().Values)
            {
                // Areas with no zones, and zones with no current state, produce no entries.
                if (area.GetZones() != null && area.GetZones().Count > 0)
                    SendAreaZoneStatesUpdate(endpt, area, guMsg);
            }
        }

        /// <summary>
        /// This is the middle of the three-step walk: one area's zones.
        /// </summary>
        private void SendAreaZoneStatesUpdate(SecurityEndpoint endpt, AreaInfo area, GenericUpdateMessage guMsg)
        {
            foreach (ZoneInfo zone in area.GetZones().Values)
            {
                if (zone.CurrentState != null && zone.CurrentState.Count > 0)
                    SendZoneStatesUpdate(endpt, zone, guMsg);
            }
        }

        /// <summary>
        /// The per-zone overload adds one entry for each state value in CurrentState.
        /// </summary>
        private void SendZoneStatesUpdate(SecurityEndpoint endpt, ZoneInfo zone, GenericUpdateMessage guMsg)
        {
            IndexedIntegerValueMessage intValMsg;
            
            // Every zone state is sent under command 12 with the zone id as the index. A zone with
            // several states therefore produces several entries that share one index.
            foreach (int state in zone.CurrentState)
            {
                guMsg.IndexedIntegerValues.Add(intValMsg = new IndexedIntegerValueMessage()
                                                               {
                                                                   UniqueId = endpt.UniqueId,
                                                                   IntegerIndex = zone.ZoneId,
                                                                   Value = (uint)state,
                                                                   CommandIndex = 12
                                                               });
            }
        }

        /// <summary>
        /// Thermostat snapshot. The integers go to indices 3 to 11, the two toggle buttons to
        /// binaries 1 and 2, and the status and label texts to strings 13, 14 and 17 to 24.
        /// </summary>
        private void SendTstatUpdateResponse(uint clientIndex, TstatEndpoint endpt)
        {
            IntegerValueMessage intValMsg;
            IntegerValueMessage intValMsg2;
            IntegerValueMessage intValMsg3;
            IntegerValueMessage intValMsg4;
            IntegerValueMessage intValMsg5;
            IntegerValueMessage intValMsg6;
            IntegerValueMessage intValMsg7;
            IntegerValueMessage intValMsg8;
            BinaryStateMessage binStateMssg1;
            BinaryStateMessage binStateMssg2;
            StringValueMessage strValMsg;
            StringValueMessage strValMsg2;
            StringValueMessage strValMsg3;
            StringValueMessage strValMsg4;
            StringValueMessage strValMsg5;
            StringValueMessage strValMsg6;
            StringValueMessage strValMsg7;
            StringValueMessage strValMsg8;
            StringValueMessage strValMsg9;
            StringValueMessage strValMsg10;

            GenericUpdateMessage guMsg = new GenericUpdateMessage()
            {
                UniqueId = endpt.UniqueId
            };

            // The room temperature, setpoints and demand level are cast to uint. They are added in
            // the order 8, 10, 9, 11, 7, not by index.
            guMsg.IntegerValues.Add(intValMsg = new IntegerValueMessage() { UniqueId = endpt.UniqueId, IntegerIndex = 8, Value = (uint) endpt.GetRoomTemp() });
            guMsg.IntegerValues.Add(intValMsg2 = new IntegerValueMessage() { UniqueId = endpt.UniqueId, IntegerIndex = 10, Value = (uint)endpt.GetHeatSetPoint() });
            guMsg.IntegerValues.Add(intValMsg3 = new IntegerValueMessage() { UniqueId = endpt.UniqueId, IntegerIndex = 9,  Value = (uint)endpt.GetCoolSetPoint() });
            guMsg.IntegerValues.Add(intValMsg4 = new IntegerValueMessage() { UniqueId = endpt.UniqueId, IntegerIndex = 11, Value = (uint)endpt.GetAutoSetPoint() });
            guMsg.IntegerValues.Add(intValMsg5 = new IntegerValueMessage() { UniqueId = endpt.UniqueId, IntegerIndex = 7 , Value = (uint)endpt.GetDemandLevel() });
            // Mode, fan and schedule are enums. They are cast to int first, and then to uint for
            // the message.
            guMsg.IntegerValues.Add(intValMsg6 = new IntegerValueMessage() { UniqueId = endpt.UniqueId, IntegerIndex = 3 , Value = (uint)(int)endpt.GetMode() });
            guMsg.IntegerValues.Add(intValMsg7 = new IntegerValueMessage() { UniqueId = endpt.UniqueId, IntegerIndex = 4 , Value = (uint)(int)endpt.GetFan() });
            guMsg.IntegerValues.Add(intValMsg8 = new IntegerValueMessage() { UniqueId = endpt.UniqueId, IntegerIndex = 5 , Value = (uint)(int)endpt.GetSchedule() });
            // The floor heating button state uses binary 1 and the humidity button state uses
            // binary 2.
            guMsg.BinaryStates.Add(binStateMssg1 = new BinaryStateMessage() { UniqueId = endpt.UniqueId, BinaryIndex = 1 , State = endpt.FlButtonState });
            guMsg.BinaryStates.Add(binStateMssg2 = new BinaryStateMessage() { UniqueId = endpt.UniqueId, BinaryIndex = 2 , State = endpt.HumButtonState });
            
            // The strings are also added out of index order. The tile status at 17 comes before
            // the thermostat status at 13.
            guMsg.StringValues.Add(strValMsg = new StringValueMessage() { UniqueId = endpt.UniqueId, StringIndex = 17 , StringValue = endpt.GetTileStatus()});
            guMsg.StringValues.Add(strValMsg2 = new StringValueMessage() { UniqueId = endpt.UniqueId, StringIndex = 13 , StringValue = endpt.GetTstatStatus()});
            guMsg.StringValues.Add(strValMsg3 = new StringValueMessage() { UniqueId = endpt.UniqueId, StringIndex = 18 , StringValue = endpt.GetBoostIcon()});
            guMsg.StringValues.Add(strValMsg4 = new StringValueMessage() { UniqueId = endpt.UniqueId, StringIndex = 14 , StringValue = endpt.GetModeText()});
            guMsg.StringValues.Add(strValMsg5 = new StringValueMessage() { UniqueId = endpt.UniqueId, StringIndex = 19, StringValue = endpt.GetModeLabel()});
            guMsg.StringValues.Add(strValMsg6 = new StringValueMessage() { UniqueId = endpt.UniqueId, StringIndex = 20, StringValue = endpt.GetFanLabel()});
            guMsg.StringValues.Add(strValMsg7 = new StringValueMessage() { UniqueId = endpt.UniqueId, StringIndex = 21, StringValue = endpt.GetScheduleLabel()});
            guMsg.StringValues.Add(strValMsg8 = new StringValueMessage() { UniqueId = endpt.UniqueId, StringIndex = 22, StringValue = endpt.GetToggleOneLabel()});
            guMsg.StringValues.Add(strValMsg9 = new StringValueMessage() { UniqueId = endpt.UniqueId, StringIndex = 23, StringValue = endpt.GetToggleTwoLabel()});
            guMsg.StringValues.Add(strValMsg10 = new StringValueMessage() { UniqueId = endpt.UniqueId, StringIndex = 24, StringValue = endpt.GetRsLwLabel()});
            

            _outMsgs.Enqueue(
                clientIndex,
                new MessageWrapper()
                {
                    InnerType = MessageId.GenericUpdateMessage,
                    InnerMessage = guMsg
                }
                );
        }

        /// <summary>
        /// Display snapshot: mute state as binary 5, volume as integer 8 and video input as integer
        /// 9.
        /// </summary>
        private void SendDisplayUpdateResponse(uint clientIndex, DisplayEndpoint endpt)
        {
            BinaryStateMessage binaryStateMsg;
            IntegerValueMessage intValMsg;
            IntegerValueMessage intValMsg2;

            GenericUpdateMessage guMsg = new GenericUpdateMessage()
                                         {
                                             UniqueId = endpt.UniqueId
                                         };

            guMsg.BinaryStates.Add(binaryStateMsg = new BinaryStateMessage() { UniqueId = endpt.UniqueId, BinaryIndex = 5 ,State = endpt.MuteState});
            guMsg.IntegerValues.Add(intValMsg = new IntegerValueMessage() { UniqueId = endpt.UniqueId, IntegerIndex = 8, Value = endpt.VolumeLevel });
            guMsg.IntegerValues.Add(intValMsg2 = new IntegerValueMessage() { UniqueId = endpt.UniqueId, IntegerIndex = 9, Value = endpt.VideoInput });

            _outMsgs.Enqueue(
                clientIndex,
                new MessageWrapper()
                    {
                        InnerType = MessageId.GenericUpdateMessage,
                        InnerMessage = guMsg
                    }
                );
        }

        /// <summary>
        /// Source snapshot: power as binary 4, mute as binary 1 and volume as integer 8.
        /// </summary>
        private void SendSourceUpdateResponse(uint clientIndex, SourceEndpoint endpt)
        {
            BinaryStateMessage binaryStateMsg;
            BinaryStateMessage binaryStateMsg2;
            IntegerValueMessage intValMsg;

            GenericUpdateMessage guMsg = new GenericUpdateMessage()
            {
                UniqueId = endpt.UniqueId
            };

            guMsg.BinaryStates.Add(binaryStateMsg = new BinaryStateMessage() { UniqueId = endpt.UniqueId, BinaryIndex = 4, State = endpt.powerOn });
            guMsg.BinaryStates.Add(binaryStateMsg2 = new BinaryStateMessage() { UniqueId = endpt.UniqueId, BinaryIndex = 1, State = endpt.muteOn });
            guMsg.IntegerValues.Add(intValMsg = new IntegerValueMessage() { UniqueId = endpt.UniqueId, IntegerIndex = 8, Value = endpt.volumeLevel});

            _outMsgs.Enqueue(
                clientIndex,
                new MessageWrapper()
                {
                    InnerType = MessageId.GenericUpdateMessage,
                    InnerMessage = guMsg
                }
                );
        }

        /// <summary>
        /// The scripted snapshot is wrapped in a ScriptedUpdateMessage rather than sent as a plain
        /// generic update. This lets it also list the object instances.
        /// </summary>
        private void SendScriptedUpdateResponse(uint clientIndex, ScriptedEndpoint endpt)
        {
            ScriptedObjectListProperty objList;
            NamedBinaryStateMessage namedBinaryStateMsg;
            NamedIntegerValueMessage namedIntMsg;
            NamedStringValueMessage namedStrMsg;
            NamedBinaryStateMessage namedBinaryStateMsg2;
            NamedIntegerValueMessage namedIntMsg2;
            NamedStringValueMessage namedStrMsg2;
            Dictionary<string, APropertyStore> dict1;

            GenericUpdateMessage guMsg = new GenericUpdateMessage()
                                             {
                                                 UniqueId = endpt.UniqueId
                                             };

            // scriptUpdateMsg holds guMsg as PropertyValues, so the values added to guMsg's lists
            // below are carried in the sent message.
            ScriptedUpdateMessage scriptUpdateMsg = new ScriptedUpdateMessage()
                                                        {
                                                            UniqueId = endpt.UniqueId,
                                                            PropertyValues = guMsg
                                                        };

            // Add our property values
            
            foreach (AScriptedElement child in endpt.Children)
            {
                // Named values use the property name as the key. Object list entries are keyed as
                // "list@item@property", for example "Rooms@3@Power".
                if (child is ScriptedBinaryProperty)
                {
                    // Binary properties send their CurrentState under their own name.
                    ScriptedBinaryProperty binary = child as ScriptedBinaryProperty;

                    guMsg.NamedBinaryStates.Add(namedBinaryStateMsg = new NamedBinaryStateMessage()
                                            {
                                                UniqueId = endpt.UniqueId,
                                                BinaryName = binary.ChildName,
                                                State = binary.CurrentState
                                            });
                }
                else if (child is ScriptedIntegerProperty)
                {
                    // Integer properties send CurrentValue under their name.
                    ScriptedIntegerProperty integer = child as ScriptedIntegerProperty;

                    guMsg.NamedIntegerValues.Add(namedIntMsg = new NamedIntegerValueMessage()
                                                 {
                                                     UniqueId = endpt.UniqueId,
                                                     IntegerName = integer.ChildName,
                                                     Value = integer.CurrentValue
                                                 });
                }
                else if (child is ScriptedStringProperty)
                {
                    // String properties send CurrentValue as a named string.
                    ScriptedStringProperty str = child as ScriptedStringProperty;

                    guMsg.NamedStringValues.Add(namedStrMsg = new NamedStringValueMessage()
                                                {
                                                    UniqueId = endpt.UniqueId,
                                                    StringName = str.ChildName,
                                                    StringValue = str.CurrentValue
                                                });
                }
                else if (child is ScriptedListProperty)
                {
                    // List properties also go out as named strings, carrying the current selection
                    // rather than the list of choices.
                    ScriptedListProperty list = child as ScriptedListProperty;

                    guMsg.NamedStringValues.Add(namedStrMsg2 = new NamedStringValueMessage()
                                                {
                                                    UniqueId = endpt.UniqueId,
                                                    StringName = list.ChildName,
                                                    StringValue = list.CurrentValue
                                                });
                }
                else if (child is ScriptedObjectListProperty)
                {
                    // Actions, events, commands and objects fall through every test and add
                    // nothing to the snapshot.
                    objList = (ScriptedObjectListProperty)child;

                    foreach (string item in objList.ItemIds)
                    {
                        // Each object instance is announced as "list@item", for example "Rooms@3",
                        // and this is listed even when it has no stored properties.
                        scriptUpdateMsg.ObjectInstances.Add(string.Format("{0}@{1}", objList.ChildName, item));

                        // Each item's stored properties are fetched by the item id.
                        dict1 = objList.GetObjectProperties(item);

                        // An item whose property map is null is still announced above, but it adds
                        // no values.
                        if (dict1 != null)
                        {
                            foreach (var keyValue in dict1)
                            {
                                // Property stores of any other type are skipped.
                                if (keyValue.Value is DigitalPropertyStore)
                                {
                                    // Digital stores become named binaries, with the compound name
                                    // built from the list name, item id and property key.
                                    var objProp = keyValue.Value as DigitalPropertyStore;

                                    guMsg.NamedBinaryStates.Add(namedBinaryStateMsg2 = new NamedBinaryStateMessage()
                                                                 {
                                                                     UniqueId = endpt.UniqueId,
                                                                     BinaryName = string.Format("{0}@{1}@{2}", objList.ChildName, item, keyValue.Key),
                                                                     State = objProp.State
                                                                 });
                                }
                                else if (keyValue.Value is AnalogPropertyStore)
                                {
                                    // Analog stores become named integers under the same compound
                                    // naming.
                                    var objProp = keyValue.Value as AnalogPropertyStore;

                                    guMsg.NamedIntegerValues.Add(namedIntMsg2 = new NamedIntegerValueMessage()
                                                                 {
                                                                     UniqueId = endpt.UniqueId,
                                                                     IntegerName = string.Format("{0}@{1}@{2}", objList.ChildName, item, keyValue.Key),
                                                                     Value = objProp.Value
                                                                 });
                                }
                                else if (keyValue.Value is SerialPropertyStore)
                                {
                                    // Serial stores become named strings under the same compound
                                    // naming.
                                    var objProp = keyValue.Value as SerialPropertyStore;

                                    guMsg.NamedStringValues.Add(namedStrMsg2 = new NamedStringValueMessage()
                                                                {
                                                                    UniqueId = endpt.UniqueId,
                                                                    StringName = string.Format("{0}@{1}@{2}", objList.ChildName, item, keyValue.Key),
                                                                    StringValue = objProp.Value
                                                                });
                                }
                            }
                        }
                    }
                }
            }

            

            // The message type is ScriptedUpdateMessage, so the client reads both the instance
            // list and the property values from one reply.
            _outMsgs.Enqueue(
                clientIndex,
                new MessageWrapper()
                {
                    InnerType = MessageId.ScriptedUpdateMessage,
                    InnerMessage = scriptUpdateMsg
                }
                );
        }

        /// <summary>
        /// Modular snapshot: three tile strings, followed by asking every layout and component to
        /// update itself.
        /// </summary>
        private void SendModularUpdateResponse(uint clientIndex, ModularEndpoint endpt)
        {
            StringValueMessage strValMsg;
            StringValueMessage strValMsg2;
            StringValueMessage strValMsg3;

            GenericUpdateMessage guMsg = new GenericUpdateMessage()
                                         {
                                             UniqueId = endpt.UniqueId
                                         };

            // Icon is sent at 5, secondary icon at 6 and status at 7. They are added in the order
            // 5, 7, 6.
            guMsg.StringValues.Add(strValMsg = new StringValueMessage() { UniqueId = endpt.UniqueId, StringIndex = 5, StringValue = endpt.GetIcon() });
            guMsg.StringValues.Add(strValMsg2 = new StringValueMessage() { UniqueId = endpt.UniqueId, StringIndex = 7, StringValue = endpt.GetStatus() });
            guMsg.StringValues.Add(strValMsg3 = new StringValueMessage() { UniqueId = endpt.UniqueId, StringIndex = 6, StringValue = endpt.GetSecIcon() });
            
            // Only the tile strings are sent directly. Layout and component values are pushed
            // afterwards by the components' own update calls, not through this reply.
            _outMsgs.Enqueue(
                clientIndex,
                new MessageWrapper()
                {
                    InnerType = MessageId.GenericUpdateMessage,
                    InnerMessage = guMsg
                }
                );
            
                        
            // The reply is enqueued before this loop, so the tile strings are queued ahead of any
            // messages that these update calls queue.
            foreach (var layout in endpt.Layouts.Values)
            {
                // Each layout updates its own values before its components update theirs.
                layout.UpdateLayoutValues();
                foreach (var cpItem in layout.Components.Values)
                {
                    // A component that fails to update is logged, and the other components are
                    // still updated.
                    try
                    {
                        cpItem.UpdateData();
                    }
                    catch (Exception e)
                    {
                        midaLio.JalriNex.LogError("SIMPL Home Host", "SendModularUpdateResponse", "Error Updating Data {0} |||| {1}", e.Message, e.StackTrace);
                    }
                }
            }
        }

        /// <summary>
        /// Light snapshot: intensity 1, hue 2, saturation 3 and CCT 4 as integers, with the
        /// on-state as binary 29.
        /// </summary>
        private void SendLightUpdateResponse(uint clientIndex, LightEndpoint endpt)
        {
            IntegerValueMessage intValMsg;
            IntegerValueMessage intValMsg2;
            IntegerValueMessage intValMsg3;
            IntegerValueMessage intValMsg4;
            BinaryStateMessage binaryStateMsg;

            GenericUpdateMessage guMsg = new GenericUpdateMessage()
            {
                UniqueId = endpt.UniqueId
            };

            guMsg.IntegerValues.Add(intValMsg = new IntegerValueMessage() { UniqueId = endpt.UniqueId, IntegerIndex = 1, Value = endpt.GetIntensity() });
            guMsg.IntegerValues.Add(intValMsg2 = new IntegerValueMessage() { UniqueId = endpt.UniqueId, IntegerIndex = 4, Value = endpt.GetCct() });
            guMsg.IntegerValues.Add(intValMsg3 = new IntegerValueMessage() { UniqueId = endpt.UniqueId, IntegerIndex = 2, Value = endpt.GetHue() });
            guMsg.IntegerValues.Add(intValMsg4 = new IntegerValueMessage() { UniqueId = endpt.UniqueId, IntegerIndex = 3, Value = endpt.GetSaturation() });
            guMsg.BinaryStates.Add(binaryStateMsg = new BinaryStateMessage() { UniqueId = endpt.UniqueId, BinaryIndex = 29, State = endpt.GetIsOn() });

            _outMsgs.Enqueue(
                clientIndex,
                new MessageWrapper()
                {
                    InnerType = MessageId.GenericUpdateMessage,
                    InnerMessage = guMsg
                }
                );
        }

        /// <summary>
        /// Entry snapshot: the state at integer 0 and the error at integer 1.
        /// </summary>
        private void SendEntryUpdateResponse(uint clientIndex, EntryEndpoint endpt)
        {
            IntegerValueMessage intValMsg;
            IntegerValueMessage intValMsg2;

            GenericUpdateMessage guMsg = new GenericUpdateMessage()
            {
                UniqueId = endpt.UniqueId
            };

            guMsg.IntegerValues.Add(intValMsg = new IntegerValueMessage() { UniqueId = endpt.UniqueId, IntegerIndex = 0, Value = endpt.State });
            guMsg.IntegerValues.Add(intValMsg2 = new IntegerValueMessage() { UniqueId = endpt.UniqueId, IntegerIndex = 1, Value = endpt.Error });
            
            _outMsgs.Enqueue(
                clientIndex,
                new MessageWrapper()
                {
                    InnerType = MessageId.GenericUpdateMessage,
                    InnerMessage = guMsg
                }
                );
        }

        /// <summary>
        /// Lock snapshot. Battery, lock state, timing and PIN-attempt values are integers. The
        /// charging, rechargeable, auto-lock and privacy flags are binaries, and the custom battery
        /// type is string 21.
        /// </summary>
        private void SendLockUpdateResponse(uint clientIndex, LockEndpoint endpt)
        {
            BinaryStateMessage binStateMssg;
            IntegerValueMessage intValMsg;
            IntegerValueMessage intValMsg2;
            IntegerValueMessage intValMsg3;
            IntegerValueMessage intValMsg4;
            IntegerValueMessage intValMsg5;
            IntegerValueMessage intValMsg11;
            StringValueMessage strValMsg2;
            IntegerValueMessage intValMsg8;
            BinaryStateMessage binStateMssg0;
            BinaryStateMessage binStateMssg1;

            GenericUpdateMessage guMsg = new GenericUpdateMessage()
            {
                UniqueId = endpt.UniqueId
            };

            // Charging is binary 18 and rechargeable is binary 20. Auto-lock and privacy follow
            // further down, at binaries 2 and 4.
            guMsg.BinaryStates.Add(binStateMssg = new BinaryStateMessage() { UniqueId = endpt.UniqueId, BinaryIndex = 18 , State = endpt.GetIsCharging() });
            guMsg.BinaryStates.Add(new BinaryStateMessage() { UniqueId = endpt.UniqueId, BinaryIndex = 20, State = endpt.GetIsRechargeable() });
            // Lock state is integer 10. Battery percentage, minutes, charge cycles, type and count
            // follow at 12, 13, 15, 17 and 19.
            guMsg.IntegerValues.Add(intValMsg = new IntegerValueMessage() { UniqueId = endpt.UniqueId, IntegerIndex = 10, Value = endpt.GetLockState() });
            guMsg.IntegerValues.Add(intValMsg2 = new IntegerValueMessage() { UniqueId = endpt.UniqueId, IntegerIndex = 12, Value = endpt.GetBatteryPercentage() });
            guMsg.IntegerValues.Add(intValMsg3 = new IntegerValueMessage() { UniqueId = endpt.UniqueId, IntegerIndex = 15, Value = endpt.GetBatteryChargeCycles() });
            guMsg.IntegerValues.Add(intValMsg4 = new IntegerValueMessage() { UniqueId = endpt.UniqueId, IntegerIndex = 13, Value = endpt.GetBatteryMinutes() });
            guMsg.IntegerValues.Add(intValMsg5 = new IntegerValueMessage() { UniqueId = endpt.UniqueId, IntegerIndex = 17, Value = endpt.GetBatteryType() });
            guMsg.IntegerValues.Add(new IntegerValueMessage() { UniqueId = endpt.UniqueId, IntegerIndex = 19, Value = endpt.GetBatteryCount() });
            guMsg.IntegerValues.Add(new IntegerValueMessage() { UniqueId = endpt.UniqueId, IntegerIndex = 22 , Value = endpt.GetVolumeLevel() });
            // Delay time is integer 3 and PIN attempts is integer 5, with volume at 22.
            guMsg.IntegerValues.Add(intValMsg11 = new IntegerValueMessage() { UniqueId = endpt.UniqueId, IntegerIndex = 3 , Value = endpt.GetDelayTime() });
            guMsg.StringValues.Add(strValMsg2 = new StringValueMessage() { UniqueId = endpt.UniqueId, StringIndex = 21 , StringValue = endpt.GetCustomBatteryType() });
            guMsg.IntegerValues.Add(intValMsg8 = new IntegerValueMessage() { UniqueId = endpt.UniqueId, IntegerIndex = 5 , Value = endpt.GetPinAttempts() });
            guMsg.BinaryStates.Add(binStateMssg0 = new BinaryStateMessage() { UniqueId = endpt.UniqueId, BinaryIndex = 2 , State = endpt.GetAutoLockEnabled() });
            guMsg.BinaryStates.Add(binStateMssg1 = new BinaryStateMessage() { UniqueId = endpt.UniqueId, BinaryIndex = 4 , State = endpt.GetPrivacyModeEnabled() });


            // Entry state and error are included only when the lock has show-entry enabled.
            if (endpt.GetShowEntryEnabled())
            {
                // Entry state uses integer 31 and entry error uses integer 32.
                guMsg.IntegerValues.Add(new IntegerValueMessage() { UniqueId = endpt.UniqueId, IntegerIndex = 31 , Value = endpt.GetEntryState() });
                guMsg.IntegerValues.Add(new IntegerValueMessage() { UniqueId = endpt.UniqueId, IntegerIndex = 32 , Value = endpt.GetEntryError() });
            }

            _outMsgs.Enqueue(
                clientIndex,
                new MessageWrapper()
                                        {
                                            InnerType = MessageId.GenericUpdateMessage,
                                            InnerMessage = guMsg
                                        }
                );
        }

        /// <summary>
        /// Scene manager snapshot: one string per scene, split by whether the scene is active.
        /// </summary>
        private void SendSceneManagerUpdateResponse(uint clientIndex, SceneManagerEndpoint endpt)
        {
            StringValueMessage strValMsg;

            GenericUpdateMessage guMsg = new GenericUpdateMessage()
            {
                UniqueId = endpt.UniqueId
            };

            uint num;
            // Scenes are visited in dictionary value order. For example, three scenes with only
            // the second active send one name at index 1 and two names at index 2.
            foreach (Scene scene in endpt.Scenes.Values)
            {
                // Scenes are split by string index: 1 for an active scene and 2 for an inactive
                // one. Each scene name is sent under the index for its state.
                num = (uint)(scene.IsActive() ? 1 : 2);
                guMsg.StringValues.Add(strValMsg = new StringValueMessage() { UniqueId = endpt.UniqueId, StringIndex = num , StringValue = scene.GetSceneName() });
            }

            _outMsgs.Enqueue(
                clientIndex,
                new MessageWrapper()
                                         {
                                             InnerType = MessageId.GenericUpdateMessage,
                                             InnerMessage = guMsg
                                         }
                );
        }


        /// <summary>
        /// NVX multiview layout snapshot. Window sources use command 6, transitions use command 7,
        /// the text flag is binary 8, the text location is integer 9 and the window texts use
        /// command 10.
        /// </summary>
        private void SendNvxMultiViewLayoutUpdateResponse(uint clientIndex, NvxMultiViewLayoutEndpoint endpt)
        {
            IndexedIntegerValueMessage idicMsg;
            IndexedIntegerValueMessage idicMsg2;
            IndexedStringValueMessage idictMsg;

            GenericUpdateMessage guMsg = new GenericUpdateMessage()
            {
                UniqueId = endpt.UniqueId
            };

            // NVX window indices start at 1. Array position 0 is sent as index 1.
            for (int i = 0; i < endpt.windowSources.Length; i++)
            {
                guMsg.IndexedIntegerValues.Add(idicMsg = new IndexedIntegerValueMessage()
                {
                    UniqueId = endpt.UniqueId,
                    CommandIndex = 6,
                    IntegerIndex = (uint)i + 1,
                    Value = endpt.windowSources[i]
                });
            }

            // Transitions have their own loop, so their array may differ in length from
            // windowSources.
            for (int i = 0; i < endpt.windowTransitions.Length; i++)
            {
                guMsg.IndexedIntegerValues.Add(idicMsg2 = new IndexedIntegerValueMessage()
                {
                    UniqueId = endpt.UniqueId,
                    CommandIndex = 7,
                    IntegerIndex = (uint)i + 1,
                    Value = endpt.windowTransitions[i]
                });
            }

            // The text-enabled flag is a single plain binary at index 8.
            guMsg.BinaryStates.Add(new BinaryStateMessage()
            {
                UniqueId = endpt.UniqueId,
                BinaryIndex = 8,
                State = endpt.textEnabled
            });

            // The text location is a single plain integer at index 9.
            guMsg.IntegerValues.Add(new IntegerValueMessage()
            {
                UniqueId = endpt.UniqueId,
                IntegerIndex = 9,
                Value = endpt.textLocation
            });

            // Window text indices also start at 1.
            for (uint i = 0; i < endpt.windowTexts.Length; ++i)
            {
                guMsg.IndexedStringValues.Add(idictMsg = new IndexedStringValueMessage()
                {
                    UniqueId = endpt.UniqueId,
                    CommandIndex = 10,
                    StringIndex = i + 1,
                    StringValue = endpt.windowTexts[i]
                });
            }

            _outMsgs.Enqueue(
                clientIndex,
                new MessageWrapper()
                {
                    InnerType = MessageId.GenericUpdateMessage,
                    InnerMessage = guMsg
                }
                );
        }

        /// <summary>
        /// This queues the same wrapper instance for every matching client.
        /// </summary>
        private void SendMessageToAllClients(uint forInstanceId, MessageWrapper msgWrapper)
        {
            uint devId;

            // The client ids are read from _conns when the loop starts, and each client's
            // InstanceId is read from its own connection state.
            foreach (var connKeyVal in _conns.GetClientIds())
            {
                devId = _conns.GetClientState(connKeyVal).InstanceId;

                // This uses the same instance filter as the endpoint collection. A zero on either
                // side matches everything, so a message with forInstanceId 0 is queued for every
                // connected client, and a client that registered instance 0 receives every
                // message.
                if (forInstanceId == 0 || devId == 0 || devId == forInstanceId)
                    _outMsgs.Enqueue(connKeyVal, msgWrapper);
            }
        }


        /// <summary>
        /// Broadcasts an action trigger. epInstId selects the clients through
        /// SendMessageToAllClients, and epId names the endpoint inside the message.
        /// </summary>
        public void SendActionTrigger(uint epInstId, uint epId, uint actIndex)
        {
            uint deviceId = epInstId;
            
            MessageWrapper msgWrapper = new MessageWrapper()
            {
                InnerType = MessageId.ActionTriggerMessage,
                InnerMessage = new ActionTriggerMessage()
                {
                    UniqueId = epId,
                    ActionIndex = actIndex,
                }
            };
            
            SendMessageToAllClients(deviceId, msgWrapper);
        }

        /// <summary>
        /// Broadcasts a plain binary state. An instance id of 0 reaches every connected client.
        /// </summary>
        public void SendBinaryState(uint epInstId, uint epId, uint binIndex, bool state)
        {
            uint deviceId = epInstId;

            MessageWrapper msgWrapper = new MessageWrapper()
                                        {
                                            InnerType = MessageId.BinaryStateMessage,
                                            InnerMessage = new BinaryStateMessage()
                                                           {
                                                               UniqueId = epId,
                                                               BinaryIndex = binIndex,
                                                               State = state,
                                                           }
                                        };
            
            SendMessageToAllClients(deviceId, msgWrapper);
        }

        /// <summary>
        /// Broadcasts a plain integer value under the same instance filter.
        /// </summary>
        public void SendIntegerValue(uint epInstId, uint epId, uint intIndex, uint value)
        {
            uint deviceId = epInstId;

            MessageWrapper msgWrapper = new MessageWrapper()
            {
                InnerType = MessageId.IntegerValueMessage,
                InnerMessage = new IntegerValueMessage()
                {
                    UniqueId = epId,
                    IntegerIndex = intIndex,
                    Value = value,
                }
            };
            
            SendMessageToAllClients(deviceId, msgWrapper);
        }

        /// <summary>
        /// Broadcasts a plain string value. The string is placed in the message as it is given.
        /// </summary>
        public void SendStringValue(uint epInstId, uint epId, uint strIndex, string str)
        {
            uint deviceId = epInstId;

            MessageWrapper msgWrapper = new MessageWrapper()
            {
                InnerType = MessageId.StringValueMessage,
                InnerMessage = new StringValueMessage()
                {
                    UniqueId = epId,
                    StringIndex = strIndex,
                    StringValue = str,
                }
            };
            
            SendMessageToAllClients(deviceId, msgWrapper);
        }

        /// <summary>
        /// Broadcasts an indexed binary. indexCmd becomes CommandIndex and binIndex becomes the
        /// item index, the same pair the inbound indexed handler reads.
        /// </summary>
        public void SendIndexedBinaryState(uint epInstId, uint epId, uint indexCmd, uint binIndex, bool state)
        {
            uint deviceId = epInstId;

            MessageWrapper msgWrapper = new MessageWrapper()
            {
                InnerType = MessageId.IndexedBinaryStateMessage,
                InnerMessage = new IndexedBinaryStateMessage()
                {
                    UniqueId = epId,
                    BinaryIndex = binIndex,
                    State = state,
                    CommandIndex = indexCmd,
                }
            };
            
            SendMessageToAllClients(deviceId, msgWrapper);
        }

        /// <summary>
        /// Broadcasts an indexed integer, using the same command and item pairing.
        /// </summary>
        public void SendIndexedIntegerValue(uint epInstId, uint epId, uint indexCmd, uint intIndex, uint value)
        {
            uint deviceId = epInstId;

            MessageWrapper msgWrapper = new MessageWrapper()
            {
                InnerType = MessageId.IndexedIntegerValueMessage,
                InnerMessage = new IndexedIntegerValueMessage()
                {
                    UniqueId = epId,
                    IntegerIndex = intIndex,
                    Value = value,
                    CommandIndex = indexCmd,
                }
            };
            
            SendMessageToAllClients(deviceId, msgWrapper);
        }

        /// <summary>
        /// Broadcasts an indexed string, using the same command and item pairing.
        /// </summary>
        public void SendIndexedStringValue(uint epInstId, uint epId, uint cmdIndex, uint strIndex, string str)
        {
            uint deviceId = epInstId;

            MessageWrapper msgWrapper = new MessageWrapper()
            {
                InnerType = MessageId.IndexedStringValueMessage,
                InnerMessage = new IndexedStringValueMessage()
                {
                    UniqueId = epId,
                    CommandIndex = cmdIndex,
                    StringIndex = strIndex,
                    StringValue = str,
                }
            };
            
            SendMessageToAllClients(deviceId, msgWrapper);
        }

        /// <summary>
        /// Broadcasts a named binary. propName may be a plain property name or a compound
        /// list@item@property name, and it is sent as given.
        /// </summary>
        public void SendNamedBinaryState(uint epInstId, uint epId, string propName, bool state)
        {
            uint deviceId = epInstId;

            MessageWrapper msgWrapper = new MessageWrapper()
            {
                InnerType = MessageId.NamedBinaryStateMessage,
                InnerMessage = new NamedBinaryStateMessage()
                {
                    UniqueId = epId,
                    BinaryName = propName,
                    State = state,
                }
            };
            
            SendMessageToAllClients(deviceId, msgWrapper);
        }

        /// <summary>
        /// Broadcasts a named integer with the name sent as given.
        /// </summary>
        public void SendNamedIntegerValue(uint epInstId, uint epId, string propName, uint value)
        {
            uint deviceId = epInstId;

            MessageWrapper msgWrapper = new MessageWrapper()
            {
                InnerType = MessageId.NamedIntegerValueMessage,
                InnerMessage = new NamedIntegerValueMessage()
                {
                    UniqueId = epId,
                    IntegerName = propName,
                    Value = value,
                }
            };
            
            SendMessageToAllClients(deviceId, msgWrapper);
        }

        /// <summary>
        /// Broadcasts a named string with the name sent as given.
        /// </summary>
        public void SendNamedStringValue(uint epInstId, uint epId, string propName, string str)
        {
            uint deviceId = epInstId;

            MessageWrapper msgWrapper = new MessageWrapper()
            {
                InnerType = MessageId.NamedStringValueMessage,
                InnerMessage = new NamedStringValueMessage()
                {
                    UniqueId = epId,
                    StringName = propName,
                    StringValue = str,
                }
            };
            
            SendMessageToAllClients(deviceId, msgWrapper);
        }

        /// <summary>
        /// Broadcasts a component binary. The layout id is sent unchanged, so the receiving side
        /// can apply its own layout routing.
        /// </summary>
        public void SendComponentBinaryState(uint epInstId, uint epId, string layoutId, uint cmpIndex, uint cmdIndex, bool state)
        {
            uint deviceId = epInstId;

            MessageWrapper msgWrapper = new MessageWrapper()
            {
                InnerType = MessageId.ComponentBinaryMessage,
                InnerMessage = new ComponentBinaryMessage()
                {
                    UniqueId = epId,
                    LayoutId = layoutId,
                    ComponentIndex = cmpIndex,
                    CommandIndex = cmdIndex,
                    State = state
                }
            };
            
            SendMessageToAllClients(deviceId, msgWrapper);
        }

        /// <summary>
        /// Broadcasts a component integer value in the same shape as the binary variant.
        /// </summary>
        public void SendComponentIntegerValue(uint epInstId, uint epId, string layoutId, uint cmpIndex, uint cmdIndex, uint value)
        {
            uint deviceId = epInstId;

            MessageWrapper msgWrapper = new MessageWrapper()
            {
                InnerType = MessageId.ComponentIntegerMessage,
                InnerMessage = new ComponentIntegerMessage()
                {
                    UniqueId = epId,
                    LayoutId = layoutId,
                    ComponentIndex = cmpIndex,
                    CommandIndex = cmdIndex,
                    Value = value,
                }
            };
            
            SendMessageToAllClients(deviceId, msgWrapper);
        }

        /// <summary>
        /// Broadcasts a component string. cmpIndex and cmdIndex fill the fields named ComponentId
        /// and CommandId.
        /// </summary>
        public void SendComponentStringValue(uint epInstId, uint epId, string layoutId, uint cmpIndex, uint cmdIndex, string stringValue)
        {
            uint deviceId = epInstId;

            MessageWrapper msgWrapper = new MessageWrapper()
            {
                InnerType = MessageId.ComponentStringMessage,
                InnerMessage = new ComponentStringMessage()
                {
                    UniqueId = epId,
                    LayoutId = layoutId,
                    ComponentId = cmpIndex,
                    CommandId = cmdIndex,
                    Value = stringValue
                }
            };
            
            SendMessageToAllClients(deviceId, msgWrapper);
        }

        /// <summary>
        /// Broadcasts an RCB value with its time and its absolute and ramp-end flags.
        /// </summary>
        public void SendRcbValue(uint epInstId, uint epId, uint intIndex, uint value, uint time, bool isAbsolute, bool isRampEnd)
        {
            uint deviceId = epInstId;

            MessageWrapper msgWrapper = new MessageWrapper()
            {
                InnerType = MessageId.RcbValueMessage,
                InnerMessage = new RcbValueMessage()
                {
                    UniqueId = epId,
                    IntegerIndex = intIndex,
                    Value = value,
                    Time = time,
                    IsAbsolute = isAbsolute, 
                    IsRampEnd = isRampEnd
                }
            };
            
            SendMessageToAllClients(deviceId, msgWrapper);
        }

        /// <summary>
        /// Handles the program's console command. It prints a header and then dispatches on the
        /// first word.
        /// </summary>
        public void ProcessConsoleCommand(SimplSharpString line)
        {
            // A null or empty line prints a notice and returns, so parts[0] is always present
            // below.
            if (line == null || string.IsNullOrEmpty(line.ToString()))
            {
                CrestronConsole.PrintLine("{0}: Console command was empty!", "SIMPL Home Host");
                return;
            }

            // The line is split on single spaces. Only the first word is used, and it is matched
            // case-insensitively.
            string[] parts = line.ToString().Split(' ');

            // The blank line and the header are printed before the command is matched, so an
            // unknown command still shows them.
            CrestronConsole.PrintLine("");
            CrestronConsole.PrintLine("{0}: Command Line Diagnostics:", "SIMPL Home Host");
            // The underline is a run of 15 '=' characters from new String, followed by the '='
            // characters in the format string.
            CrestronConsole.PrintLine("{0}===========================", new String('=', 15));

            // Unknown words print a hint rather than failing.
            switch (parts[0].ToLower())
            {
                // The help text lists the five commands handled below.
                case "help":
                    CrestronConsole.PrintLine("clients : List the current state of all Crestron Home clients.");
                    CrestronConsole.PrintLine("ep      : List the registered endpoints (SIMPL objects).");
                    CrestronConsole.PrintLine("hash    : Show the current endpoint hash code.");
                    CrestronConsole.PrintLine("info    : Provide a summary of the host state.");
                    CrestronConsole.PrintLine("orphans : List the orphanage state.");
                    break;
                
                case "info":
                    // The report is given _conns, SimplAsmVer, the number 0 and the stored port.
                    // The port is 0 if Initialise has not run.
                    midaLio.ConsoleReports.PrintListenerStatus(_conns, SimplAsmVer, 0, _port);
                    break;
                
                case "clients":
                    // The client report reads the same _conns that the broadcasts use.
                    midaLio.ConsoleReports.PrintClientConnections(_conns, _port);
                    break;
                
                case "ep":
                    midaLio.ConsoleReports.PrintEndpoints();
                    break;
                
                case "orphans":
                    midaLio.ConsoleReports.PrintParentsAndOrphans();
                    break;
                
                case "hash":
                    midaLio.ConsoleReports.PrintEndpointHash();
                    break;

                default:
                    // The first word is echoed as typed, not in the lower-cased form used for
                    // matching.
                    CrestronConsole.PrintLine("Command not recognised '{0}'", parts[0]);
                    CrestronConsole.PrintLine("Enter 'help' for a list of supported commands");
                    break;
            }
        }
    }
}
