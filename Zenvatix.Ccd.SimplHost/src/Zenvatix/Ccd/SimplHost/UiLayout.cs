/*
 * Represents one UI layout that collects UI components and forwards their value changes to the
 * host server. RegisterLayout derives the layout's own id from its folder position and hands the
 * layout to OrphanageHolder, after which components arrive through Adopt. The parent endpoint
 * supplies the instance and unique ids through TransferParentIdentifiers. Every send reads those
 * ids, so they should be set before UpdateLayoutValues or the title and subtitle updates are
 * called. Each send goes through EndpointRegistry.GetHost(), which is shared by all layouts.
 */
using System;
using System.Collections.Generic;

using Crestron.SimplSharp;
using midaLio;
using Zenvatix.Ccd.SimplHome.Common;
using Zenvatix.Ccd.SimplHost.Orphanages;
using Zenvatix.Ccd.SimplProtocol.Enums;
using Zenvatix.Ccd.SimplProtocol.Messages;

namespace Zenvatix.Ccd.SimplHost
{
    public class UiLayout : IParent, IChild, IBinaryStateChangeReportable, IStringValueChangeReportable, IIntegerValueChangeReportable
    {
        private string _name;
        private string _title;
        private string _subtitle;
        private uint _parentInstanceId;
        private uint _parentUniqueId;
        private bool _showInModal;
        private string parentId;
        private string parentIdRef;
        /// <summary>
        /// Holds the adopted components keyed by UiComponentId; Adopt rejects duplicate ids, so
        /// each id maps to one component.
        /// </summary>
        public Dictionary<uint, AUiComponent> Components = new Dictionary<uint, AUiComponent>(); 
        #region Preamble

        public UiLayout()
        {

        }
        #endregion

        public string Name
        {
            get =>  _name;
            set => _name = value;
        }

        public string Title
        {
            get => _title;
            set => _title = value;
        }

        public string Subtitle
        {
            get => _subtitle;
            set => _subtitle = value;
        }

        public uint ParentInstanceId
        {
            get => _parentInstanceId;
            set => _parentInstanceId = value;
        }

        public uint ParentUniqueId
        {
            get => _parentUniqueId;
            set => _parentUniqueId = value;
        }

        private bool ShowInModal
        {
            get => _showInModal;
            set => _showInModal = value;
        }

        public UiComponentType UiCpType => UiComponentType.Layout;

        public int ChildCount => Components.Count;

        /// <summary>
        /// Only the part of the position before its last dot is kept, and any non-digits are then
        /// stripped from it. For example, "1.2.3" becomes "1.2" and then "12". A position with no
        /// dot is filtered whole. The layout name is stored in lower case.
        /// </summary>
        public void RegisterLayout(SimplSharpString folderPositionId, SimplSharpString layoutName, ushort parentUniqueId)
        {
            var strPositionId = folderPositionId.ToString();
            var lastIndexOfDot = strPositionId.LastIndexOf('.');
            if (lastIndexOfDot >= 0)
            {
                strPositionId = strPositionId.Remove(lastIndexOfDot, strPositionId.Length - lastIndexOfDot);
            }
            ParentId = System.Text.RegularExpressions.Regex.Replace(strPositionId, "[^0-9]", string.Empty);
            ParentIdRef =  parentUniqueId.ToString();
            _name = layoutName.ToString().ToLower();
            // Registration runs last, after ParentId, ParentIdRef and the name are set, because
            // the orphanage matches on those values.
            OrphanageHolder.Instance.Register(this);
        }

        /// <summary>
        /// Resends the stored title and subtitle, for example once the parent identifiers are
        /// known; values that were never set are sent as null.
        /// </summary>
        public void UpdateLayoutValues()
        {
            SendTitle();
            SendSubtitle();
        }

        /// <summary>
        /// The value is stored before it is sent, so a later UpdateLayoutValues repeats the latest
        /// title.
        /// </summary>
        public void UpdateTitle(SimplSharpString title)
        {
            _title = title.ToString();
            SendTitle();
        }

