/*
 * Holds one shared static dictionary mapping string keys to integers.
 */
using System.Collections.Generic;

namespace midaLio
{
  internal sealed class LookupTable
  {
    internal static Dictionary<string, int> Entries;
  }
}
