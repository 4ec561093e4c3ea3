/*
 * Holds an entry's type, state and error code and pushes state and error changes to the host
 * returned by EndpointRegistry. Action triggers coming back from the host are forwarded out
 * through StateChanged.
 */
using Zenvatix.Ccd.SimplHome.Devices;
using Zenvatix.Ccd.SimplHost;
using midaLio;
using Enums = Zenvatix.Ccd.SimplProtocol.Enums;

namespace Zenvatix.Ccd.SimplHomeHost.Endpoints.Entry
{
    public class EntryEndpoint : AEndpoint, IActionUpdateable
    {
        /// <summary>
        /// Called when the <see cref="State"/> of the entry has changed.
        /// </summary>
        public SPlusIntegerDelegate StateChanged { get; set; }

        /// <inheritdoc />
        internal override Enums.EndpointType GetEndpointType() => Enums.EndpointType.Entry;

        /// <inheritdoc />
        internal override bool IsManager() => true;

        public ushort EntryType { get; set; }
        public void SetType(ushort type)
        {
            EntryType = type;
        }

        public ushort State { get; set; }
        public void UpdateState(ushort value)
        {
            // Stored before sending, so State already holds the new value when the host call runs;
            // state goes out under value index 0.
            State = value;
            EndpointRegistry.GetHost().SendIntegerValue(InstanceId, UniqueId, 0, value);
        }

        public ushort Error { get; set; }
        public void UpdateError(ushort value)
        {
            Error = value;
            // Error goes out under value index 1, next to state's index 0.
            EndpointRegistry.GetHost().SendIntegerValue(InstanceId, UniqueId, 1, value);
        }
        public void ClearError()
        {
            // Sends 65535, the same value the constructor gives State and Error, so the error
            // reverts to its starting value.
            UpdateError(65535);
        }

        public EntryEndpoint()
        {
            State = 65535;
            Error = 65535;
        }

        #region IActionUpdateable
        /// <inheritdoc />
        public void UpdateActionTrigger(uint index)
        {
            // The action index itself is passed on as the new state, cast down to ushort.
            StateChanged?.Invoke((ushort)index);
        }
        #endregion
    }
}
