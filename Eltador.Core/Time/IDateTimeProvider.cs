/*
 * Supplies the current UTC time; the native implementation reads the system clock.
 */
namespace Eltador.Time;

public interface IDateTimeProvider
{
    DateTime UtcNow { get; }
}

public sealed class NativeDateTimeProvider : IDateTimeProvider
{
    public DateTime UtcNow => DateTime.UtcNow;
}
