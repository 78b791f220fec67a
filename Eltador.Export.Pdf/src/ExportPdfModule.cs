/*
 * Registers the PDF document factory and the font manager with Autofac, each as one instance
 * shared across the container.
 */
using Autofac;

namespace Eltador.Export.Pdf;

public class ExportPdfModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterType<PdfDocumentFactory>().As<IPdfDocumentFactory>().SingleInstance();
        builder.RegisterType<CustomFontManager>().AsSelf().SingleInstance();
    }
}
