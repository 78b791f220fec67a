/*
 * Scene model exception whose message names the interactive item and the failing renderer result.
 */
using Eltador.RendererApi;

namespace Eltador.SceneModel
{
    public class EffectUpdateException(InteractiveSceneItem item, EltadorResult result)
        : SceneModelException($"Failed to update effect for {item}: {result}")
    {
    }
}
