/*
 * Checkbox component that caches a state, a label and a secondary label set from Simpl+, reports
 * each change under its ModularConstants index, and resends all three through UpdateData. Taps
 * from devices arrive through UpdateBinaryState, are stored apart from the Simpl+ state, and are
 * raised on CheckboxToggled as 1 or 0.
 */
using Crestron.SimplSharp;
using Zenvatix.Ccd.SimplHome.Devices;
using Zenvatix.Ccd.SimplProtocol.Enums;

namespace Zenvatix.Ccd.SimplHost
{
	public class CheckboxUiComponent : AUiComponent, IBinaryUpdateable, IUiComponentLabel, IUiComponentState
	{
		public delegate void UpdateStateDelegate(ushort state);

		public CheckboxUiComponent()
		{
		}
		
		public UpdateStateDelegate CheckboxToggled { get; set; }

		public override UiComponentType UiCpType
		{
			get { return UiComponentType.Checkbox; }
		}
		
		public void UpdateState(ushort state)
		{
			// Only 1 counts as checked; any other number is unchecked.
			m_CurState = state == 1;
			ReportBinaryState((uint)ModularConstants.ToggleButtonState, m_CurState);
		}
		
		public void UpdateLabel(SimplSharpString label)
		{
			m_CurLabel = label.ToString();
			ReportStringState((uint)ModularConstants.Label, m_CurLabel);
		}
		
		public void UpdateSecLabel(SimplSharpString secLabel)
		{
			m_CurSecLabel = secLabel.ToString();
			ReportStringState((uint)ModularConstants.SecLabel, m_CurSecLabel);
		}
		
		/// <summary>
		/// Resends state, label and secondary label so newly joined devices match.
		/// </summary>
		public override void UpdateData()
		{
			ReportBinaryState((uint)ModularConstants.ToggleButtonState, m_CurState);
			ReportStringState((uint)ModularConstants.Label, m_CurLabel);
			ReportStringState((uint)ModularConstants.SecLabel, m_CurSecLabel);
			base.UpdateData();
		}

		/// <summary>
		/// Last state reported by a device, read through CurrentTogState; it is separate from
		/// m_CurState, which Simpl+ sets.
		/// </summary>
		private bool m_CurTogState;
		private string m_CurLabel;
		private string m_CurSecLabel;
		private bool m_CurState;

		public void UpdateBinaryState(uint index, bool state)
		{
			// The index is ignored, and the handler fires on every report, whether true or false.
			m_CurTogState = state;
			ToggleTap(state);
		}

		public bool CurrentTogState
		{
			get { return m_CurTogState; }
		}

		#region Events

		private void ToggleTap(bool state)
		{
			var handler = CheckboxToggled;
			if (handler != null) handler((ushort)(state ? 1 : 0));
		}

		#endregion
	}
}
