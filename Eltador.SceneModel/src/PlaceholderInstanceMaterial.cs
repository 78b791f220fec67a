using GlmSharp;
using Eltador.RendererApi;
using System.Runtime.InteropServices;

namespace Eltador.SceneModel;

/// <summary>
/// Describes the default placeholder instance appearance when no material is assigned
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 8)]
public readonly record struct PlaceholderInstanceMaterial
{
    /// <summary>
    /// Built by the parameterless constructor below, so it carries the placeholder values rather
    /// than all zeros.
    /// </summary>
    public readonly static PlaceholderInstanceMaterial Default = new PlaceholderInstanceMaterial();
    /// <summary>
    /// Without this constructor, new() would give black colors and zero roughness; it sets a light
    /// grey diffuse, a darker grey ambient, fairly rough, at full specular brightness.
    /// </summary>
    public PlaceholderInstanceMaterial()
    {
        this.Diffuse = new(0.9f, 0.9f, 0.9f, 1.0f);
        this.Ambient = new(0.7f, 0.7f, 0.7f, 1.0f);
        this.Roughness = 0.8f;
        this.SpecularBrightness = 1.0f;
    }
    /// <summary>
    /// The diffuse color of the placeholder material.
    /// </summary>
    public vec4 Diffuse { get; init; }
    /// <summary>
    /// The ambient color of the placeholder material.
    /// </summary>
    public vec4 Ambient { get; init; }
    /// <summary>
    /// The roughness of the material.
    /// </summary>
    public float Roughness { get; init; }
    /// <summary>
    /// The specular brightness of the material.
    /// </summary>
    public float SpecularBrightness { get; init; }
}
