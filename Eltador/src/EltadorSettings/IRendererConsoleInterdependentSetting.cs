using System;
using System.Collections.Generic;

namespace Eltador.EltadorSettings
{
    /// <summary>
    /// <para>Defines a renderer setting which needs its state injected, before the list of all required renderers settings and respectively
    /// their renderer variables can be evaluated.</para>
    /// <para>Should only be used, when really needed.</para>
    /// </summary>
    public interface IRendererConsoleInterdependentSetting : IRendererSetting
    {
        /// <summary>
        /// Enumerates the required renderer variables from <paramref name="getSetting"/>.
        /// </summary>
        /// <param name="getSetting"></param>
        /// <returns></returns>
        IEnumerable<(string rendererVariable, string rendererValue)> GetRendererSettings(Func<Type, ISingleValueObject> getSetting);
    }
}
