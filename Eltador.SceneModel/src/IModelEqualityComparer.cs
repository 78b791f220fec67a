namespace Eltador.SceneModel;

/// <summary>
/// Compares models; the material pairs that differ between two otherwise equal models are handed out.
/// </summary>
internal interface IModelEqualityComparer : IEqualityComparer<Model>
{
    bool Equals(Model? x, Model? y, out ICollection<(Material, Material)> materialTransitions);
}
