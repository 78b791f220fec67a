/*
 * Each constant is built with nameof, so it equals its own identifier, for example
 * PerspectiveCamera holds "PerspectiveCamera"; renaming a member changes the string.
 */
namespace Eltador.Settings
{
    internal static class TypeDiscriminators
    {
        internal const string PerspectiveCamera = nameof(PerspectiveCamera);
        internal const string OrthogonalCamera = nameof(OrthogonalCamera);
        internal const string ExplicitSunPosition = nameof(ExplicitSunPosition);
        internal const string PlaceAndTimeSunPosition = nameof(PlaceAndTimeSunPosition);
    }
}
