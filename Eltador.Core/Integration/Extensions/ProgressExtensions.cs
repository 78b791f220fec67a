namespace Eltador.Integration.Extensions;

public static class ProgressExtensions
{
    /// <summary>
    /// A progress that maps its own 0..1 onto <paramref name="from"/>..<paramref name="to"/> of this one.
    /// </summary>
    public static IProgress<double> CreateRange(this IProgress<double> progress, double from, double to) =>
        new RangeProgress(progress, from, to);

    /// <summary>
    /// Reports <paramref name="step"/> of <paramref name="count"/> steps done.
    /// </summary>
    public static void ReportStep(this IProgress<double> progress, int step, int count) =>
        progress.ReportStep(step, 0, count);

    /// <summary>
    /// Reports where <paramref name="step"/> lies between <paramref name="min"/> and <paramref name="max"/>.
    /// </summary>
    public static void ReportStep(this IProgress<double> progress, int step, int min, int max) =>
        progress.Report(max <= min ? 1.0 : Math.Clamp((double)(step - min) / (max - min), 0.0, 1.0));

    private sealed class RangeProgress(IProgress<double> parent, double from, double to) : IProgress<double>
    {
        public void Report(double value) => parent.Report(from + (to - from) * value);
    }
}
