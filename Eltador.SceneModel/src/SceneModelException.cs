using System;
using System.Diagnostics;

namespace Eltador.SceneModel
{
    /// <summary>
    /// <see cref="Exception"/> that maybe thrown by the SceneModel API.
    /// </summary>
    public class SceneModelException : Exception
    {
        /// <summary>
        /// When set, this replaces the runtime stack trace, so an exception created but not yet
        /// thrown can still report where it came from.
        /// </summary>
        private string? _stackTrace;

        public SceneModelException()
        {
        }

        public SceneModelException(string message)
            : base(message)
        {
        }

        public SceneModelException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Returns the captured stack trace if one was set, otherwise the default stack trace.
        /// </summary>
        public override string? StackTrace => _stackTrace ?? base.StackTrace;
        
        /// <summary>
        /// Internal method to set the stack trace.
        /// </summary>
        internal static void SetStackTrace(SceneModelException exception, string trace)
        {
            exception._stackTrace = trace;
        }

        /// <summary>
        /// Subject that this exception is connected to. <see cref="Exception.Data"/> can additionally be checked for for specific information.
        /// </summary>
        public virtual object? Subject => null;
    }

    public static class SceneModelExceptionExtensions
    {
        internal static T WithCapturedStack<T>(this T exception, int framesToSkip = 0)
            where T : SceneModelException
        {
            // An existing trace, either captured earlier or set by throwing, is never overwritten.
            if (exception.StackTrace == null)
            {
                // Skips one frame so the trace starts at the caller of this method, plus
                // framesToSkip more frames.
                SceneModelException.SetStackTrace(exception, new StackTrace(1 + framesToSkip, fNeedFileInfo: true).ToString());
            }
            return exception;
        }
    }
}
