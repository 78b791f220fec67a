/*
 * Defines a byte-sized mode and obstruction flags; each flag is a single bit, so all three
 * together make 0x07.
 */
namespace ixrarix.mte.suncast
{
  public enum SunCastMode: byte
  {
    Lite  = 0x00,
    Full  = 0x01,
  }

  public enum SunCastObsFlag: byte
  {
    ShowAdj   = 0x01,
    ShowTopo  = 0x02,
    ShowLocal = 0x04,
  }
}
