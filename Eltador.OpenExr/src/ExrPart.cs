namespace Eltador.OpenExr;

/// <summary>
/// Represents a part of an OpenEXR image file.
/// </summary>
public class ExrPart
{
    /// <summary>
    /// Gets or sets the name of the part.
    /// </summary>
    /// <value>
    /// The name of the part.
    /// </value>
    public string Name { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the display window of the part.
    /// </summary>
    /// <value>
    /// The display window of the part.
    /// </value>
    public ExrAttributeBox2i DisplayWindow { get; set; }

    /// <summary>
    /// Gets or sets the data window of the part.
    /// </summary>
    /// <value>
    /// The data window of the part.
    /// </value>
    public ExrAttributeBox2i DataWindow { get; set; }

    /// <summary>
    /// Gets or sets the pixel aspect ratio of the part.
    /// </summary>
    /// <value>
    /// The pixel aspect ratio of the part.
    /// </value>
    public float PixelAspectRatio { get; set; }

    /// <summary>
    /// Gets or sets the screen window center of the part.
    /// </summary>
    /// <value>
    /// The screen window center of the part.
    /// </value>
    public ExrAttributeVector2f ScreenWindowCenter { get; set; }

    /// <summary>
    /// Gets or sets the screen window width of the part.
    /// </summary>
    /// <value>
    /// The screen window width of the part.
    /// </value>
    public float ScreenWindowWidth { get; set; }

    /// <summary>
    /// Gets or sets the line order of the part.
    /// </summary>
    /// <value>
    /// The line order of the part.
    /// </value>
    public ExrLineOrder LineOrder { get; set; }

    /// <summary>
    /// Gets or sets the storage type of the part.
    /// </summary>
    /// <value>
    /// The storage type of the part.
    /// </value>
    public ExrStorage Storage { get; set; }

    /// <summary>
    /// Gets or sets the compression type of the part.
    /// </summary>
    /// <value>
    /// The compression type of the part.
    /// </value>
    public ExrCompression Compression { get; set; }

    /// <summary>
    /// Gets or sets the compression level of the part.
    /// </summary>
    /// <value>
    /// The compression level of the part.
    /// </value>
    public float CompressionLevel { get; set; }

    /// <summary>
    /// Gets the collection of attributes associated with the part.
    /// </summary>
    /// <value>
    /// The attributes associated with the part.
    /// </value>
    public ExrAttributeCollection Attributes { get; } = new ExrAttributeCollection();

    /// <summary>
    /// Gets the collection of channels used by the part.
    /// </summary>
    /// <value>
    /// The channels used by the part.
    /// </value>
    public ExrChannelCollection Channels { get; } = new ExrChannelCollection();
}
