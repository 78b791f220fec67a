/*
 * Nested helpers for the scene update job: a comparer that hashes scene model exceptions by cause
 * and subject, and a read-only struct that builds a SoundInstance from a sound scene item's
 * playback settings.
 */
using Eltador.RendererApi;
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Eltador.SceneModel;

public partial class Scene : INotifyPropertyChanged, IAsyncDisposable, IDisposable
{
    partial class UpdateJob
    {
        partial class RepeatErrorComparer : IEqualityComparer<SceneModelException>
        {
            public static RepeatErrorComparer Instance { get; } = new();
            /// <summary>
            /// Exceptions with the same inner exception and subject produce the same hash.
            /// </summary>
            public int GetHashCode(SceneModelException obj) => HashCode.Combine(obj.InnerException, obj.Subject);
        }

        readonly struct SoundJob
        {
            public SoundJob( SoundSceneItem source )
            {
                // Volume, both distance limits, sound file and local transform are read from the
                // source when the job is constructed.
                SceneInstance = new SoundInstance( source, source.Volume, source.DistanceAtFullVolume, source.DistanceAtZeroVolume, source.SoundFile, source.LocalTransform );
            }

            public SoundInstance SceneInstance { get; }
        }
    }
}
