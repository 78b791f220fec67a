/*
 * Timer creation sits behind an interface so it can be replaced. The native factory uses the
 * system TimeProvider.
 */
namespace Eltador.Integration;

public interface ITimerFactory
{
    ITimer Create(TimerCallback callback, object? state, TimeSpan dueTime, TimeSpan period);
}

public sealed class NativeTimerFactory : ITimerFactory
{
    public ITimer Create(TimerCallback callback, object? state, TimeSpan dueTime, TimeSpan period) =>
        TimeProvider.System.CreateTimer(callback, state, dueTime, period);
}
