namespace Eltador.Async;

public static class TaskExtensions
{
    /// <summary>
    /// Lets the task run on without awaiting it; a failure or cancellation is handed to <paramref name="onError"/>.
    /// </summary>
    public static async void FireAndForget(this Task task, Action<Exception> onError)
    {
        try
        {
            await task.ConfigureAwait(false);
        }
        catch (Exception exception)
        {
            onError(exception);
        }
    }
}
