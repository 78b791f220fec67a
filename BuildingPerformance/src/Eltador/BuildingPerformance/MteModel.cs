/*
 * Holds a model's key, settings and project directory, and derives the project and result paths
 * from that directory through MtePaths. Disposing the model deletes the whole project directory
 * unless preserveModel was set at construction.
 */
using System;

using Eltador.BuildingPerformance.Cli;
using Eltador.BuildingPerformance.Cli.Results;
using Eltador.FileSystem;

using ixrarix.mte;

namespace Eltador.BuildingPerformance;

public sealed class MteModel : IDisposable
{
    public const uint SimulationId = 0;

    private readonly IFileSystemProvider _fileSystemProvider;

    private readonly bool _preserveModel;

    public MteModel(Key key, string projectDirectory, ModelSettings settings, IFileSystemProvider fileSystemProvider, bool preserveModel)
    {
        _fileSystemProvider = fileSystemProvider;
        _preserveModel = preserveModel;
        Key = key;
        Settings = settings;
        ProjectDirectory = projectDirectory;
    }

    public Key Key { get; }

    public ModelSettings Settings { get; }

    public string ProjectDirectory { get; }

    public string ProjectPath => MtePaths.GetProjectPath(ProjectDirectory);

    public string ResultPath => MtePaths.GetResultPath(ProjectDirectory);

    public void Dispose()
    {
        // When preserveModel is true, the directory and everything in it stay on disk.
        if (!_preserveModel)
            _fileSystemProvider.DeleteDirectoryIfExists(ProjectDirectory);
    }
}
