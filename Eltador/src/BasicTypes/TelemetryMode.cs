/*
 * Values are implicit, so None is 0, Anonymized 1, Personalized 2.
 */
namespace Eltador.BasicTypes
{
    public enum TelemetryMode
    {
        None,
        Anonymized,
        Personalized,
    }
}
