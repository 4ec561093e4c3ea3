/*
 * Declares a callback that reports an integer change for an indexed sub-component.
 */
namespace Zenvatix.Ccd.SimplHost
{
  public interface IIntegerValueChangeReportable
  {
    void ReportIntegerValueChange(string layoutId, uint componentIndex, uint commandIndex, uint value);
  }
}
