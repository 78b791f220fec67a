/*
 * Keeps the per-user feature flag configuration: a JSON file in a per-platform directory that
 * lists the features switched on, mirrored in memory. Enable and disable calls edit the in-memory
 * list under one lock, write the file and raise FeaturesChanged. A file watcher reloads the file
 * on outside edits and raises the same event. To the reader, a feature is enabled when the list
 * holds an entry with its Id.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Eltador.FeatureFlags.Serialization;
using Eltador.FileSystem;
using Eltador.FileSystem.Core;
using Newtonsoft.Json;

namespace Eltador.FeatureFlags
{
    public abstract class FeatureFlagProviderBase : IFeatureFlagProviderBase, IFeatureFlagWriter, IDisposable
    {
        /// <summary>
        /// Resolved once per process; on platforms other than Windows, macOS and Linux the type
        /// initializer throws.
        /// </summary>
        public static readonly string UserConfigurationDirectoryPath = GetUserConfigurationDirectoryPath();
        private const string UserConfigurationFileName = "featureFlags.json";
        /// <summary>
        /// Static initializers run in textual order, so this must stay after
        /// UserConfigurationDirectoryPath, which it combines.
        /// </summary>
        private static readonly string UserConfigurationFilePath = Path.Combine(UserConfigurationDirectoryPath, UserConfigurationFileName);
        /// <summary>
        /// Guards _userConfiguration across caller threads and watcher callbacks. Monitor locks are
        /// reentrant, so handlers of events raised inside the lock can call back into the reader on
        /// the same thread.
        /// </summary>
        private readonly object _userConfigurationLock = new object();
        private readonly IFileSystemProvider _fileSystemProvider;
        private readonly IFileSystemWatcher _fileSystemWatcher;
        private readonly ILogger _logger;
        private UserConfiguration _userConfiguration;

        protected FeatureFlagProviderBase(IFileSystemProvider fileSystemProvider, ILogger logger)
        {
            _fileSystemProvider = fileSystemProvider;
            _logger = logger;

            _fileSystemProvider.CreateDirectory(UserConfigurationDirectoryPath);

            _fileSystemWatcher = fileSystemProvider.CreateFileSystemWatcher(UserConfigurationDirectoryPath, UserConfigurationFileName);
            _fileSystemWatcher.Created += UserConfiguration_HandleEvent;
            _fileSystemWatcher.Changed += UserConfiguration_HandleEvent;
            _fileSystemWatcher.Deleted += UserConfiguration_HandleEvent;
            _fileSystemWatcher.Activate();

            lock (_userConfigurationLock)
            {
                // Loaded before any derived constructor body runs, so features created there can
                // already query IsEnabled.
                _userConfiguration = ReadUserConfiguration();
            }
        }

        public abstract IReadOnlyList<IFeature> Features { get; }

        /// <summary>
        /// Returns the stored object itself; callers such as the props writer read its contents
        /// after the lock is released.
        /// </summary>
        UserConfiguration IFeatureFlagWriter.UserConfiguration
        {
            get
            {
                lock (_userConfigurationLock)
                {
                    return _userConfiguration;
                }
            }
        }

        void IFeatureFlagWriter.EnableFeatures(params IFeature[] features)
        {
            lock (_userConfigurationLock)
            {
                var changed = false;
                foreach (var feature in features)
                {
                    // Features already listed by Id are skipped, so repeated arguments add one
                    // entry at most. Example: enabling A and B while A is stored adds only B, then
                    // writes the file and raises the event once.
                    if (!_userConfiguration.FeatureFlags.Any(ff => ff.Id == feature.Id))
                    {
                        var featureFlag = new FeatureFlag
                        {
                            Id = feature.Id,
                            Name = feature.Name,
                            CompileTimeFlag = feature.CompileTimeFlag,
                            RendererConfigurationVariable = feature.RendererConfigurationVariable
                        };
                        _userConfiguration.FeatureFlags.Add(featureFlag);
                        changed = true;
                    }
                }

                // An empty argument list, or only features that are already enabled, leaves this
                // false: no write and no event.
                if (changed)
                {
                    WriteUserConfiguration(_userConfiguration);
                    // Raised while the lock is held, so handlers run inside it on this thread.
                    FeaturesChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        void IFeatureFlagWriter.DisableFeatures(params IFeature[] features)
        {
            lock (_userConfigurationLock)
            {
                var numRemoved = 0;
                foreach (var feature in features)
                {
                    // RemoveAll returns how many entries matched, so duplicate entries for one Id
                    // are all removed. Example: disabling A and B when only A is stored gives 1,
                    // which writes the file and raises the event once.
                    numRemoved += _userConfiguration.FeatureFlags.RemoveAll(ff => ff.Id == feature.Id);
                }

                if (numRemoved > 0)
                {
                    WriteUserConfiguration(_userConfiguration);
                    FeaturesChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public event EventHandler FeaturesChanged;

        bool IFeatureFlagReader.IsEnabled(IFeature feature)
        {
            lock (_userConfigurationLock)
            {
                // Only the Id is compared; the entry's name and flag fields do not matter.
                return _userConfiguration.FeatureFlags.Exists(ff => ff.Id == feature.Id);
            }
        }

        public void Dispose()
        {
            _fileSystemWatcher.Deactivate();
            _fileSystemWatcher.Dispose();
        }

        /// <summary>
        /// Windows uses LocalAppData\Eltador; macOS uses ~/Library/Application Support/Eltador;
        /// Linux uses the local application data folder (~/.local/share/Eltador).
        /// </summary>
        private static string GetUserConfigurationDirectoryPath()
        {
            if (OperatingSystem.IsWindows())
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Eltador");
            }

            if (OperatingSystem.IsMacOS())
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Library", "Application Support", "Eltador");
            }

            if (OperatingSystem.IsLinux())
            {
                // Create matters: without it .NET on Unix returns "" for a missing folder.
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "Eltador");
            }

            throw new PlatformNotSupportedException();
        }

        /// <summary>
        /// Runs for create, change and delete alike; a deleted file reloads as an empty
        /// configuration, which turns off every flag. On a JSON or I/O error the previous
        /// configuration stays in place and no event is raised, while other exceptions propagate.
        /// </summary>
        private void UserConfiguration_HandleEvent(object sender, FileSystemEventArgs e)
        {
            try
            {
                lock (_userConfigurationLock)
                {
                    _userConfiguration = ReadUserConfiguration();
                }
            }
            catch (Exception ex) when (ex is JsonException || ex is IOException)
            {
                _logger.LogInformation($"Feature flag configuration could not be read: {ex.Message}");
                return;
            }

            // Raised after the lock is released, unlike in the enable and disable methods.
            FeaturesChanged?.Invoke(this, EventArgs.Empty);
        }

        private UserConfiguration ReadUserConfiguration()
        {
            UserConfiguration userConfiguration = null;
            if (_fileSystemProvider.Exists(UserConfigurationFilePath))
            {
                var text = _fileSystemProvider.ReadAllText(UserConfigurationFilePath);
                userConfiguration = JsonConvert.DeserializeObject<UserConfiguration>(text);
            }
            // A missing file, or content that deserializes to null, gives an empty configuration,
            // so _userConfiguration is never null.
            return userConfiguration ?? new UserConfiguration();

        }

        private void WriteUserConfiguration(UserConfiguration userConfiguration)
        {
            var json = JsonConvert.SerializeObject(userConfiguration);

            // The watcher is paused around the write so this instance's own write is not taken for
            // an outside edit and reloaded.
            _fileSystemWatcher.Deactivate();
            _fileSystemProvider.WriteAllText(UserConfigurationFilePath, json);
            _fileSystemWatcher.Activate();
        }

        protected void LogFeatures()
        {
            if (Features == null || Features.Count == 0)
            {
                return;
            }

            var featureStringBuilder = new StringBuilder();
            featureStringBuilder.AppendLine("Enabled Feature Flags:");
            // Uses each feature's own IsEnabled, so compile-time features report their coded
            // value, not the file.
            foreach (var feature in Features.Where(ff => ff.IsEnabled))
            {
                featureStringBuilder.AppendLine($"{feature.Name} | {feature.Id}");
            }

            _logger.LogInformation(featureStringBuilder.ToString());

            // Only runtime features change after construction, so only they get a logging handler;
            // each call to this method adds another handler.
            foreach (var feature in Features.OfType<RuntimeFeature>())
            {
                feature.FeatureChanged += (_, args) => _logger.LogInformation($"Feature Flag {(args.IsEnabled ? "enabled:" : "disabled:")} {feature.Name} | {feature.Id}");
            }
        }
    }
}