        private void SendTitle()
        {
            // The title and the subtitle both go on component index 0 of this layout.
            EndpointRegistry.GetHost().SendComponentStringValue(ParentInstanceId, ParentUniqueId, ParentId, 0, (uint)ModularConstants.Title, Title);
        }

        public void UpdateSubtitle(SimplSharpString subtitle)
        {
            _subtitle = subtitle.ToString();
            SendSubtitle();
        }

        /// <summary>
        /// Uses the same component index 0 and layout id as SendTitle; only the command index
        /// differs.
        /// </summary>
        private void SendSubtitle()
        {
            EndpointRegistry.GetHost().SendComponentStringValue(ParentInstanceId, ParentUniqueId, ParentId, 0, (uint)ModularConstants.Subtitle, Subtitle);
        }

        public string ParentId
        {
            get => parentId;
            set => parentId = value;
        }

        /// <summary>
        /// The cast expects an AUiComponent. The child is connected to this layout before the
        /// duplicate check, so a child with a repeated id ends up linked to the layout without
        /// being stored in Components.
        /// </summary>
        public void Adopt(IChild orphan)
        {
            var child = orphan as AUiComponent;
           child.ConnectParentLayout(this);
            if (Components.ContainsKey(child.UiComponentId))
            {
                JalriNex.LogError(nameof(UiLayout), nameof(Adopt), "Attempted to adopt orphan with a duplicate key - please ensure your program is laid out correctly, with UiLayouts in seperate folders and any Button Groups or Control Groups in their own folders (without any UiLayouts in their folder).");
                return;
            }
            Components.Add(child.UiComponentId, child);
        }
        public string ParentIdRef
        {
            get => parentIdRef;
            set => parentIdRef = value;
        }

        /// <summary>
        /// A new list is built on each read, and ModularEndpoint is its only allowed parent type.
        /// </summary>
        public IEnumerable<Type> GoodParents
        {
            get
            {
                var lst = new List<Type> {typeof(ModularEndpoint)
                };
                return lst;
            }
        }

        /// <summary>
        /// These two ids are the first arguments of every send from this layout; until this is
        /// called they hold the default 0.
        /// </summary>
        public void TransferParentIdentifiers(uint instanceId, uint uniqueId)
        {
            ParentInstanceId = instanceId;
            ParentUniqueId = uniqueId;
        }

        /// <summary>
        /// The layout id comes from the caller instead of ParentId. A send failure is logged and
        /// swallowed, so the reporting component never sees the exception.
        /// </summary>
        public void ReportBinaryStateChange(string layoutId, uint componentIndex, uint commandIndex, bool value)

        {
            try
            {
                EndpointRegistry.GetHost().SendComponentBinaryState(ParentInstanceId, ParentUniqueId, layoutId, componentIndex, commandIndex, value); 
            }
            catch (Exception e)
            {
                JalriNex.LogDebugIf(true, nameof(UiLayout), "Report State Change", "Error Sending Update {0}:{1}", e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// Follows the same pattern as the binary report: the caller's layout id is used, and any
        /// exception is only logged.
        /// </summary>
        public void ReportIntegerValueChange(string layoutId, uint componentIndex, uint commandIndex, uint value)
        {
            try
            {
                EndpointRegistry.GetHost().SendComponentIntegerValue(ParentInstanceId, ParentUniqueId, layoutId, componentIndex, commandIndex, value);
            }
            catch (Exception e)
            {
                JalriNex.LogDebugIf(true, nameof(UiLayout), "Report Value Change", "Error Sending Update {0}:{1}", e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// Uses the same host call as SendTitle but with the caller's layout and indexes;
        /// exceptions are logged and not rethrown.
        /// </summary>
        public void ReportStringValueChange(string layoutId, uint componentIndex, uint commandIndex, string value)
        {
            try
            {
               EndpointRegistry.GetHost().SendComponentStringValue(ParentInstanceId, ParentUniqueId, layoutId, componentIndex, commandIndex, value);
            }
            catch (Exception e)
            {
                JalriNex.LogDebugIf(true, nameof(UiLayout), "Report String Change", "Error Sending Update {0}:{1}", e.Message, e.StackTrace);
            }
        }
    }
}
