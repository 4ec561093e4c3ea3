/*
 * Declares a callback that reports a string change for an indexed sub-component.
 */
namespace Zenvatix.Ccd.SimplHost
{
  public interface IStringValueChangeReportable
  {
    void ReportStringValueChange(string layoutId, uint componentIndex, uint commandIndex, string value);
  }
}
