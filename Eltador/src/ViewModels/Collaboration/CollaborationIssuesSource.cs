/*
 * Two issue sources with implicit values; Embedded is zero, the default.
 */
namespace Eltador.ViewModels.Collaboration
{
    public enum CollaborationIssuesSource
    {
        Embedded,
        BimTrack
    }
}
