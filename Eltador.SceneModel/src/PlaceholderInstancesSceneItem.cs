namespace Eltador.SceneModel;

/// <summary>
/// An item shown as an instance of a placeholder model; the renderer counts it among its placeholder instances.
/// </summary>
public abstract class PlaceholderInstancesSceneItem : VisualSceneItem
{
    protected PlaceholderInstancesSceneItem(Scene scene)
        : base(scene)
    {
    }
}
