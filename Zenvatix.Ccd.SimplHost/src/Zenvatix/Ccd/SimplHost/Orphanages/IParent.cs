namespace Zenvatix.Ccd.SimplHost.Orphanages
{
  /// <summary>
  /// Parent side of the pairing; ParentId is read-only, unlike the child's ParentIdRef.
  /// </summary>
  public interface IParent
  {
    /// <summary>
    /// Parent identifier (layout id usually)
    /// </summary>
    string ParentId { get; }

    /// <summary>
    /// Number of children
    /// </summary>
    int ChildCount { get; }

    /// <summary>
    /// Adopt an orphan
    /// </summary>
    /// <param name="orphan"></param>
    void Adopt(IChild orphan);
  }
}
