/*
 * Scene model exception whose message names the light item and the renderer result of a failed
 * icon update.
 */
using Eltador.RendererApi;

namespace Eltador.SceneModel
{
    public class LightIconUpdateException(SingleLightItem item, EltadorResult result)
        : SceneModelException($"Failed to update light icon for {item}: {result}")
    {
    }
}
