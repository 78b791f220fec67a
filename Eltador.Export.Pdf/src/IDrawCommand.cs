/*
 * Abstracts one drawing step that renders itself onto a SkiaSharp canvas.
 */
using SkiaSharp;

namespace Eltador.Export.Pdf;

internal interface IDrawCommand
{
    void Execute(SKCanvas canvas);
}
