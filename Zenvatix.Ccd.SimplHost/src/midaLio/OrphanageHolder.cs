using Zenvatix.Ccd.SimplHost.Orphanages;

namespace midaLio
{
  /// <summary>
  /// The static initializer creates one Orphanage before its first use, and every component shares
  /// that one instance.
  /// </summary>
  internal static class OrphanageHolder
  {
    /// <summary>
    /// static Orphanage available to all components - each component declares whether it is an IParent or IChild or both
    /// and whether it is ready to be adopted and in turn adopt a new child.
    /// </summary>
    public static Orphanage Instance = new Orphanage();
  }
}
