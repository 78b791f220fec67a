namespace Eltador.Export.Xlsx;

/// <summary>An ARGB colour, each channel 0 to 255</summary>
public readonly record struct XlsxColor(int Alpha, int Red, int Green, int Blue);
