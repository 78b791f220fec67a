/*
 * Numbers four PV panel classes 0 to 3, with Parametric first.
 */
namespace ixrarix.mte.renewables
{
  #region Enums
  public enum PVPanelClass
  {
    Parametric,              
    FreeStanding,           
    SurfaceMounted,         
    HighConcentration,      
  };
  #endregion
}
