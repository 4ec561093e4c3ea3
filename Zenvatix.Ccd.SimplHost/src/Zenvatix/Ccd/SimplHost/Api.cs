/*
 * Declares delegate signatures carrying ushort and SimplSharpString values, and interfaces through
 * which UI components receive state, value, label, icon and indexed updates, plus keypad, area and
 * zone command updates. IRegisterInitialSetup takes a UiComponentInfoMessage and returns one, and
 * IUiGroupComponent exposes a list of child AUiComponent instances. Nothing here holds state or
 * fixes a call order, so implementers supply all behavior.
 */
using Crestron.SimplSharp;
using Zenvatix.Ccd.SimplProtocol.Messages;

namespace Zenvatix.Ccd.SimplHost
{
  public delegate void SPlusEmptyDelegate();

  public delegate void SPlusIntegerDelegate(ushort value);

  public delegate void SPlusStringDelegate(SimplSharpString value);

  /// <summary>
  /// isAbsolute and isRampEnd are ushort rather than bool, so this signature uses only ushort
  /// values.
  /// </summary>
  public delegate void SPlusRcbDelegate(ushort value, ushort time, ushort isAbsolute, ushort isRampEnd);

  public delegate void SPlusIndexIntegerDelegate(ushort value1, ushort value2);

  public delegate void SPlusIndexedStringDelegate(ushort index, SimplSharpString value);

  public interface IRegisterInitialSetup
  {
    UiComponentInfoMessage ReportSetup(UiComponentInfoMessage uinfo);
  }

  public interface IUiGroupComponent
  {
    System.Collections.Generic.List<AUiComponent> SubComponents { get; }
  }

  public interface IUiComponentState
  {
    void UpdateState(ushort state);
  }

  public interface IUiComponentString
  {
    /// <summary>
    /// The string update takes a ushort, not a string, unlike UpdateLabel and UpdateIcon.
    /// </summary>
    void UpdateString(ushort stringValue);
  }

  public interface IUiComponentValue
  {
    void UpdateValue(ushort value);
  }

  public interface IUiComponentLabel
  {
    void UpdateLabel(SimplSharpString label);
  }

  public interface IUiComponentIcon
  {
    void UpdateIcon(SimplSharpString icon);
  }

  public interface IUiComponentIndexedState
  {
    void UpdateIndexedState(ushort index, ushort state);
  }

  public interface IUiComponentIndexedValue
  {
    void UpdateIndexedValue(ushort index, ushort value);
  }

  public interface IUiComponentIndexedString
  {
    void UpdateIndexedString(ushort index, ushort stringValue);
  }

  public interface IKeypadCommand
  {
    void UpdateKeypadText(string text);
    void UpdateLedStates(uint index, uint value);
  }

  public interface IAreaCommand
  {
    void UpdateAreaState(uint index, uint value);
    void UpdateAlarmState(uint index, uint value);
    void ReportPasscode(uint index, bool passcodeOk);
    void UpdateAreaZoneState(uint ZoneIndex, uint value);
  }

  public interface IZoneCommand
  {
    void UpdateZoneState(uint index, uint value);
  }

}
