/*
 * Collects UI components of any kind under one layout, keeps them ordered by UiComponentId, and
 * reports them as one control group. RegisterControlGroup parses the same dotted id format as
 * UiButtonGroup, counts how many UiLayouts share its ParentIdRef and warns when there are none or
 * several, then registers with OrphanageHolder. ReportSetup builds one info message per child and
 * lets children that implement IRegisterInitialSetup, such as UiButtonGroup, fill in their own
 * details.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

using Zenvatix.Ccd.SimplProtocol.Messages;
using Zenvatix.Ccd.SimplProtocol.Enums;
using Crestron.SimplSharp;
using midaLio;

namespace Zenvatix.Ccd.SimplHost
{
	public class UiControlGroup : AUiComponent, Zenvatix.Ccd.SimplHost.Orphanages.IParent, IRegisterInitialSetup, IUiGroupComponent
	{
		public override UiComponentType UiCpType { get { return UiComponentType.ControlGroup; } }
		string lnParentId;
		public void RegisterControlGroup(SimplSharpString moduleName)
		{
			string s = moduleName.ToString();
			string[] searchStrings = s.Split('.');
			UiComponentId = uint.Parse(searchStrings[searchStrings.Length - 2]);

			s = s.Remove(s.LastIndexOf('.'), s.Length - s.LastIndexOf('.'));
			ParentId = Regex.Replace(s, "[^0-9]", string.Empty);

			s = s.Remove(s.LastIndexOf('.'), s.Length - s.LastIndexOf('.'));
			ParentIdRef = Regex.Replace(s, "[^0-9]", string.Empty);

			List<Zenvatix.Ccd.SimplHost.Orphanages.IParent> parents = OrphanageHolder.Instance.GetParents() as List<Zenvatix.Ccd.SimplHost.Orphanages.IParent>;

			int x = 0;

			// Unlike UiButtonGroup, this loop only counts matches and never calls SetLayout. The
			// reassignment leaves ParentIdRef unchanged, because it already equals the matched id.
			foreach (var parent in parents)
			{
				if (parent is UiLayout && parent.ParentId == ParentIdRef)
				{
					x++;
					ParentIdRef = parent.ParentId;
				}
			}

			if (x == 0)
			{
				JalriNex.LogWarn("UiControlGroup", "RegisterControlGroup", "Could not find a UiLayout to link ControlGroup to.");
			}
			else if (x > 1)
			{
				JalriNex.LogWarn("UiControlGroup", "RegisterControlGroup", "Found multiple matching UiLayouts to link ControlGroup to. Linked to last one found. Please check that your UiLayouts are in seperate folders, and that the Control Group module is inside the correct folder.");
			}
			OrphanageHolder.Instance.Register(this);
		}
		public UiComponentInfoMessage ReportSetup(UiComponentInfoMessage uinfo)
		{
			foreach (var orph in SubComponents)
			{
				orph.ConnectParentLayout(GetLayout());
				UiComponentInfoMessage setInfo = new UiComponentInfoMessage();
				// Set before the child reports, for example "75s2" with a lowercase s. The child's
				// ParentIdRef then takes subInfo.GroupId afterwards, so any change the child's own
				// ReportSetup makes is kept.
				setInfo.GroupId = ParentIdRef + "s" + UiComponentId.ToString();
				setInfo.UiComponentId = orph.UiComponentId;
				setInfo.UiComponentType = orph.UiCpType;
				UiComponentInfoMessage subInfo = setInfo;

				if (orph is IRegisterInitialSetup)
				{
					subInfo = ((orph as IRegisterInitialSetup).ReportSetup(subInfo));
				}

				orph.ParentIdRef = subInfo.GroupId;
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
			if (!(orphan is AUiComponent))
			{
				JalriNex.LogNotice("UiControlGroup", "Adopt", "Attempted to adopt a non-AUiComponent object. Returning.");
				return;
			}

			AUiComponent ui = orphan as AUiComponent;
			children.Add(ui);

			(orphan as AUiComponent).ConnectParentLayout(GetLayout());
			// Re-sorts after every adoption and replaces the list object, so a SubComponents
			// reference taken earlier does not see later children.
			children = children.OrderBy(b => b.UiComponentId).ToList();
		}

		/// <summary>
		/// Lists UiLayout as the only parent type this group reports as acceptable.
		/// </summary>
		public override IEnumerable<Type> GoodParents
		{
			get
			{
				List<Type> goodTypes = new List<Type>();
				goodTypes.Add(typeof(UiLayout));
				return goodTypes;
			}
		}
	}
}
