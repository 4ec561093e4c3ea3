/*
 * Declares a method that pushes a string to an indexed sub-component.
 */
namespace Zenvatix.Ccd.SimplHome.Devices
{
  public interface ISubComponentStringUpdateable
  {
    void UpdateSubComponentString(string layoutId, uint componentIndex, uint commandIndex, string value);
  }
}
