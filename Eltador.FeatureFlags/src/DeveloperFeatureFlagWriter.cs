/*
 * Mirrors the writer's user configuration into a props file next to the JSON configuration, and
 * each FeaturesChanged event regenerates and overwrites the whole file. The subscription starts in
 * the constructor and ends only in Dispose, so an instance that is never disposed keeps rewriting
 * the file whenever the writer raises the event.
 */
using System;
using System.IO;
using Eltador.FileSystem;
using Eltador.FeatureFlags.Serialization;

namespace Eltador.FeatureFlags
{
    public sealed class DeveloperFeatureFlagWriter : IDisposable
    {
        /// <summary>
        /// Reading this runs FeatureFlagProviderBase's type initializer, which throws on
        /// unsupported platforms.
        /// </summary>
        private static readonly string UserPropsFilePath = Path.Combine(FeatureFlagProviderBase.UserConfigurationDirectoryPath, "featureFlags.props");
        private readonly IFeatureFlagWriter _flagWriter;
        private readonly IFileSystemProvider _fileSystemProvider;

        public DeveloperFeatureFlagWriter(IFeatureFlagWriter flagWriter, IFileSystemProvider fileSystemProvider)
        {
            _flagWriter = flagWriter;
            _flagWriter.FeaturesChanged += OnFeaturesChanged;
            _fileSystemProvider = fileSystemProvider;
        }

        public void Dispose()
        {
            _flagWriter.FeaturesChanged -= OnFeaturesChanged;
        }

        private void OnFeaturesChanged(object sender, EventArgs e)
        {
            _fileSystemProvider.WriteAllText(UserPropsFilePath, MSBuildPropsGenerator.Generate(_flagWriter.UserConfiguration));
        }
    }
}
