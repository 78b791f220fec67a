namespace Eltador.SceneModel;

/// <summary>
/// An item shown as an instance of a render model; the renderer counts it among its model instances.
/// </summary>
public abstract class RenderModelInstancesSceneItem : VisualSceneItem
{
    protected RenderModelInstancesSceneItem(Scene scene)
        : base(scene)
    {
    }
}
