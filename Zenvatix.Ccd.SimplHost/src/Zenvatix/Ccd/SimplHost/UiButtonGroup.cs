/*
 * Groups up to five button components under one layout and reports them as a single group.
 * RegisterButtonGroup derives this group's id, ParentId and ParentIdRef from a dotted position
 * string, attaches any matching UiLayout, and registers with OrphanageHolder so buttons can later
 * be adopted through Adopt. ReportSetup builds one info message per adopted button, and UpdateData
 * refreshes every button before the group itself.
 */
using System;
using System.Collections.Generic;
using Zenvatix.Ccd.SimplProtocol.Messages;
using System.Text.RegularExpressions;
using Zenvatix.Ccd.SimplProtocol.Enums;
using Crestron.SimplSharp;
using midaLio;

namespace Zenvatix.Ccd.SimplHost
{
	public class UiButtonGroup : AUiComponent, Zenvatix.Ccd.SimplHost.Orphanages.IParent, IRegisterInitialSetup, IUiGroupComponent
	{
		public override UiComponentType UiCpType { get { return UiComponentType.ButtonGroup; } }
		string lnParentId;
		string parentIdRef = string.Empty;

		/// <summary>
		/// The string needs at least two dots and a numeric second-to-last segment, otherwise
		/// uint.Parse or string.Remove throws. For "7.5.2.x", UiComponentId is 2, ParentId is "752"
		/// (the digits of "7.5.2") and ParentIdRef is "75" (the digits of "7.5").
		/// </summary>
		public void RegisterButtonGroup(SimplSharpString folderPositionId)
		{

			string s = folderPositionId.ToString();
			string[] searchStrings = s.Split('.');
			UiComponentId = uint.Parse(searchStrings[searchStrings.Length - 2]);

			s = s.Remove(s.LastIndexOf('.'), s.Length - s.LastIndexOf('.'));
			ParentId = Regex.Replace(s, "[^0-9]", string.Empty);

			parentIdRef = s.Remove(s.LastIndexOf('.'), s.Length - s.LastIndexOf('.'));
			ParentIdRef = Regex.Replace(parentIdRef, "[^0-9]", string.Empty);

			List<Zenvatix.Ccd.SimplHost.Orphanages.IParent> parents = OrphanageHolder.Instance.GetParents() as List<Zenvatix.Ccd.SimplHost.Orphanages.IParent>;

			// If several UiLayouts match, each one calls SetLayout in turn, so the last match
			// wins.
			foreach (var parent in parents)
			{
				if (parent is UiLayout && parent.ParentId == ParentIdRef)
				{
					ParentIdRef = parent.ParentId;
					SetLayout(parent as UiLayout);
				}
			}

			OrphanageHolder.Instance.Register(this);

		}
		public UiComponentInfoMessage ReportSetup(UiComponentInfoMessage uinfo)
		{
			foreach (var orph in SubComponents)
			{
				UiComponentInfoMessage subInfo;
                // Reconnects each button to the current layout, so a layout set after adoption
                // still reaches it.
                orph.ConnectParentLayout(GetLayout());
                UiComponentInfoMessage setInfo = new UiComponentInfoMessage();
				setInfo.GroupId = ParentId;
                setInfo.UiComponentId = orph.UiComponentId;
                setInfo.UiComponentType = orph.UiCpType;

                subInfo = setInfo;
                if(orph is ActionButtonUiComponent)
                {
                	subInfo = (orph as ActionButtonUiComponent).ReportSetup(subInfo);
                }
                else if (orph is SelectorButtonUiComponent)
                {
                	subInfo = (orph as SelectorButtonUiComponent).ReportSetup(subInfo);
                	subInfo.AvailableValues = (orph as SelectorButtonUiComponent).AvailableValues;
                }

                // Overwrites whatever group id the button's own ReportSetup set. With ParentIdRef
                // "75" and UiComponentId 2, both the message and the button get "75S2".
                subInfo.GroupId = ParentIdRef + "S" + UiComponentId.ToString();
				orph.ParentIdRef = ParentIdRef + "S" + UiComponentId.ToString();

                subInfo.UiComponentId =  orph.UiComponentId;
                uinfo.SubComponents.Add(subInfo);
			}
			return uinfo;
		}

		public override void UpdateData()
		{
			foreach (AUiComponent ui in SubComponents)
			{
				ui.UpdateData();
			}
			base.UpdateData();
		}

		public string ParentId { get { return lnParentId; } set { lnParentId = value; } }

		private List<AUiComponent> children = new List<AUiComponent>();

		public List<AUiComponent> SubComponents { get { return children; } }
		public int ChildCount { get { return children.Count; } }

		public void Adopt(Zenvatix.Ccd.SimplHost.Orphanages.IChild orphan)
		{
			// Rejects non-buttons, and any button past the fifth child, with a logged error that
			// leaves children unchanged.
			if (!(orphan is AUiComponentButton))
			{
				JalriNex.LogError("UiButtonGroup", "Adopt", "Attempted to connect non-button object to ButtonGroup");
				return;
			}

			if (children.Count >= 5)
			{
				JalriNex.LogError("UiButtonGroup", "Adopt", "Attempted to add button to group that is full");
				return;
			}

			AUiComponentButton button = orphan as AUiComponentButton;
			children.Add(button);

			(orphan as AUiComponent).ConnectParentLayout(GetLayout());
		}
	}
}
