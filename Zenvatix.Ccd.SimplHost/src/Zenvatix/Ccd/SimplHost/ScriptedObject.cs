/*
 * Keeps the last known binary, integer and string values for one object, keyed by property name,
 * and passes changes on to SIMPL callbacks and to the surface endpoint. The Set*Property calls
 * from SIMPL check each value against the dictionaries. On a change they go through the matching
 * Do*Update to refresh the dictionary and fire the delegate. Then, only when the parent is a
 * ScriptedObjectListProperty, they cache the value in that parent and send it through the host
 * under a composite path. A Do*Update call on its own refreshes local state and SIMPL without
 * sending anything to the endpoint. Initialise sets the name used in those paths and registers the
 * object with OrphanageHolder.
 */
using System;
using System.Collections.Generic;
using Crestron.SimplSharp;
using midaLio;

namespace Zenvatix.Ccd.SimplHost
{
    public class ScriptedObject : AScriptedElement
    {
        /// <summary>
        /// The three delegates are optional. Each Do*Update checks for null, so an unbound delegate
        /// only skips the SIMPL notification and the dictionary is still updated.
        /// </summary>
        private UpdateNamedUShortDelegate _BinaryPropertyUpdate;
        private UpdateNamedUShortDelegate _IntegerPropertyUpdate;
        private UpdateNamedStringDelegate _StringPropertyUpdate;

        /// <summary>
        /// The Set*Property methods compare against these maps to suppress repeated values, and the
        /// Do*Update methods add a key on first use, so a name does not have to be declared before
        /// it is set.
        /// </summary>
        private Dictionary<string, bool> _CurrentBinaryState;
        private Dictionary<string, UInt16> _CurrentIntegerValue;
        private Dictionary<string, string> _CurrentStringValue;

        public ScriptedObject()
        {
            // Empty maps are created here so the ContainsKey checks work before any update. The
            // public setters can replace them, and a null replacement would make any later lookup
            // throw.
            this.CurrentBinaryState = new Dictionary<string, bool>();
            this.CurrentIntegerValue = new Dictionary<string, ushort>();
            this.CurrentStringValue = new Dictionary<string, string>();
        }

        /// <summary>
        /// This is the binary update delegate that is to be used by the EISC device to bind updates back to the user
        /// program in SIMPL.
        /// </summary>
        public UpdateNamedUShortDelegate BinaryPropertyUpdate
        {
            get
            {
                return this._BinaryPropertyUpdate;
            }
            set
            {
                this._BinaryPropertyUpdate = value;
            }
        }

        /// <summary>
        /// Used by script to handle updates from the surface application.
        /// </summary>
        public void DoBinaryUpdate(string propName, bool newState)
        {
            // This adds or overwrites, so the first update for a name creates its entry.
            if (this.CurrentBinaryState.ContainsKey(propName))
            {
                this.CurrentBinaryState[propName] = newState;
            }
            else
            {
                this.CurrentBinaryState.Add(propName, newState);
            }

            if (this.BinaryPropertyUpdate != null)
            {
                // The bool is sent to SIMPL as a ushort, for example true becomes 1 and false
                // becomes 0.
                this.BinaryPropertyUpdate(propName, (UInt16)(newState ? 1 : 0));
            }
        }

		/// <summary>
        /// This is the analog (integer) update delegate that is to be used by the EISC device to bind updates back to the user
        /// program in SIMPL.
        /// </summary>
        public UpdateNamedUShortDelegate IntegerPropertyUpdate
        {
            get
            {
                return this._IntegerPropertyUpdate;
            }
            set
            {
                this._IntegerPropertyUpdate = value;
            }
        }

        public void DoIntegerUpdate(string propName, UInt16 newValue)
        {
			if (this.CurrentIntegerValue.ContainsKey(propName))
			{
				this.CurrentIntegerValue[propName] = newValue;
			}
			else 
			{
				this.CurrentIntegerValue.Add(propName, newValue);
			}

            if (this.IntegerPropertyUpdate != null)
            {
                this.IntegerPropertyUpdate(propName, newValue);
            }
        }

		/// <summary>
        /// This is the string update delegate that is to be used by the EISC device to bind updates back to the user
        /// program in SIMPL.
        /// </summary>
        public UpdateNamedStringDelegate StringPropertyUpdate
        {
            get
            {
                return this._StringPropertyUpdate;
            }
            set
            {
                this._StringPropertyUpdate = value;
            }
        }

        /// <summary>
        /// A null newValue is stored and passed on as is. A null propName throws from ContainsKey.
        /// </summary>
        public void DoStringUpdate(string propName, string newValue)
        {
            
            if (this.CurrentStringValue.ContainsKey(propName))
            {
                this.CurrentStringValue[propName] = newValue;
            }
            else
            {
                this.CurrentStringValue.Add(propName, newValue);
            }

            if (this.StringPropertyUpdate != null)
            {
                this.StringPropertyUpdate(propName, newValue);
            }

        }

        public Dictionary<string, bool> CurrentBinaryState
        {
            get
            {
                return this._CurrentBinaryState;
            }
            set
            {
                this._CurrentBinaryState = value;
            }
        }

        public Dictionary<string, UInt16> CurrentIntegerValue
        {
            get
            {
                return this._CurrentIntegerValue;
            }
            set
            {
                this._CurrentIntegerValue = value;
            }
        }

        public Dictionary<string, string> CurrentStringValue
        {
            get
            {
                return this._CurrentStringValue;
            }
            set
            {
                this._CurrentStringValue = value;
            }
        }

