/*
 * Numbers the four axes 0 to 3 in X, Y, Z, W order.
 */
namespace ixrarix.mte.math
{
  #region Enums

  public enum Axis
  {
    X = 0,
    Y = 1,
    Z = 2,
    W = 3
  };


  #endregion
}
