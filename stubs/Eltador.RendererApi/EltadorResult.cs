// Stands in for the host renderer's API: the result codes its calls answer with.
namespace Eltador.RendererApi;

public enum EltadorResult
{
    Success = 0,
    InvalidId,
    Ok = Success,
    kOk = Success,
    OkWithWarnings,
    Pending,
    kObjectDoesNotExist,
    ErrObjectNotExisting = kObjectDoesNotExist,
    ErrSoundSourceNotExisting,
    EntityGroupIdInUse,
    DragSelectNotActive,
    EntityAlreadyRemoved,
}