        public void Initialise(ushort parentRef, SimplSharpString version, SimplSharpString propName)
        {
            // The Version constructor throws on text that is not a valid version, before any field
            // is set or the object is registered. At most one report is made, and a major
            // discrepancy takes precedence over a minor one.
            var incomingVersion = new Version(version.ToString());
            var deviceVersion = EndpointRegistry.GetHost().SimplAsmVer;

            if (Zenvatix.Ccd.SimplHome.Common.VersionHelper.MajorVersionDiscrepancy(incomingVersion, deviceVersion))
            {
                Zenvatix.Ccd.SimplHome.Common.VersionReporter.ReportMajorDiscrepancy("SCROBJ", incomingVersion, deviceVersion);
            }
            else if (Zenvatix.Ccd.SimplHome.Common.VersionHelper.MinorVersionDiscrepancy(incomingVersion, deviceVersion))
            {
                Zenvatix.Ccd.SimplHome.Common.VersionReporter.ReportMinorDiscrepancy("SCROBJ", incomingVersion, deviceVersion);
            }

            // The parent reference and name are assigned before Register, so they are already in
            // place when the registry receives this object.
            this.ParentIdRef = parentRef.ToString();
            this._propertyName = propName.ToString();

            OrphanageHolder.Instance.Register(this);
        }

        public void SetBinaryProperty(SimplSharpString propName, ushort state)
        {
            var pName = propName.ToString();
            // Any nonzero value counts as on, for example 2 becomes true.
            bool newState = state > 0;

            // The first call for a name always passes because there is no entry yet. Later calls
            // pass only when the state actually changes.
            if (!this.CurrentBinaryState.ContainsKey(pName) || this.CurrentBinaryState[pName] != newState)
            {
                // The local state and the SIMPL delegate are updated first. If the parent is not
                // an object list, nothing is sent to the endpoint.
                this.DoBinaryUpdate(pName, newState);

                if (this.Parent is ScriptedObjectListProperty)
                {
                    ScriptedObjectListProperty newProp = this.Parent as ScriptedObjectListProperty;

                    if (newProp != null)
                    {
                        // The value is cached under this object's _propertyName as the object id
                        // in the parent. If the parent has no such id, CacheProperty logs it and
                        // drops the value, but the send below still happens.
                        newProp.CacheProperty(this._propertyName, pName, new DigitalPropertyStore(newState));

                        ScriptedEndpoint ep = newProp.TopParent;

                        if (ep != null)
                        {
                            // For example, list ChildName "zones", this object's name "z1" and
                            // property "mute" give "zones@z1@mute".
                            var fullPath = string.Format("{0}@{1}@{2}", newProp.ChildName, this._propertyName, pName);
                            JalriNex.LogDebugIf(this._debugIsOn, "ScriptedObject", "SetBinaryProperty", "Sending binary object list property '{0}:{1}' to '{2}'", ep.UniqueId, fullPath, newState);
                            
                            EndpointRegistry.GetHost().SendNamedBinaryState(ep.InstanceId, ep.UniqueId, fullPath, newState);
                        }

                    }
                }
            }
        }

        public void SetIntegerProperty(SimplSharpString propName, UInt16 value)
        {
			var pName = propName.ToString();

			if (!this.CurrentIntegerValue.ContainsKey(pName) || this.CurrentIntegerValue[pName] != value)
			{
				this.DoIntegerUpdate(pName, value);

				if (this.Parent is ScriptedObjectListProperty)
				{
					ScriptedObjectListProperty newProp = this.Parent as ScriptedObjectListProperty;

					if (newProp != null)
					{
						newProp.CacheProperty(this._propertyName, pName, new AnalogPropertyStore(value));

						ScriptedEndpoint ep = newProp.TopParent;

					    if (ep != null)
					    {
                            var fullPath = string.Format("{0}@{1}@{2}", newProp.ChildName, this._propertyName, pName);
                            JalriNex.LogDebugIf(this._debugIsOn, "ScriptedObject", "SetIntegerProperty", "Sending integer object list property '{0}:{1}' to '{2}'", ep.UniqueId, fullPath, value);

                            EndpointRegistry.GetHost().SendNamedIntegerValue(ep.InstanceId, ep.UniqueId, fullPath, value);
					    }
						
					}
				}
			}
        }

        public void SetStringProperty(SimplSharpString propName, SimplSharpString smpValue)
        {
			var pValue = smpValue.ToString();
			var pName = propName.ToString();

			// String comparison is ordinal and case-sensitive, so "On" and "on" count as a change.
			if (!this.CurrentStringValue.ContainsKey(pName) || this.CurrentStringValue[pName] != pValue)
			{
				this.DoStringUpdate(pName, pValue);

				if (this.Parent is ScriptedObjectListProperty)
				{
					ScriptedObjectListProperty newProp = this.Parent as ScriptedObjectListProperty;

					if (newProp != null)
					{
						newProp.CacheProperty(this._propertyName, pName, new SerialPropertyStore(pValue));

						ScriptedEndpoint ep = newProp.TopParent;

						if (ep != null)
						{
                            var fullPath = string.Format("{0}@{1}@{2}", newProp.ChildName, this._propertyName, pName);
                            JalriNex.LogDebugIf(this._debugIsOn, "ScriptedObject", "SetStringProperty", "Sending string object list property '{0}:{1}' to '{2}'", ep.UniqueId, fullPath, pValue);

                            EndpointRegistry.GetHost().SendNamedStringValue(ep.InstanceId, ep.UniqueId, fullPath, pValue);
						}

					}
				}
			}
        }
    }
}
