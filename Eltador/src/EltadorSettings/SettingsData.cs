/*
 * Holds at most one settings object per setting type, keyed by that type, and hands out fresh
 * instances for types with no entry without storing them. Set writes into the same dictionary that
 * AllData exposes read-only.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization.Metadata;
using Eltador.Settings;

namespace Eltador.EltadorSettings
{
    public sealed class SettingsData
    {
        private readonly Dictionary<Type, ISingleValueObject> _data = new Dictionary<Type, ISingleValueObject>();

        [System.Text.Json.Serialization.JsonIgnore]
        public IReadOnlyDictionary<Type, ISingleValueObject> AllData => _data;

        /// <summary>
        /// Gets the value of a settingDataWrapper.
        /// </summary>
        /// <typeparam name="T">Type of the setting.</typeparam>
        /// <param name="value">Value to retrieve.</param>
        /// <returns><c>true</c> if the value was retrieved from the settingDataWrapper, <c>false</c> if a new instance was created.</returns>
        public bool TryGetValue<T>(out T value) where T : ISingleValueObject, new()
        {
            // Set(Type, value) never checks that value is of the key type, so this cast only
            // succeeds when the entry under typeof(T) really is a T.
            if (_data.TryGetValue(typeof(T), out var valueObject))
            {
                value = (T) valueObject;
                return true;
            }

            // The new instance is not stored, so a second call returns another fresh object.
            value = new T();
            return false;
        }

        public ISingleValueObject GetValueOrDefault(Type type)
        {
            if (!_data.TryGetValue(type, out var valueObject))
            {
                return (ISingleValueObject) CreateInstance(type);
            }

            return valueObject;
        }

        [System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("AssemblyLoadTrimming", "IL2067",
            Justification =
                "Activator.CreateInstance is only called for external types -> no native caller")]
        private static object CreateInstance(Type type)
        {
            // Source-generated metadata is used when JsonContext knows the type; otherwise
            // Activator needs a public parameterless constructor, and a metadata entry without a
            // CreateObject delegate yields null.
            var jsonTypeInfo = JsonContext.Default.GetTypeInfo(type);
            return jsonTypeInfo == null ? Activator.CreateInstance(type) : jsonTypeInfo.CreateObject?.Invoke();
        }

        public void Set<T>(T value) where T : ISingleValueObject
        {
            Set(typeof(T), value);
        }

        public void Set(Type type, ISingleValueObject value)
        {
            _data[type] = value;
        }

        public bool Remove(Type type)
        {
            return _data.Remove(type);
        }
    }
}
