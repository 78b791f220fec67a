using SkiaSharp;

namespace Eltador.Export.Pdf;

/// <summary>
/// Represents a drawing command that renders an image at specified coordinates and size.
/// </summary>
/// <param name="imageData">The raw image data (e.g., PNG, JPEG).</param>
/// <param name="x">The X coordinate for the top-left corner of the image.</param>
/// <param name="y">The Y coordinate for the top-left corner of the image.</param>
/// <param name="width">The width to render the image. If null, uses the image's natural width.</param>
/// <param name="height">The height to render the image. If null, uses the image's natural height.</param>
internal sealed class DrawImageCommand(byte[] imageData, float x, float y, float? width, float? height) : IDrawCommand
{
    /// <summary>
    /// Executes the image drawing command on the specified canvas.
    /// </summary>
    /// <param name="canvas">The SkiaSharp canvas to render onto.</param>
    public void Execute(SKCanvas canvas)
    {
        // Bytes that cannot be decoded give no codec; they draw nothing and raise no error.
        using SKCodec? codec = SKCodec.Create(new SKMemoryStream(imageData));
        using SKBitmap? bitmap = codec == null ? null : SKBitmap.Decode(codec);
        if (bitmap == null)
        {
            return;
        }

        float drawWidth, drawHeight;
        // When both sizes are given, the image keeps its aspect ratio and is scaled to cover the
        // target box. Example: a 200x100 image into a 100x100 box gives a ratio of 2 > 1, so it is
        // drawn 200x100.
        if (width.HasValue && height.HasValue)
        {
            float bitmapRatio = (float)bitmap.Width / bitmap.Height;
            float targetRatio = width.Value / height.Value;
            if (bitmapRatio > targetRatio)
            {
                // Image is relatively wider than target: fit to height
                drawHeight = height.Value;
                drawWidth = drawHeight * bitmapRatio;
            }
            else
            {
                // Image is relatively taller or equal than target: fit to width
                drawWidth = width.Value;
                drawHeight = drawWidth / bitmapRatio;
            }
        }
        else if (width.HasValue)
        {
            // Only width is given, so height follows the image's aspect ratio. Example: 400x200 at
            // width 100 gives height 50.
            float ratio = (float)bitmap.Height / bitmap.Width;
            drawWidth = width.Value;
            drawHeight = width.Value * ratio;
        }

        else if (height.HasValue)
        {
            // Only height is given, so width follows the image's aspect ratio.
            float ratio = (float)bitmap.Width / bitmap.Height;
            drawHeight = height.Value;
            drawWidth = height.Value * ratio;
        }
        else
        {
            drawWidth = bitmap.Width;
            drawHeight = bitmap.Height;
        }

        SKRect destRect = new(x, y, x + drawWidth, y + drawHeight);
        SKRect sourceRect = new(0, 0, bitmap.Width, bitmap.Height);
        canvas.DrawBitmap(bitmap, sourceRect, destRect, new SKPaint
        {
            FilterQuality = SKFilterQuality.High
        });
    }
}
