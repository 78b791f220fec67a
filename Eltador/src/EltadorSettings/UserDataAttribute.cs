using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Eltador.EltadorSettings
{
    /// <summary>
    /// Setting becomes part of the User Data. This can be serialized (e.g. in logging) and therefore needs to be marked with this attribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public sealed class UserDataAttribute : Attribute
    {
        /// <summary>
        /// Caches the result per member, including a null result when no attribute is present, so
        /// reflection runs once per member.
        /// </summary>
        private static readonly ConcurrentDictionary<MemberInfo, UserDataAttribute> AttributeCache = new();

        public bool IsFilePath { get; set; }

        /// <summary>
        /// Censors the value if its non-empty and the member is user data.
        /// </summary>
        /// <param name="memberInfo">Member the value belongs to.</param>
        /// <param name="value">The value to serialize.</param>
        /// <returns>Serialized value, censored if required.</returns>
        public static string CensorValueIfUserData(MemberInfo memberInfo, object value)
        {
            var attribute = AttributeCache.GetOrAdd(memberInfo,
                (mi) => (UserDataAttribute) mi.GetCustomAttributes(typeof(UserDataAttribute), true).FirstOrDefault());

            // A null value, or one whose text is empty, is returned unchanged even for user data.
            var text =  value?.ToString();

            if (attribute != null && !string.IsNullOrEmpty(text))
            {
                if (attribute.IsFilePath)
                {
                    // Only the extension is kept. For example, a path ending in ".png" becomes
                    // "[REDACTED].png".
                    return $"[REDACTED]{Path.GetExtension(text)}";
                }

                return "[REDACTED]";
            }

            return text;
        }
    }
}
