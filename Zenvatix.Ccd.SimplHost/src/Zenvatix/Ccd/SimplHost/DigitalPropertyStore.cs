/*
 * Holds a single boolean property value and renders it as "Digital: High" or "Digital: Low".
 */
namespace Zenvatix.Ccd.SimplHost
{
	public class DigitalPropertyStore : APropertyStore
	{
		public override string ToString()
		{
			return string.Format("Digital: " + (State ? "High" : "Low"));
		}

		public DigitalPropertyStore(bool value)
		{
			State = value;
		}

		#region Properties
		public bool State { get; set; }
		#endregion
	}
}
