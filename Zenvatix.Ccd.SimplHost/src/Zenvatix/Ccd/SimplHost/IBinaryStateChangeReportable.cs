/*
 * Declares a callback that reports a boolean change for an indexed sub-component.
 */
namespace Zenvatix.Ccd.SimplHost
{
  public interface IBinaryStateChangeReportable
  {
    void ReportBinaryStateChange(string layoutId, uint componentIndex, uint commandIndex, bool value);
  }
}
