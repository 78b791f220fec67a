/*
 * Declares a read-only indexed list of scene items without adding any members.
 */
namespace Eltador.SceneModel;

public interface IReadOnlySceneItemCollection : IReadOnlyList<SceneItem>
{
}
