using System;

namespace Eltador.EltadorSettings
{
    public static class RendererSettingExtensions
    {
        /// <summary>
        /// Looks the setting up by its type and falls back to a new default instance when the
        /// lookup returns null. A non-null result that is not a T makes the cast throw.
        /// </summary>
        public static T Get<T>(this Func<Type, ISingleValueObject> getSetting) where T : ISingleValueObject, new() => getSetting(typeof(T)) is { } setting ? (T)setting : new();
        /// <summary>
        /// Reads Value from the result of Get.
        /// </summary>
        public static TValue GetValue<TSetting, TValue>(this Func<Type, ISingleValueObject> getSetting) where TSetting : ISingleValueObject<TValue>, new() => getSetting.Get<TSetting>().Value;
    }
}
