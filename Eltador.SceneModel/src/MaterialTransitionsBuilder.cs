namespace Eltador.SceneModel;

/// <summary>
/// Collects the (old, new) material pairs of a model comparison in the order they are registered.
/// </summary>
internal class MaterialTransitionsBuilder(int capacity)
{
    private readonly List<(Material, Material)> _transitions = new(capacity);

    public void Register((Material, Material) transition) => _transitions.Add(transition);

    public (Material, Material)[] ToArray() => _transitions.ToArray();
}
