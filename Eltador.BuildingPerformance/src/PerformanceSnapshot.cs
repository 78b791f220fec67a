/*
 * Turns a finished tracer tree into an immutable copy for the JSON report. Each node holds its
 * elapsed seconds and its memory delta in bytes, and the method recurses into children while
 * holding each tracer's lock in turn.
 */
using System.Collections.Immutable;
using System.Runtime.InteropServices;
using static Eltador.BuildingPerformance.PerfSession;

namespace Eltador.BuildingPerformance;

internal record PerformanceSnapshot(string Name, double Runtime, double MemoryUse, ImmutableArray<PerformanceSnapshot> Children)
{
    public static PerformanceSnapshot FromTracer(Tracer tracer)
    {
        using (tracer.Lock.EnterScope())
        {
            return new PerformanceSnapshot(
                tracer.Title,
                System.Diagnostics.Stopwatch.GetElapsedTime(tracer.StartTime, tracer.StopTime).TotalSeconds,
                tracer.StopMem - tracer.StartMem,
                ImmutableCollectionsMarshal.AsImmutableArray(tracer.Children.Select(FromTracer).ToArray()));
        }
    }
}
