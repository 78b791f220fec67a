/*
 * Defines the scene model's cancellation exception, whose StackTrace can report a trace captured
 * at creation rather than at the throw. WithCapturedStack stores that trace and returns the same
 * instance for use in a throw expression.
 */
using System;
using System.Diagnostics;

namespace Eltador.SceneModel
{
    /// <summary>
    /// <see cref="OperationCanceledException"/> that maybe thrown by the SceneModel API when an operation is canceled.
    /// </summary>
    public class SceneModelCancellationException : OperationCanceledException
    {
        private string? _stackTrace;

        public SceneModelCancellationException()
        {
        }

        public SceneModelCancellationException(string message)
            : base(message)
        {
        }

        public override string? StackTrace => _stackTrace ?? base.StackTrace;

        internal static void SetStackTrace(SceneModelCancellationException exception, string trace)
        {
            exception._stackTrace = trace;
        }
    }

    public static class SceneModelCancellationExceptionExtensions
    {
        internal static T WithCapturedStack<T>(this T exception, int framesToSkip = 0)
            where T : SceneModelCancellationException
        {
            // Skipping 1 + framesToSkip frames leaves this method out, so the trace starts at its
            // caller; any earlier stored trace is overwritten.
            SceneModelCancellationException.SetStackTrace(exception, new StackTrace(1 + framesToSkip, fNeedFileInfo: true).ToString());
            return exception;
        }
    }
}
