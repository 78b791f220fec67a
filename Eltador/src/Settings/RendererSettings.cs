/*
 * Writes named renderer settings as strings through the instance's settings API. Both Set
 * overloads first turn the value into renderer text, with booleans as 1 or 0 and numbers in
 * invariant culture. They then open an API scope and pass the name and text on; if the API is
 * unavailable, InvalidOperationException is thrown.
 */
using System.Globalization;
using Eltador.EltadorSettings;
using Eltador.RendererApi;

namespace Eltador.Settings
{
    internal sealed class RendererSettings : IRendererSettings
    {
        public void Set(IEltadorInstance rendererInstance, string name, object value)
        {
            // Conversion runs before the scope is opened, so an unsupported type throws
            // ArgumentException without touching the renderer; a null value throws on GetType.
            string strValue = ValueToString(value);

            using IEltadorApiScope eltadorApiScope = rendererInstance.BeginApiScope();
            if (eltadorApiScope.TryGetSettingsApi(out IEltadorSettingsApi? settingsApi))
            {
                settingsApi.SetSettingsValue(name, strValue);
                return;
            }

            throw new InvalidOperationException($"Cannot change setting '{name}': API not available.");
        }

        public void Set<TSetting>(IEltadorInstance rendererInstance, string name, TSetting setting)
            where TSetting : ISingleValueObject
        {
            // The converted text re-enters Set as a string, which ValueToString returns unchanged.
            Set(rendererInstance, name, SettingToString(setting));
        }

        internal static string ValueToString(object value)
        {
            // Invariant culture keeps 0.5f as "0.5" under cultures that use a decimal comma. Types
            // such as long or decimal fall to the default arm and throw.
            return Type.GetTypeCode(value.GetType()) switch
            {
                TypeCode.String => (string)value,
                TypeCode.Boolean => (bool)value ? "1" : "0",
                TypeCode.Single => ((float)value).ToString(CultureInfo.InvariantCulture),
                TypeCode.Double => ((double)value).ToString(CultureInfo.InvariantCulture),
                TypeCode.Int32 => ((int)value).ToString(CultureInfo.InvariantCulture),
                TypeCode.UInt32 => ((uint)value).ToString(CultureInfo.InvariantCulture),
                _ => throw new ArgumentException(value.ToString()),
            };
        }

        /// <summary>
        /// IRendererConsoleSetting is matched first, so a setting that also exposes a typed value
        /// is sent as its RendererValue. Double values are not listed and throw
        /// NotSupportedException.
        /// </summary>
        internal static string SettingToString(ISingleValueObject singleValueObject) =>
            singleValueObject switch
            {
                IRendererConsoleSetting consoleSetting => consoleSetting.RendererValue,
                ISingleValueObject<bool> boolSetting => ValueToString(boolSetting.Value),
                ISingleValueObject<float> floatSetting => ValueToString(floatSetting.Value),
                ISingleValueObject<int> intSetting => ValueToString(intSetting.Value),
                ISingleValueObject<uint> uintSetting => ValueToString(uintSetting.Value),
                ISingleValueObject<string> stringSetting => stringSetting.Value,
                _ => throw new NotSupportedException(),
            };
    }
}
