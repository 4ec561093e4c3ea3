/*
 * Forwards every press report to ButtonPressed as a 16-bit number. UpdateBinaryState passes the
 * index and UpdateComponentBinary passes the command index. Both ignore the state, so release
 * reports fire too.
 */
using Zenvatix.Ccd.SimplHome.Devices;
using Zenvatix.Ccd.SimplProtocol.Enums;

namespace Zenvatix.Ccd.SimplHost
{
	public class DirectionalKeypadUiComponent : AUiComponent, IBinaryUpdateable, IComponentBinaryUpdateable
	{
		public delegate void UpdateStateDelegate(ushort num);

		public DirectionalKeypadUiComponent()
			: base()
		{
		}
		public override UiComponentType UiCpType { get { return UiComponentType.DirectionalKeypad; } }

		public UpdateStateDelegate ButtonPressed { get; set; }

		public void UpdateBinaryState(uint index, bool state)
		{
			var handler = ButtonPressed;
			if (handler != null) handler((ushort)index);
		}

		public void UpdateComponentBinary(string layoutId, uint componentIndex, uint commandIndex, bool state)
		{
			var handler = ButtonPressed;
			// The layout id and component index are not used.
			if (handler != null) handler((ushort)commandIndex);
		}
	}
}
