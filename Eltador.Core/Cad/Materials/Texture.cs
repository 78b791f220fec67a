using GlmSharp;

namespace Eltador.Cad.Materials;

public abstract record Texture;

public record ImageTexture : Texture
{
    public TextureSource? ImageSource { get; init; }
    public double Brightness { get; init; } = 1.0;
    public bool IsInverted { get; init; }
    public SlotSource Slot { get; init; }
    public Transformation? Transformation { get; init; }
}

public record VideoTexture : Texture
{
    public string? VideoSource { get; init; }
    public TextureSource? ThumbnailSource { get; init; }
    public dmat3 Transformation { get; init; } = dmat3.Identity;
}

public abstract record TextureSource;

/// <summary>
/// Raw pixels, rows top to bottom, in <see cref="PixelFormat"/>.
/// </summary>
public record BitmapTextureSource : TextureSource
{
    public string? FilenameHint { get; init; }
    public int PixelWidth { get; init; }
    public int PixelHeight { get; init; }
    public PixelFormat PixelFormat { get; init; }
    public byte[] Bitmap { get; init; } = [];
}

/// <summary>
/// The bytes of an image file.
/// </summary>
public record FileContentTextureSource : TextureSource
{
    public string FilenameHint { get; init; } = "";
    public BitmapEncoding ImageType { get; init; }
    public byte[] Content { get; init; } = [];
}

public record FilepathTextureSource : TextureSource
{
    public required string Filepath { get; init; }
}

public abstract record Transformation;

/// <summary>
/// A 2D texture-space transformation as a 3x3 matrix.
/// </summary>
public record ExplicitTransformation : Transformation
{
    public dmat3 Transformation { get; init; } = dmat3.Identity;
}

/// <summary>
/// The mapping the host derives from the object itself.
/// </summary>
public record ImplicitTransformation : Transformation;

public enum PixelFormat
{
    Grayscale,
    R8g8b8,
    R8g8b8a8,
    B8g8r8,
    B8g8r8a8
}

public enum BitmapEncoding
{
    Unknown,
    Png,
    Jpeg,
    Bmp,
    Tga,
    Tiff,
    Exr,
    Hdr
}

/// <summary>
/// Which texture coordinates a texture is mapped with.
/// </summary>
public enum SlotSource
{
    Front,
    Back
}

public static class BitmapEncodingHelper
{
    /// <summary>
    /// The encoding a file extension (with or without the dot, any case) names; Unknown for others.
    /// </summary>
    public static BitmapEncoding FromFileExtension(string extension) => extension.TrimStart('.').ToLowerInvariant() switch
    {
        "png" => BitmapEncoding.Png,
        "jpg" or "jpeg" => BitmapEncoding.Jpeg,
        "bmp" => BitmapEncoding.Bmp,
        "tga" => BitmapEncoding.Tga,
        "tif" or "tiff" => BitmapEncoding.Tiff,
        "exr" => BitmapEncoding.Exr,
        "hdr" => BitmapEncoding.Hdr,
        _ => BitmapEncoding.Unknown
    };
}
