/*
 * Defines And 0 and Or 1, the same numbers as scenarios FilterJoin.
 */
using System.Text.Json;

namespace ixrarix.mte.json_rules
{
  public enum Join
  {
    And = 0,
    Or = 1
  };
}
