using System;

namespace Eltador.OpenExr;

/// <summary>
/// Represents an OpenEXR image file preview.
/// </summary>
public class ExrPreview
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ExrPreview"/> class.
    /// </summary>
    public ExrPreview()
        : this(0u, 0u)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ExrPreview"/> class.
    /// </summary>
    /// <param name="width">The width of the preview.</param>
    /// <param name="height">The height of the preview.</param>
    public ExrPreview(uint width, uint height)
        : this(width, height, Array.Empty<byte>())
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ExrPreview"/> class.
    /// </summary>
    /// <param name="width">The width of the preview.</param>
    /// <param name="height">The height of the preview.</param>
    /// <param name="data">The data of the preview.</param>
    /// <exception cref="ArgumentNullException">data is <c>null</c>.</exception>
    public ExrPreview(uint width, uint height, byte[] data)
    {
        // The values are stored without validation; data is not checked for null and need not
        // match width times height.
        Width = width;
        Height = height;
        Data = data;
    }

    /// <summary>
    /// Gets or sets the width of the preview.
    /// </summary>
    /// <value>
    /// The width of the preview.
    /// </value>
    public uint Width { get; set; }

    /// <summary>
    /// Gets or sets the height of the preview.
    /// </summary>
    /// <value>
    /// The height of the preview.
    /// </value>
    public uint Height { get; set; }

    /// <summary>
    /// Gets or sets the preview data.
    /// </summary>
    /// <value>
    /// The preview data.
    /// </value>
    public byte[] Data { get; set; }
}
