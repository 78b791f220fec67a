/*
 * Autofac registrations for the settings pipeline. Every type here is a single instance, so all
 * dependents share one importer, serializer and settings state.
 */
using Autofac;
using Eltador.EltadorSettings;

namespace Eltador.Settings
{
    public sealed class SettingsModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            // Registered both as itself and as the interface, so both resolve to the same
            // instance.
            builder.RegisterType<HorizonTexturesProvider>().AsSelf().As<IHorizonTexturesProvider>()
                   .SingleInstance();

            builder.RegisterType<RendererSettings>().As<IRendererSettings>()
                   .SingleInstance();
            
            builder.RegisterType<RendererCameraSetterBase>().As<IRendererCameraSetterBase>()
                   .SingleInstance();

            // Registered as the concrete type because ViewSettingsManager's constructor asks for
            // the class, not an interface.
            builder.RegisterType<RendererSettingsUpdaterBase>().SingleInstance();
            builder.RegisterType<SceneDataImporter>().SingleInstance();
            builder.RegisterType<ViewSettingsManager>().SingleInstance();
            builder.RegisterType<SettingsSerializer>().SingleInstance();
        }
    }
}
