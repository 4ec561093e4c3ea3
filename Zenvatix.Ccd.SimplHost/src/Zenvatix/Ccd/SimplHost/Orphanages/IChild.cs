using System;
using System.Collections.Generic;

namespace Zenvatix.Ccd.SimplHost.Orphanages
{
  /// <summary>
  /// ParentIdRef can be set after construction; GoodParents is read-only and lists the parent types
  /// this child accepts.
  /// </summary>
  public interface IChild
  {
    /// <summary>
    /// Parent name if in Orphanage list
    /// </summary>
    string ParentIdRef { get; set; }
    /// <summary>
    /// Type of Parent consistent with this IChild
    /// </summary>
    IEnumerable<Type> GoodParents { get; }
  }
}
