using Eltador.RendererApi;

namespace Eltador.SceneModel;

/// <summary>
/// Class for materials used in rendering of Revit geometry
/// </summary>
[System.Diagnostics.DebuggerDisplay("Name = {" + nameof(Name) + "}")]
public record Material
{
    /// <summary>
    /// The name of the material.
    /// </summary>
    public string Name { get; init; }

    /// <summary>
    /// The material parameters.
    /// </summary>
    public MaterialParameter MaterialData { get; init; } = MaterialParameter.Default;

    /// <summary>
    /// The texture parameters.
    /// </summary>
    public TextureParams TextureData { get; init; } = TextureParams.Default;
}
