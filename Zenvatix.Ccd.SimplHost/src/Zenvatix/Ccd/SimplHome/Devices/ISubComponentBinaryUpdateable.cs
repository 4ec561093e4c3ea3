/*
 * Declares a method that pushes a boolean to an indexed sub-component.
 */
namespace Zenvatix.Ccd.SimplHome.Devices
{
  public interface ISubComponentBinaryUpdateable
  {
    void UpdateSubComponentBinary(string layoutId, uint componentIndex, uint commandIndex, bool state);
  }
}
