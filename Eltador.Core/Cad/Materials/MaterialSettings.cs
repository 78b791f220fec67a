/*
 * Immutable records describe a material's transparency, reflection, roughness, albedo, height,
 * illumination, wind and straw settings. Where a property has several forms, an abstract base
 * record stands for it and the concrete subtype chosen says which form applies. Every property is
 * init-only, so a changed material is a new record, for example made with a `with` expression.
 * Records compare by value, so two settings objects with equal properties are equal. Colors are
 * either an explicit linear RGB value or the color of the object the material sits on.
 */
using GlmSharp;

namespace Eltador.Cad.Materials;

/// <summary>
/// Which transparency model applies is given by the subtype, which callers tell apart by matching
/// on the type.
/// </summary>
public abstract record TransparencySettings;

public record AlphaTransparencySettings : TransparencySettings
{
    /// <summary>
    /// An unset record is fully opaque and has refractive index 1.0, which is the value for light
    /// passing straight through without bending.
    /// </summary>
    public double Opacity { get; init; } = 1.0;
    public double RefractiveIndex { get; init; } = 1.0;
    public ColorSource? TintColor { get; init; }
}

public record FrostedGlassTransparencySettings : TransparencySettings
{
    public double Opacity { get; init; } = 1.0;
    public double RefractiveIndex { get; init; } = 1.0;
    public ColorSource? TintColor { get; init; }
}

public record TransparencyTextureTransparencySettings : TransparencySettings
{
    public double Opacity { get; init; } = 1.0;
    public double RefractiveIndex { get; init; } = 1.0;
    public ColorSource? TintColor { get; init; }
    /// <summary>
    /// Same fields as the alpha and frosted variants, plus a per-pixel transparency image.
    /// </summary>
    public ImageTexture? TransparencyTexture { get; init; }
}

public record MaskTextureTransparencySettings : TransparencySettings
{
    public ImageTexture? MaskTexture { get; init; }
}

public record BasicReflectionSettings
{
    public double Specular { get; init; }
    /// <summary>
    /// Shared by both reflection records, so one roughness model serves both the basic and the full
    /// variant.
    /// </summary>
    public RoughnessSettings? Roughness { get; init; }
}

public record FullReflectionSettings
{
    public double Specular { get; init; }
    public double Metallic { get; init; }
    public RoughnessSettings? Roughness { get; init; }
}

public abstract record RoughnessSettings;

public record PlainRoughnessSettings : RoughnessSettings
{
    public double Roughness { get; init; }
}

public record TextureRoughnessSettings : RoughnessSettings
{
    public ImageTexture? RoughnessTexture { get; init; }
    public double RoughnessFallback { get; init; }
}

public abstract record AlbedoSettings;

public record ColorAlbedoSettings : AlbedoSettings
{
    public ColorSource? Color { get; init; }
}

public record ColoredTextureAlbedoSettings : AlbedoSettings
{
    public ColorSource? Color { get; init; }
    public double ImageFade { get; init; }
    public ColorSource? TintColor { get; init; }
    /// <summary>
    /// Typed as the base Texture rather than ImageTexture, so this albedo, like
    /// TextureAlbedoSettings, can take a video texture as well as an image.
    /// </summary>
    public Texture? Texture { get; init; }
}

public record TextureAlbedoSettings : AlbedoSettings
{
    public ColorSource? TintColor { get; init; }
    public Texture? Texture { get; init; }
}

public abstract record HeightSettings;

public record BumpHeightSettings : HeightSettings
{
    public double Amount { get; init; }
    public ImageTexture? BumpTexture { get; init; }
}

public record DisplacementHeightSettings : HeightSettings
{
    public double Amount { get; init; }
    public ImageTexture? DisplacementTexture { get; init; }
}

public record NormalHeightSettings : HeightSettings
{
    public double Intensity { get; init; }
    public ImageTexture? NormalTexture { get; init; }
}

public record UnspecifiedHeightSettings : HeightSettings
{
    public double Height { get; init; }
    public double? UpgradedBumpToDisplacementHeight { get; init; }
    public ImageTexture? Texture { get; init; }
}

public record IlluminationSettings
{
    public double Strength { get; init; }
    /// <summary>
    /// Typed as ExplicitColor rather than ColorSource, so emitted light cannot take the object's
    /// own color.
    /// </summary>
    public ExplicitColor? Color { get; init; }
}

public record WindSettings
{
    public double Intensity { get; init; }
    public double DirectionAngle { get; init; }
}

public record StrawSettings
{
    public double Height { get; init; }
    public double HeightVariation { get; init; }
}

/// <summary>
/// Either an explicit color or the placed object's color, chosen by subtype.
/// </summary>
public abstract record ColorSource;

/// <summary>
/// A linear RGB color, each channel 0..1.
/// </summary>
public record ExplicitColor : ColorSource
{
    public dvec3 Color { get; init; }
}

/// <summary>
/// The color of the object the material is placed on.
/// </summary>
public record PerObjectColor : ColorSource;
