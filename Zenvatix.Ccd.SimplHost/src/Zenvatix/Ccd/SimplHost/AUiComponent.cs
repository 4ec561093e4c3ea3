/*
 * Base for UI components that sit under a UiLayout or a control group. RegisterModule parses the
 * component id and parent id out of the module name and registers with OrphanageHolder. A parent
 * later supplies the layout through ConnectParentLayout. Visibility and enable states are kept
 * locally and pushed through the layout's Report*Change methods, which do nothing until a layout
 * is set. UpdateData can therefore send the stored values once a layout exists.
 */
using Crestron.SimplSharp;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Zenvatix.Ccd.SimplHost.Orphanages;
using Zenvatix.Ccd.SimplProtocol.Enums;
using midaLio;

namespace Zenvatix.Ccd.SimplHost
{
    public abstract class AUiComponent : IChild
    {
        UiLayout _parentLayout;

        uint _uiComponentId;

        bool _currentVisibleState;
        bool _currentEnableState;
        string _parentId;

        protected AUiComponent()
        {
        }

        public abstract UiComponentType UiCpType { get; }

        internal UiLayout GetLayout()
        {
            return _parentLayout;
        }

        internal void SetLayout(UiLayout layout)
        {
            _parentLayout = layout;
        }

        /// <summary>
        /// Registers the UI Module.
        /// </summary>
        /// <param name="moduleName">Name of the module.</param>
        public virtual void RegisterModule(SimplSharpString moduleName)
        {
            // Expects text like "s-12.3". After every "s-" is removed, the digits after the last
            // '.' give UiComponentId 3, and the digits left before that '.' give ParentIdRef "12".
            string name = moduleName.ToString();

            name = name.Replace("s-", "");

            var names = name.Split('.');
            // If there is no '.', or the last part is not an unsigned number, Convert or Remove
            // throws before registration.
            UiComponentId = Convert.ToUInt32(names[names.Length - 1]);

            name = name.Remove(name.LastIndexOf('.'), (name.Length - name.LastIndexOf('.')));
            // Every non-digit character is dropped, so a remaining "Room4.Pad" yields "4".
            ParentIdRef = Regex.Replace(name, "[^0-9]", String.Empty);

            OrphanageHolder.Instance.Register(this);
        }

        public void ConnectParentLayout(UiLayout layout)
        {
            SetLayout(layout);
        }

        /// <summary>
        /// Gets the UI component id.
        /// </summary>
        /// <value>
        /// The UI component id.
        /// </value>
        public uint UiComponentId
        {
            get { return _uiComponentId; }
            set { _uiComponentId = value; }
        }

        public bool CurrentVisState
        {
            get { return _currentVisibleState; }
            set { _currentVisibleState = value; }
        }

        public bool CurrentEnableState
        {
            get { return _currentEnableState; }
            set { _currentEnableState = value; }
        }

        /// <summary>
        /// Updates the data.
        /// </summary>
        public virtual void UpdateData()
        {
            // Visibility is sent whenever a layout is set, but enable state is skipped for
            // UiButtonGroup and UiControlGroup.
            if (GetLayout() != null)
            {
                ReportBinaryState((uint)ModularConstants.VisibilityState, CurrentVisState);

                if (!(this is UiButtonGroup) && !(this is UiControlGroup))
                {
                    ReportBinaryState((uint)ModularConstants.EnableState, CurrentEnableState);
                }
            }
        }

        /// <summary>
        /// Each report carries ParentIdRef and UiComponentId so the layout can address this
        /// component; with no layout the call is dropped.
        /// </summary>
        internal void ReportBinaryState(uint id, bool state)
        {
            if (GetLayout() != null)
            {
                GetLayout().ReportBinaryStateChange(ParentIdRef, UiComponentId, id, state);
            }
        }

        internal void ReportStringState(uint id, string value)
        {
            if (this.GetLayout() != null)
            {
                this.GetLayout().ReportStringValueChange(ParentIdRef, UiComponentId, id, value);
            }
        }

        internal void ReportIntegerState(uint id, uint value)
        {
            if (this.GetLayout() != null)
            {
                this.GetLayout().ReportIntegerValueChange(ParentIdRef, UiComponentId, id, value);
            }
        }

        public void UpdateVisibilityState(ushort value)
        {
            // Only 1 counts as true; 0, 2 or any other value clears the state. The state is stored
            // even with no layout yet, so a later UpdateData still sends it.
            CurrentVisState = value == 1;

            ReportBinaryState((uint)ModularConstants.VisibilityState, CurrentVisState);
        }

        public void UpdateEnableState(ushort value)
        {
            CurrentEnableState = value == 1;

            ReportBinaryState((uint)ModularConstants.EnableState, CurrentEnableState);
        }

        public string ParentIdRef { get => _parentId; set => _parentId = value; }
        /// <summary>
        /// Built fresh on each read; AUiComponentButton overrides it to add a parent type.
        /// </summary>
        public virtual IEnumerable<Type> GoodParents
        {
            get
            {
                var list = new List<Type>();
                list.Add(typeof(UiLayout));
                list.Add(typeof(UiControlGroup));
                return list;
            }
        }
    }
}
