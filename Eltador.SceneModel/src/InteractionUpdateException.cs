/*
 * Scene model exception whose message names the item and the renderer result when changing its
 * interaction registration fails.
 */
using Eltador.RendererApi;

namespace Eltador.SceneModel
{
    public class InteractionUpdateException(VisualSceneItem item, EltadorResult result)
        : SceneModelException($"Failed to change interaction registration for {item}: {result}")
    {
    }
}
