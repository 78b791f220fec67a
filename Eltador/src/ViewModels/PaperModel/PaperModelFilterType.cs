/*
 * Two filter types with implicit values; Exclusive is zero, the default.
 */
namespace Eltador.ViewModels.PaperModel
{
    public enum PaperModelFilterType
    {
        Exclusive,
        Inclusive
    }
}
