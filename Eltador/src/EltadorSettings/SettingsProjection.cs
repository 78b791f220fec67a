using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;
using Eltador.Settings;

namespace Eltador.EltadorSettings
{
    /// <summary>
    /// Represents a subset of all settings to be used e.g. as Preset or for serialization.
    /// </summary>
    [JsonConverter(typeof(SettingsJsonConverter))]
    public class SettingsProjection
    {
        /// <summary>
        /// This may be shared with the source passed in; CreateProjection does not copy the data.
        /// </summary>
        public SettingsData SettingsData { get; set; }

        /// <summary>
        /// A set of all settings that are owned by the projection and are serialized.
        /// Informational settings, e.g. oldest compatibility version, are serialized, but not owned.
        /// </summary>
        public ISet<Type> OwnedValues { get; set; }

        public SettingsProjection()
        {
            SettingsData = new SettingsData();
            OwnedValues = new HashSet<Type>();
        }
    }

    /// <summary>
    /// Contains methods to create and modify Settingsprojections.
    /// </summary>
    public static class SettingsProjector
    {
        /// <summary>
        /// The result owns every key present in data when it is created. Keys added to data
        /// afterwards are visible through SettingsData but are not owned, so they are not
        /// serialized.
        /// </summary>
        public static SettingsProjection CreateProjection(SettingsData data, ISet<Type> scope = null)
        {
            var settingsProjection = new SettingsProjection
            {
                SettingsData = data,
                OwnedValues = new HashSet<Type>(data.AllData.Keys)
            };

            // Create a partial SettingsProjection if a scope is defined
            if (scope != null)
            {
                // The partial projection copies the in-scope entries into a new SettingsData, so
                // the result no longer shares data with the caller.
                settingsProjection = GetPartialProjection(settingsProjection, scope);
            }

            return settingsProjection;
        }

        /// <summary>
        /// Later layers override earlier ones. For example, layers [A{x=1,y=2}, B{x=5}] give data
        /// {x=5,y=2}. OwnedValues holds only the keys of the last layer ({x}), so only the top
        /// layer is serialized. An empty collection yields empty data and empty ownership.
        /// </summary>
        public static SettingsProjection CreateProjectionFromLayers(ICollection<SettingsData> layers)
        {
            ISet<Type> settingsTypes = new HashSet<Type>();
            var topLayerSettingsData = new SettingsData();
            foreach (var layer in layers)
            {
                // Reassigned on each pass, so the keys of earlier layers are discarded.
                settingsTypes = ApplyLayeredData(topLayerSettingsData, layer);
            }

            return new SettingsProjection
            {
                SettingsData = topLayerSettingsData,
                OwnedValues = settingsTypes
            };
        }

        /// <summary>
        /// This returns only owned entries. Inherited values from lower layers are dropped, while
        /// the value objects themselves are shared and not copied.
        /// </summary>
        public static SettingsData GetTopLayer(SettingsProjection projection)
        {
            var topLayer = new SettingsData();

            foreach (var owned in projection.SettingsData.AllData.Where((x) => projection.OwnedValues.Contains(x.Key)))
            {
                topLayer.Set(owned.Key, owned.Value);
            }

            return topLayer;
        }

        /// <summary>
        /// Writes every entry of source into target.
        /// </summary>
        private static ISet<Type> ApplyLayeredData(SettingsData target, SettingsData source)
        {
            var settingsTypes = new HashSet<Type>();
            foreach (var data in source.AllData)
            {
                target.Set(data.Key, data.Value);
                settingsTypes.Add(data.Key);
            }

            return settingsTypes;
        }

        /// <summary>
        /// Returns a partial SettingsProjection based on a predefined selection of Settings.
        /// It returns all settings selected for serialization
        /// and removes all keys not contained in the scope parameter.
        /// (e.g. useful for answering if save is required)
        /// </summary>
        /// <param name="originalProjection">Projection to create the partial projection from.</param>
        /// <param name="scope">Scope defines used properties</param>
        /// <returns>A partial projection</returns>
        public static SettingsProjection GetPartialProjection(SettingsProjection originalProjection,
            ISet<Type> scope)
        {
            // A null scope throws here, while CreateProjection treats null as "no scope".
            ArgumentNullException.ThrowIfNull(scope);

            var ownedValues = new HashSet<Type>(originalProjection.OwnedValues);
            // Ownership is narrowed to owned ∩ scope. Data may still contain in-scope entries that
            // are not owned.
            ownedValues.IntersectWith(scope);

            var settingsData = new SettingsData();
            // Keep only settings in scope
            foreach (var data in originalProjection.SettingsData.AllData.Where(data => scope.Contains(data.Key)))
            {
                settingsData.Set(data.Key, data.Value);
            }

            return new SettingsProjection
            {
                SettingsData = settingsData,
                OwnedValues = ownedValues
            };
        }
    }
}
