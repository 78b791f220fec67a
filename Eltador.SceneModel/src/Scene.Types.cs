/*
 * Nested types of Scene: enums choosing a camera focus style and a log area, plus a logger
 * delegate.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Security;
using System.Collections.Immutable;
using Eltador.RendererApi;
using ApiUpdateFlags = System.UInt64;
using SceneModification = System.IDisposable;
using System.Runtime.CompilerServices;
using System.Reflection.Metadata.Ecma335;

namespace Eltador.SceneModel;

public partial class Scene : INotifyPropertyChanged, IAsyncDisposable, IDisposable
{
    public enum CameraFocusStyle
    {
        CurrentViewingAngle,
        TopDownView,
    }

    public enum LogArea
    {
        Startup,
        WorldUpdate,
        EffectsUpdate,
        Interaction,
    }

    /// <summary>
    /// The items argument defaults to null, so a logging call may leave out the related scene
    /// items.
    /// </summary>
    protected delegate void Logger(string message, IEnumerable<SceneItem>? items = null);
}
