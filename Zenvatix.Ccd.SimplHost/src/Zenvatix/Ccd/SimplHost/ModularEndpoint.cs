using System;
using System.Collections.Generic;
using System.Linq;
using Crestron.SimplSharp;
using Zenvatix.Ccd.SimplProtocol.Enums;
using Zenvatix.Ccd.SimplProtocol.Messages;
using Zenvatix.Ccd.SimplHome;
using Zenvatix.Ccd.SimplHost.Orphanages;
using Zenvatix.Ccd.SimplHome.Devices;
using Zenvatix.Ccd.SimplHost;
using midaLio;


namespace Zenvatix.Ccd.SimplHost
{
    /// <summary>
    /// Modular tile endpoint that holds child layouts by id and routes tablet updates to their
    /// components, including components inside group components.
    /// </summary>
    public class ModularEndpoint : AEndpoint, IParent, IBinaryUpdateable,
    IComponentBinaryUpdateable, IComponentIntegerUpdateable, IComponentStringUpdateable,
    ISubComponentBinaryUpdateable, ISubComponentIntegerUpdateable, ISubComponentStringUpdateable
    {
        /// <summary>
        /// list of layouts that this endpoint is housing
        /// </summary>
        public Dictionary<string, UiLayout> Layouts = new Dictionary<string, UiLayout>();

        /// <summary>
        /// field for debug
        /// </summary>
        bool debug;

        /// <summary>
        /// action status of tile
        /// </summary>
        SPlusEmptyDelegate TileTriggeredDelegate;

        /// <summary>
        /// action state of tile
        /// </summary>
        SPlusIndexIntegerDelegate OutputChangedDelegate;
        public SPlusEmptyDelegate TileTriggered { get { return TileTriggeredDelegate; } set { TileTriggeredDelegate = value; } }
        public SPlusIndexIntegerDelegate OutputChanged { get { return OutputChangedDelegate; } set { OutputChangedDelegate = value; } }


        int index;
        /// <summary>
        /// Tile location as given from SIMPL+; see SetTileLocation for the ranges.
        /// </summary>
        internal int GetTileLocation() { return index; }
        internal void StoreTileLocation(int value) { index = value; }

        string mainLayout;
        internal string GetMainLayout() { return mainLayout; }
        internal void StoreMainLayout(string value) { mainLayout = value; }

        string iconLayout;
        internal string GetIcon() { return iconLayout; }
        internal void StoreIcon(string value) { iconLayout = value; }

        string secondaryIcon;
        internal string GetSecIcon() { return secondaryIcon; }
        internal void StoreSecIcon(string value) { secondaryIcon = value; }

        string statusIcon;
        internal string GetStatus() { return statusIcon; }
        internal void StoreStatus(string value) { statusIcon = value; }

        bool actionBlocked;
        internal bool IsActionBlocked() { return actionBlocked; }
        internal void StoreActionBlocked(bool value) { actionBlocked = value; }

        public ModularEndpoint() { }
        /// <summary>
        /// Reports this endpoint as a single modular tile.
        /// </summary>
        internal override EndpointType GetEndpointType() { return EndpointType.Modular; }

        public void Debug(ushort isOn)
        {
            debug = isOn > 0;
        }

        #region Modular Control SIMPL+ Methods
        /// <summary>
        /// Initializes this endpoint with its required values and registers it with the controller.
        /// </summary>
        /// <param name="uniqueId">Unique ID for this Endpoint</param>
        /// <param name="verNumber">Current version number for this endpoint</param>
        /// <param name="friendlyName">friendly name that will appear in the interface of the tablet</param>
        /// <param name="instId">instance ID of the panel that this module is associated with</param>
        /// <param name="modId">module ID of the panel this endpoint will be sent to</param>
        public void CreateModularControl(ushort uniqueId, SimplSharpString verNumber, SimplSharpString friendlyName, ushort instId, ushort modId)
        {
            // Initialise must run before registering, because adoption reads InstanceId and
            // UniqueId when layouts are passed to this endpoint.
            Initialise(uniqueId, verNumber, friendlyName, instId);

            OrphanageHolder.Instance.Register(this);
        }

        /// <summary>
        /// Set main layout from SIMPL+
        /// </summary>
        /// <param name="mainLayout"></param>
        public void SetMainLayout(SimplSharpString mainLayout)
        {
            // Stored in lower case so later comparisons do not depend on case.
            StoreMainLayout(mainLayout.ToString().ToLower());
        }

        /// <summary>
        /// Set tile location for tablet GUI
        /// </summary>
        /// <param name="tileLocale">1-7 is the gui index, 21-27 is ACTION tile</param>
        public void SetTileLocation(ushort tileLocale)
        {
            StoreTileLocation(tileLocale);
        }

        public void SetActionState(ushort actionEnabled)
        {
            // Zero from SIMPL+ means actions are blocked and any other value means enabled.
            StoreActionBlocked(actionEnabled == 0);
        }
        #endregion

        #region UI Methods
        public void UpdateBinaryState(uint index, bool state)
        {
            // Command index 0 is the tile itself, and every other index is passed to
            // OutputChanged.
            if (index == 0)
            {
                RaiseTileTriggered(state);
                return;
            }


            RaiseOutputChanged(index, state);
        }

        private void RaiseTileTriggered(bool state)
        {
            SPlusEmptyDelegate d = TileTriggered;
            // Only called on index 0, and the state is not passed on, so both press and release
            // raise the event.
            if (d != null) d();
        }

        private void RaiseOutputChanged(uint index, bool state)
        {
            SPlusIndexIntegerDelegate d = OutputChanged;
            if (d != null) d((ushort)index, (ushort)(state ? 1 : 0));
        }

        public void UpdateComponentString(string layoutId, uint componentIndex, uint commandIndex, string value)
        {
            try
            {
                // early return, if the associated layout wasn't registered
                if (!Layouts.ContainsKey(layoutId))
                {
                    JalriNex.LogNotice("ModularEndpoint", "UpdateIndexedString",
                        "An indexed string message has arrived for a layout Id {0} that isn't registered",
                        layoutId);
                    return;
                }


                // If the layout is designated as being a sub-layout then try to invert
                // the label (i.e. nversion of the Id into a component associated with a
                // grouping component
                if (layoutId.ToLower().Contains('s'.ToString()))
                {
                    this.UpdateSubComponentString(layoutId, componentIndex, commandIndex, value);
                    return;
                }

                // If the layout wasn't designated as a sub-layout then this is the backbone
                // of the method
                if (Layouts[layoutId].Components.ContainsKey(componentIndex))
                    (Layouts[layoutId].Components[componentIndex] as IStringUpdateable).UpdateStringValue(commandIndex, value);

                else JalriNex.LogNotice("ModularEndpoint", "UpdateIndexedString",
                        "An indexed string message has arrived for a Component {0} that isn't registered",
                        componentIndex);

            }
            catch (Exception ex)
            {
                JalriNex.LogError("ModularEndpoint", "UpdateIndexedString",
                    "Error {0}\n Stack Trace {1}", ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Splits "&lt;layout&gt;s&lt;component&gt;", so "3s12" means component 12 in layout 3. A
        /// second 's' or a non-numeric part makes uint.Parse throw.
        /// </summary>
        public void UpdateSubComponentString(string layoutId, uint componentIndex, uint commandIndex, string value)
        {
            // Decipher the ids of the relevant elements
            string parentLayoutId = layoutId.Split('s')[0];
            // Throws on ids without a number after 's'; the caller's try/catch logs it.
            uint parentComponentId = uint.Parse(layoutId.Split('s')[1]);

            // Early return if layout doesn't exist
            if (!Layouts.ContainsKey(parentLayoutId))
            {
                JalriNex.LogNotice("ModularEndpoint", "UpdateSubComponentString",
                    "An indexed string message has arrived for a Layout Id {0} that isn't registered",
                    layoutId);
                return;
            }

            UiLayout l = Layouts[parentLayoutId];

            // Early return if component doesn't exist
            if (!l.Components.ContainsKey(parentComponentId))
            {
                JalriNex.LogNotice("ModularEndpoint", "UpdateSubComponentString",
                    "An indexed string message has arrived for a SubComponent Id {0} that doesn't exist",
                    parentComponentId);
                return;
            }

            // Get a reference to the component that is pretending to be a grouping component
            IUiGroupComponent group = l.Components[parentComponentId] as IUiGroupComponent;

            // If this was successful, then return the relevant grouped control and update HA
            AUiComponent b = null;
            if (GetGroupedComponentByCid(group, componentIndex, out b))
            {
                this.UpdateGroupedComponentString(b, commandIndex, value);
                return;
            }

            // Otherwise early return the exception
            JalriNex.LogNotice("ModularEndpoint", "UpdateSubComponentString",
                "Either not a UiGroup: {0} or doesn't contain key {1}",
                !(Layouts[parentLayoutId].Components[parentComponentId] is IUiGroupComponent),
                componentIndex);
            return;
        }

        public void UpdateGroupedComponentString(AUiComponent component, uint commandIndex, string value)
        {
            if (component is IStringUpdateable)
                (component as IStringUpdateable).UpdateStringValue(commandIndex, value);

            else JalriNex.LogNotice("ModularEndpoint", "UpdateGroupedBinary", "Attempted to update string of a non-IStringUpdateable");
        }

        public void UpdateComponentBinary(string layoutId, uint componentIndex, uint commandIndex, bool state)
        {
            try
            {
                // Checked before any lookup, so an id containing 's' never has to be a key in
                // Layouts itself.
                if (layoutId.Contains('s'.ToString()))
                {
                    this.UpdateSubComponentBinary(layoutId, componentIndex, commandIndex, state);
                    return;
                }

                if (!Layouts.ContainsKey(layoutId))
                {
                    JalriNex.LogNotice("ModularEndpoint", "UpdateComponentBinary",
                        "An indexed boolean message has arrived for a Layout Id {0} that isn't registered",
                        layoutId);
                    return;
                }

                if (!Layouts[layoutId].Components.ContainsKey(componentIndex))
                {
                    JalriNex.LogNotice("ModularEndpoint", "UpdateComponentBinary",
                        "An indexed boolean message has arrived for a Component {0} that isn't registered",
                        componentIndex);
                    return;
                }

                (Layouts[layoutId].Components[componentIndex] as IBinaryUpdateable).UpdateBinaryState(commandIndex, state);
            }
            catch (Exception ex)
            {
                JalriNex.LogNotice("ModularEndpoint", "UpdateComponentBinary",
                    "Error {0}\nStack Trace {1}", ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Same "&lt;layout&gt;s&lt;component&gt;" parsing and failure cases as
        /// UpdateSubComponentString.
        /// </summary>
        public void UpdateSubComponentBinary(string layoutId, uint componentIndex, uint commandIndex, bool state)
        {
            // Decipher the ids of the relevant elements
            string parentLayoutId = layoutId.Split('s')[0];
            uint parentComponentId = uint.Parse(layoutId.Split('s')[1]);

            // Early return if layout doesn't exist
            if (!Layouts.ContainsKey(parentLayoutId))
            {
                JalriNex.LogNotice("ModularEndpoint", "UpdateSubComponentBinary",
                    "An indexed boolean message has arrived for a Layout Id {0} that isn't registered",
                    layoutId);
                return;
            }

            UiLayout l = Layouts[parentLayoutId];

            // Early return if component doesn't exist
            if (!l.Components.ContainsKey(parentComponentId))
            {
                JalriNex.LogNotice("ModularEndpoint", "UpdateSubComponentBinary",
                    "An indexed boolean message has arrived for a SubComponent Id {0} that doesn't exist",
                    parentComponentId);
                return;
            }

            // Get a reference to the component that is pretending to be a grouping component
            IUiGroupComponent group = l.Components[parentComponentId] as IUiGroupComponent;

            // If this was successful, then return the relevant grouped control and update HA
            AUiComponent b = null;
            if (GetGroupedComponentByCid(group, componentIndex, out b))
            {
                this.UpdateGroupedComponentBinary(b, commandIndex, state);
                return;
            }

            // Otherwise early return the exception
            JalriNex.LogNotice("ModularEndpoint", "UpdateBGSubBinary",
                "Either not a IUiGroupComponent: {0} or doesnt contain key {1}",
                !(Layouts[parentLayoutId].Components[parentComponentId] is IUiGroupComponent),
                componentIndex);
            return;
        }

        public void UpdateGroupedComponentBinary(AUiComponent component, uint commandIndex, bool state)
        {
            if (!(component is IBinaryUpdateable))
            {
                JalriNex.LogNotice("ModularEndpoint", "UpdateBGSubBinary", "Attempted to update binary state of a non-IBinaryUpdateable");
                return;
            }
            (component as IBinaryUpdateable).UpdateBinaryState(commandIndex, state);
        }

        public void UpdateComponentInteger(string layoutId, uint componentIndex, uint commandIndex, uint value)
        {
            try
            {

                if (layoutId.Contains('s'.ToString()))
                {
                    this.UpdateSubComponentInteger(layoutId, componentIndex, commandIndex, value);
                    return;
                }

                if (!Layouts.ContainsKey(layoutId))
                {
                    JalriNex.LogNotice("ModularEndpoint", "UpdateIndexedValue",
                        "An indexed value message has arrived for a Value Id {0} that isn't registered",
                        layoutId);
                    return;
                }

                if (Layouts[layoutId].Components.ContainsKey(componentIndex))
                    (Layouts[layoutId].Components[componentIndex] as IIntegerUpdateable).UpdateIntegerValue(commandIndex, value);

                else JalriNex.LogNotice("ModularEndpoint", "UpdateIndexedValue",
                         "An indexed value message has arrived for a Component {0} that isn't registered",
                         componentIndex);
            }
            catch (Exception ex)
            {
                JalriNex.LogNotice("ModularEndpoint", "UpdateIndexedValue",
                    "Error {0}\nStack Trace {1}", ex.Message, ex.StackTrace);
            }
        }

        public void UpdateSubComponentInteger(string layoutId, uint componentIndex, uint commandIndex, uint value)
        {
            // Decipher the ids of the relevant elements
            string parentLayoutId = layoutId.Split('s')[0];
            uint parentComponentId = uint.Parse(layoutId.Split('s')[1]);

            // Early return if layout doesn't exist
            if (!Layouts.ContainsKey(parentLayoutId))
            {
                JalriNex.LogNotice("ModularEndpoint", "UpdateSubComponentBinary",
                    "An indexed boolean message has arrived for a Layout Id {0} that isn't registered",
                    layoutId);
                return;
            }

            UiLayout l = Layouts[parentLayoutId];

            // Early return if component doesn't exist
            if (!l.Components.ContainsKey(parentComponentId))
            {
                JalriNex.LogNotice("ModularEndpoint", "UpdateSubComponentBinary",
                    "An indexed boolean message has arrived for a SubComponent Id {0} that doesn't exist",
                    parentComponentId);
                return;
            }

            // Get a reference to the component that is pretending to be a grouping component
            IUiGroupComponent group = l.Components[parentComponentId] as IUiGroupComponent;

            // If this was successful, then return the relevant grouped control and update HA
            AUiComponent b = null;
            if (GetGroupedComponentByCid(group, componentIndex, out b))
            {
                IIntegerUpdateable buttonToUpdate = b as IIntegerUpdateable;
                JalriNex.LogNotice("ModularEndpoint", "UpdateSubComponentInteger", "buttonToUpdate is null: {0}", buttonToUpdate == null);
                // Unlike the string and binary paths there is no type check here, so a non-integer
                // component throws and the caller's catch logs it.
                buttonToUpdate.UpdateIntegerValue(commandIndex, value);
                return;
            }

            // Otherwise early return the exception
            JalriNex.LogNotice("ModularEndpoint", "UpdateBGSubBinary",
                "Either not a IUiGroupComponent: {0} or doesnt contain key {1}",
                !(Layouts[parentLayoutId].Components[parentComponentId] is IUiGroupComponent),
                componentIndex);
            return;
        }

        /// <summary>
        /// Return a specific AUiCommponent from within a grouping component, used for Sub-Layout messages
        /// </summary>
        /// <param name="group">Group component to search within</param>
        /// <param name="componentIndex">Component within group to return</param>
        /// <param name="component">Reference to special group</param>
        /// <returns>False if no component is found</returns>
        public bool GetGroupedComponentByCid(IUiGroupComponent group, uint componentIndex, out AUiComponent component)
        {
            component = null;
            if (group == null) return false;
            var ret = false;
            foreach (var aUiComponent in group.SubComponents)
            {
                if (aUiComponent.UiComponentId != componentIndex) continue;
                component = aUiComponent;
                ret = true;
                break;
            }
            return ret;
        }
        #endregion

        #region Update Methods
        public void UpdateIcon(SimplSharpString icon)
        {
            StoreIcon(icon.ToString());
            // String index 5 carries the main icon to the host. Sends to the host right away, so
            // InstanceId and UniqueId must already be set.
            EndpointRegistry.GetHost().SendStringValue(InstanceId, UniqueId, 5, GetIcon());
        }

        public void UpdateSecIcon(SimplSharpString secIcon)
        {
            StoreSecIcon(secIcon.ToString());
            // String index 6 carries the secondary icon.
            EndpointRegistry.GetHost().SendStringValue(InstanceId, UniqueId, 6, GetSecIcon());
        }

        public void UpdateStatus(SimplSharpString status)
        {
            StoreStatus(status.ToString());
            // String index 7 carries the status text.
            EndpointRegistry.GetHost().SendStringValue(InstanceId, UniqueId, 7, GetStatus());
        }


        /// <summary>
        /// Trigger values back to host, can set states as well
        /// </summary>
        /// <param name="index">trigger value, LED index</param>
        /// <param name="state">is trigger on or off</param>
		public void TriggerEvent(ushort index, ushort state)
        {
            // The index goes out unchanged and any nonzero state counts as on.
            EndpointRegistry.GetHost().SendBinaryState(InstanceId, UniqueId, index, state > 0);
        }
        #endregion

        #region IParent members
        /// <summary>
        /// Gets the unique Id of this endpoint
        /// </summary>
        public string ParentId
        {
            // Layouts name this endpoint by UniqueId as text when looking for their parent.
            get { return UniqueId.ToString(); }
        }

        public int ChildCount
        {
            get { return Layouts.Count; }

        }
        /// <summary>
        /// Expects a UiLayout, so any other child gives null and throws. Layouts are keyed by the
        /// child's ParentId after it takes this endpoint's identifiers.
        /// </summary>
        public void Adopt(IChild orphan)
        {
            UiLayout child = orphan as UiLayout;
            child.TransferParentIdentifiers(this.InstanceId, this.UniqueId);
            // A duplicate layout id is logged and dropped, so the first registered layout wins.
            if (!Layouts.ContainsKey(child.ParentId))
                Layouts.Add(child.ParentId, child);
            else JalriNex.LogNotice("ModularEndpoint", "Adoption",
                "A Layout with Id '{0}' is already present. Check your program for duplicate layouts in the same sub-folder",
                this.ParentId);
        }
        #endregion
    }
}
