/*
 * Sets a named value on a renderer instance, either as a plain object or as a single-value
 * setting.
 */
using Eltador.EltadorSettings;
using Eltador.RendererApi;

namespace Eltador.Settings
{
    public interface IRendererSettings
    {
        void Set(IEltadorInstance rendererInstance, string name, object value);
        void Set<TSetting>(IEltadorInstance rendererInstance, string name, TSetting setting)
            where TSetting : ISingleValueObject;
    }
}
