/*
 * Collects named wall-clock timings: Watch starts a stopwatch, disposing the returned object
 * appends "name: Nms" to the shared list, and GetReport returns a header line followed by those
 * entries in the order the watches ended.
 */
using System.Diagnostics;

namespace Eltador.BuildingPerformance;

public class RuntimeProfiler
{
    public IDisposable Watch(string name)
    {
        return new Watcher(this, name);
    }

    public string[] GetReport()
    {
        string[] additional = ["== Runtime Report =="];
        var main = _report;
        var index = 0;
        
        // Sized for the header plus every recorded entry, then filled by two span copies.
        var result = new string[additional.Length + main.Count];
        {
            var span = new ReadOnlySpan<string>(additional);
            span.CopyTo(new Span<string>(result).Slice(index, span.Length));
            index += span.Length;
        }

        {
            // AsSpan reads the list's backing storage directly, so the list must not be added to
            // while it is copied.
            var span = System.Runtime.InteropServices.CollectionsMarshal.AsSpan(main);
            span.CopyTo(new Span<string>(result).Slice(index, span.Length));
            index += span.Length;
        }

        return result;
    }

    private readonly List<string> _report = [];

    private class Watcher : IDisposable
    {
        private readonly RuntimeProfiler _profiler;
        private readonly string _name;
        private readonly Stopwatch _stopwatch = new Stopwatch();

        public Watcher(RuntimeProfiler profiler, string name)
        {
            _profiler = profiler;
            _name = name;
            _stopwatch.Start();
        }

        public void Dispose()
        {
            _stopwatch.Stop();
            // The entry is written at disposal, so a nested watch is listed before the watch
            // around it.
            _profiler._report.Add($"{_name}: {_stopwatch.ElapsedMilliseconds}ms");
        }
    }
}
