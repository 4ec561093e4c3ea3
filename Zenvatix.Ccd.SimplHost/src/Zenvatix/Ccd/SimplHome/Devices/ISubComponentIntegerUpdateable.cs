/*
 * Declares a method that pushes an unsigned integer to an indexed sub-component.
 */
namespace Zenvatix.Ccd.SimplHome.Devices
{
  public interface ISubComponentIntegerUpdateable
  {
    void UpdateSubComponentInteger(string layoutId, uint componentIndex, uint commandIndex, uint value);
  }
}
