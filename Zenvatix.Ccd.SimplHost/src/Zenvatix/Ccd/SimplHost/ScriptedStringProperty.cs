/*
 * Holds one string property, reports it to SIMPL through a delegate and sends changes to the
 * surface through the host. SetProperty is the SIMPL entry point. A changed value passes through
 * DoStringUpdate and is then sent under the plain property name when the parent is a
 * ScriptedEndpoint. When the parent is a ScriptedObjectListProperty, the value is instead cached
 * in that parent and sent under a composite path. DoStringUpdate on its own, as the parent list
 * uses it for replay, updates state and SIMPL without sending.
 */
using System;
using Crestron.SimplSharp;
using midaLio;

namespace Zenvatix.Ccd.SimplHost
{
    public class ScriptedStringProperty : AScriptedElement, midaLio.IStringUpdater
    {
        private UpdateStringDelegate _StringPropertyUpdate;
        /// <summary>
        /// The value is null until the first update, so the first SetProperty with any value, even
        /// "", passes the change check.
        /// </summary>
        private string _CurrentValue;

        public ScriptedStringProperty()
        {}
        
        /// <summary>
        /// This is the string update delegate that is to be used by the EISC device to bind updates back to the user
        /// program in SIMPL.
        /// </summary>
        public UpdateStringDelegate StringPropertyUpdate 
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
        /// Used by script to handle updates from the surface application.
        /// </summary>
        /// <param name="newValue"></param>
        public void DoStringUpdate(string newValue)
        {
            // The value is stored before the delegate fires, so a delegate that reads CurrentValue
            // sees the new value.
            this.CurrentValue = newValue;

            if (this.StringPropertyUpdate != null)
            {
                this.StringPropertyUpdate(newValue);
            }
        }

        public string CurrentValue
        {
            get
            {
                return _CurrentValue;
            }
            set
            {
                this._CurrentValue = value;
            }
        }

		public void Initialise(ushort parentRef, SimplSharpString version, SimplSharpString propName)
		{
			// Invalid version text throws before registration. A major discrepancy is reported in
			// preference to a minor one.
			var incomingVersion = new Version(version.ToString());
			var deviceVersion = EndpointRegistry.GetHost().SimplAsmVer;

			if (Zenvatix.Ccd.SimplHome.Common.VersionHelper.MajorVersionDiscrepancy(incomingVersion, deviceVersion))
			{
				Zenvatix.Ccd.SimplHome.Common.VersionReporter.ReportMajorDiscrepancy("SCRSTR", incomingVersion, deviceVersion);
			}
			else if (Zenvatix.Ccd.SimplHome.Common.VersionHelper.MinorVersionDiscrepancy(incomingVersion, deviceVersion))
			{
				Zenvatix.Ccd.SimplHome.Common.VersionReporter.ReportMinorDiscrepancy("SCRSTR", incomingVersion, deviceVersion);
			}

			this.ParentIdRef = parentRef.ToString();
			this._propertyName = propName.ToString();

			OrphanageHolder.Instance.Register(this);
		}

        public void SetProperty(SimplSharpString value)
        {
            // Comparison is ordinal and case-sensitive. An equal value causes no SIMPL callback
            // and no send.
            if (this._CurrentValue != value.ToString())
            {
                // DoStringUpdate has already set _CurrentValue, so both sends below carry the new
                // value. If the parent is neither type, only the local state and the delegate
                // change.
                DoStringUpdate(value.ToString());
            
                if (this.Parent is ScriptedEndpoint)
                {
                    ScriptedEndpoint ep = this.Parent as ScriptedEndpoint;
                    
                    JalriNex.LogDebugIf(this._debugIsOn, "ScriptedStringProperty", "SetProperty", "Sending property '{0}:{1}' to '{2}'", ep.UniqueId, this._propertyName, value.ToString());
                    
					EndpointRegistry.GetHost().SendNamedStringValue(ep.InstanceId, ep.UniqueId, this._propertyName, this._CurrentValue);

                }
                else if (this.Parent is ScriptedObjectListProperty)
                {
                    ScriptedObjectListProperty newProp = this.Parent as ScriptedObjectListProperty;

                    if (newProp != null)
                    {
                        // The value is cached under the parent's current ObjectId. If that id is
                        // unknown it is logged and dropped, but the value is still sent below
                        // whenever an endpoint exists.
                        newProp.CacheProperty(this._propertyName, new SerialPropertyStore(this._CurrentValue));

                        ScriptedEndpoint ep = newProp.TopParent;

                        if (ep != null)
                        {
                            // For example, list ChildName "rooms", selected id "7" and property
                            // "label" give "rooms@7@label".
                            string objPropName = string.Format("{0}@{1}@{2}", newProp.ChildName, newProp.ObjectId, this._propertyName);

                            JalriNex.LogDebugIf(this._debugIsOn, "ScriptedStringProperty", "SetObjectListProperty", "Sending object list property '{0}:{1}' to '{2}'", ep.UniqueId, objPropName, value.ToString());
                            
                            EndpointRegistry.GetHost().SendNamedStringValue(ep.InstanceId, ep.UniqueId, objPropName, this._CurrentValue);

                            
                        }
                    }
                }
            }

        }

    }
}
