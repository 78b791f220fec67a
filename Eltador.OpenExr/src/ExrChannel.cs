namespace Eltador.OpenExr;

/// <summary>
/// Represents a channel of an OpenEXR image part.
/// </summary>
public class ExrChannel
{
    /// <summary>
    /// Gets or sets the name of the channel.
    /// </summary>
    public string Name { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the pixel type of the channel.
    /// </summary>
    public ExrPixelType PixelType { get; set; }

    /// <summary>
    /// Gets or sets how the channel's values are treated perceptually.
    /// </summary>
    public ExrPerceptualTreatment PerceptualTreatment { get; set; }

    /// <summary>
    /// Gets or sets the x and y sampling of the channel.
    /// </summary>
    public ExrAttributeVector2i Sampling { get; set; } = new ExrAttributeVector2i(1, 1);

    /// <summary>
    /// Gets or sets the pixels of the channel, row after row over the data window.
    /// </summary>
    public ExrPixels Pixels { get; set; } = ExrPixels.Empty;
}
