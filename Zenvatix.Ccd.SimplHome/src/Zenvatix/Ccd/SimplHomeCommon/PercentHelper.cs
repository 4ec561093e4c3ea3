/*
 * Scales percentages (0–100) to 0–65535 and back, truncating: 50 gives 32767.
 */
namespace Zenvatix.Ccd.SimplHomeCommon 
{
	public static class PercentHelper
	{
		public static uint CentToU16Bit(uint percentage)
		{
			return (percentage * 0xFFFF) / 100;
		}

		public static uint U16BitToCent(uint u16bit)
		{
			return (u16bit * 100) / 0xFFFF;
		}
	} 
} 
