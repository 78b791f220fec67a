using System;
using System.IO;
using Avalonia.Platform;
using SkiaSharp;


namespace Eltador.Export.Pdf;


/// <summary>
/// Loads and caches custom embedded fonts (Inter) as SKTypeface instances.
/// Disposables are released on application shutdown via DI.
/// </summary>
internal sealed class CustomFontManager : IDisposable
{
    /// <summary>
    /// Set only by Dispose; once true, both typeface getters throw instead of returning disposed
    /// objects.
    /// </summary>
    private bool _disposed;
    private readonly SKTypeface _interRegular;
    private readonly SKTypeface _interBold;

    /// <summary>
    /// Gets the Inter Regular typeface.
    /// </summary>
    public SKTypeface InterRegular => CheckDisposed(_interRegular);

    /// <summary>
    /// Gets the Inter Bold typeface.
    /// </summary>
    public SKTypeface InterBold => CheckDisposed(_interBold);

    /// <summary>
    /// Initializes a new instance of the <see cref="CustomFontManager"/> class.
    /// Loads the Inter Regular and Bold typefaces from embedded resources.
    /// </summary>
    public CustomFontManager()
    {
        _interRegular = LoadInterTypeface("Regular");
        _interBold = LoadInterTypeface("Bold");
    }

    #region methods

    /// <summary>
    /// The asset is copied into a MemoryStream and rewound to position 0 so that SKTypeface reads
    /// the whole font from the start.
    /// </summary>
    private static SKTypeface LoadInterTypeface(string weight)
    {
        using Stream assetStream = AssetLoader.Open(new Uri($"avares://Avalonia.Fonts.Inter/Assets/Inter-{weight}.ttf"));

        using MemoryStream memoryStream = new();
        assetStream.CopyTo(memoryStream);
        memoryStream.Position = 0;
        return SKTypeface.FromStream(memoryStream);
    }

    private T CheckDisposed<T>(T value)
    {
        // Throws when disposed. Any value is passed through unchanged otherwise.
        return _disposed ? throw new ObjectDisposedException(nameof(CustomFontManager)) : value;
    }

    public void Dispose()
    {
        // A repeated Dispose returns early and never disposes the typefaces twice.
        if (_disposed)
        {
            return;
        }

        _interRegular.Dispose();
        _interBold.Dispose();

        _disposed = true;
    }
    #endregion
}
