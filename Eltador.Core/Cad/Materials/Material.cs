/*
 * Models exported material kinds as records, each with its own mix of optional settings groups
 * that are null when absent. Record equality compares the type and every setting, so a glass and a
 * default material never compare equal even with matching settings.
 */
namespace Eltador.Cad.Materials;

/// <summary>
/// A material as the CAD host exports it; each kind carries the settings its shading uses.
/// </summary>
public abstract record Material
{
    public string? Name { get; init; }
}

/// <summary>
/// Glass pairs basic reflection with alpha transparency, where the default material has full
/// reflection and general transparency.
/// </summary>
public record GlassMaterial : Material
{
    public HeightSettings? Height { get; init; }
    public AlbedoSettings? Albedo { get; init; }
    public BasicReflectionSettings? Reflection { get; init; }
    public AlphaTransparencySettings? Transparency { get; init; }
}

public record DefaultMaterial : Material
{
    public HeightSettings? Height { get; init; }
    public AlbedoSettings? Albedo { get; init; }
    public FullReflectionSettings? Reflection { get; init; }
    public TransparencySettings? Transparency { get; init; }
}

/// <summary>
/// Clearcoat has no transparency group at all.
/// </summary>
public record ClearcoatMaterial : Material
{
    public HeightSettings? Height { get; init; }
    public AlbedoSettings? Albedo { get; init; }
    public FullReflectionSettings? Reflection { get; init; }
}

/// <summary>
/// Foliage and self-illuminated materials use mask texture transparency; the latter adds
/// illumination.
/// </summary>
public record FoliageMaterial : Material
{
    public HeightSettings? Height { get; init; }
    public AlbedoSettings? Albedo { get; init; }
    public BasicReflectionSettings? Reflection { get; init; }
    public MaskTextureTransparencySettings? Transparency { get; init; }
}

/// <summary>
/// Grass and carpet both add straw settings on top of basic reflection.
/// </summary>
public record GrassMaterial : Material
{
    public HeightSettings? Height { get; init; }
    public AlbedoSettings? Albedo { get; init; }
    public BasicReflectionSettings? Reflection { get; init; }
    public StrawSettings? Straw { get; init; }
}

public record CarpetMaterial : Material
{
    public AlbedoSettings? Albedo { get; init; }
    public HeightSettings? Height { get; init; }
    public BasicReflectionSettings? Reflection { get; init; }
    public StrawSettings? Straw { get; init; }
}

public record SelfIlluminatedMaterial : Material
{
    public HeightSettings? Height { get; init; }
    public AlbedoSettings? Albedo { get; init; }
    public BasicReflectionSettings? Reflection { get; init; }
    public MaskTextureTransparencySettings? Transparency { get; init; }
    public IlluminationSettings? Illumination { get; init; }
}

/// <summary>
/// Water carries plain numbers, which are 0 when not set, plus optional color and wind overrides
/// instead of the shared groups.
/// </summary>
public record WaterMaterial : Material
{
    public double CausticsIntensity { get; init; }
    public double WaveHeight { get; init; }
    public double WaveScale { get; init; }
    public ColorSource? WaterColor { get; init; }
    public WindSettings? WindSettingsOverrides { get; init; }
}
