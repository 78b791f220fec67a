/*
 * Flags enum with one bit per category, so People|Vehicles equals 6.
 */
using System;

namespace Eltador.ViewModels.PaperModel
{
    [Flags]
    public enum PaperModelFilterCategories
    {
        None = 0,
        Vegetation = 1 << 0,
        People = 1 << 1,
        Vehicles = 1 << 2,
        Furniture = 1 << 3,
    }
}
