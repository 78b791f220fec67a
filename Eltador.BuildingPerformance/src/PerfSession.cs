/*
 * Records a tree of timed spans. StartTrace opens a Tracer under the current one for this async
 * flow. Disposing that tracer stamps its end time and memory, moves the current pointer up, and
 * may log a summary. Per-tracer locks guard the child lists. Disposing the session closes the root
 * and, if reporting is on, writes the tree with machine details as JSON. The Global session is
 * disposed at process exit.
 */
using System.Buffers;
using System.Diagnostics;
using System.Management;
using System.Reflection;
using System.Text;
using System.Text.Json;
using Eltador.Core;
using Lock = System.Threading.Lock;

namespace Eltador.BuildingPerformance;

public class PerfSession : Disposable
{
    private static readonly ILogger Logger = Eltador.BuildingPerformance.Logger.Create<PerfSession>();
    private static readonly JsonSerializerOptions SerializerOptions = new() { WriteIndented = true };
    /// <summary>
    /// Gathered once on a background thread when the type initializes; WriteReport waits on it.
    /// </summary>
    private static readonly Task<EnvironmentInfo> _environmentInfo;

    /// <summary>
    /// Innermost open tracer for the current async flow; null means new traces attach to the root.
    /// </summary>
    private readonly AsyncLocal<Tracer> _currentTracer = new();
    private readonly Tracer _rootTracer;
    private readonly string _description;
    private readonly string _reportFile;
    private bool _isFinished;

    public static PerfSession? Global { get; private set; }
    public bool LoggingEnabled { get; }
    public bool ReportingEnabled { get; }

    static PerfSession()
    {
        // Lets a Global session that was never disposed still close its trace tree and write its
        // report.
        AppDomain.CurrentDomain.ProcessExit +=
            (_, _) => { Global?.Dispose(); };

        _environmentInfo = Task.Run(GetEnvironmentInfo);
    }

    public PerfSession(string description, bool loggingEnabled, bool reportingEnabled, string? reportFile = null)
    {
        _description = description;
        _rootTracer = new Tracer(this, "[root]", null);
        // The default report file is named by the local start time, to the second.
        _reportFile = reportFile ?? Path.Combine(SpecialPaths.LogsDirectory, "Impact", "PerformanceReports", $"{DateTime.Now:yyyy-MM-dd_HH-mm-ss}.json");
        LoggingEnabled = loggingEnabled;
        ReportingEnabled = reportingEnabled;
    }

    public static PerfSession StartGlobal(string description, bool loggingEnabled, bool reportingEnabled, string? reportFile = null)
    {
        // The previous Global is disposed first, which writes its report if reporting is enabled.
        Global?.Dispose();
        Global = new PerfSession(description, loggingEnabled, reportingEnabled, reportFile);
        return Global;
    }

    /// <summary>
    /// Makes the new tracer current for this flow. The title defaults to the calling member's name,
    /// and disposing the returned handle ends the trace.
    /// </summary>
    public IDisposable StartTrace([System.Runtime.CompilerServices.CallerMemberName] string? title = null)
    {
        var parent = _currentTracer.Value ?? _rootTracer;
        Contract.Assert(parent != null);

        // The parent's lock guards its Children list against concurrent appends and snapshot
        // reads.
        using (parent.Lock.EnterScope())
        {
            var tracer = new Tracer(this, title, parent);
            parent.Children.Add(tracer);
            _currentTracer.Value = tracer;

            return tracer;
        }
    }

    /// <summary>
    /// Called by Tracer.Dispose once the stop values are set. It moves this flow's current tracer
    /// to its parent, unless it is already the root.
    /// </summary>
    private void StopTrace(Tracer tracer)
    {
        var currentTracer = _currentTracer.Value ?? _rootTracer;
        Contract.Assert(currentTracer != null);
        Contract.Assert(tracer.IsFinished);
        if (currentTracer != _rootTracer)
        {
            Contract.Assert(currentTracer.Parent != null);
            _currentTracer.Value = currentTracer.Parent;
        }

        if (LoggingEnabled)
        {
            LogTracerSummary(tracer);
        }
    }

    private void WriteReport()
    {
        // The root tracer is disposed just before this, so its stop values are set when the
        // snapshot is taken.
        var report = new PerformanceReport(_description, !BuildMode.IsDebug, _environmentInfo.Result, PerformanceSnapshot.FromTracer(_rootTracer));
        Directory.CreateDirectory(Path.GetDirectoryName(_reportFile)!);
        using (FileStream stream = new FileStream(_reportFile, FileMode.Create))
        {
            JsonSerializer.Serialize(stream, report, SerializerOptions);
            Logger.LogDebug($"Saved performance report to '{_reportFile}'");
        }
    }

    /// <summary>
    /// The CPU name comes from the first WMI Win32_Processor result and stays empty off Windows.
    /// RAM is the GC's total available memory in bytes.
    /// </summary>
    public static EnvironmentInfo GetEnvironmentInfo()
    {
        string cpuName = "";
        if (OperatingSystem.IsWindows())
        {
            using var searcher = new ManagementObjectSearcher(@"root\CIMV2", "SELECT Name FROM Win32_Processor");
            cpuName = (searcher.Get().OfType<ManagementBaseObject>().FirstOrDefault())!["Name"].ToString()!;
        }

        var systemRuntimeAssemblyVersion = typeof(System.Runtime.GCSettings).Assembly.GetName().Version?.ToString() ?? "<unknown>";
        var targetFramework = System.Reflection.Assembly.GetEntryAssembly()?.GetCustomAttribute<System.Runtime.Versioning.TargetFrameworkAttribute>()?.FrameworkDisplayName ?? "<unknown>"!;
        var runtimeVersion = Environment.Version.ToString();
        var actualFramework = System.Runtime.InteropServices.RuntimeInformation.FrameworkDescription;

        return new EnvironmentInfo(
            Environment.OSVersion.VersionString,
            cpuName,
            GC.GetGCMemoryInfo().TotalAvailableMemoryBytes,
            systemRuntimeAssemblyVersion,
            targetFramework,
            runtimeVersion,
            actualFramework);
    }

    private static void LogTracerSummary(Tracer tracer)
    {
        // Joins the titles from just below the root down to t, each followed by a colon, so Inner
        // under Outer gives "Outer:Inner:".
        StringBuilder FormatTitle(StringBuilder sb, Tracer? t) => t is { Parent: null }
            ? sb
            : FormatTitle(sb, t!.Parent).Append($"{t.Title}:");

        string FormatMemSize(long mem)
        {
            // The band is chosen on the magnitude but the sign is kept, since the delta can be
            // negative: -2500 gives "-2.5KB" and 1_500_000 gives "1.5MB".
            var value = Math.Abs(mem);
            return value switch
            {
                < 1_000 => mem.ToString("0B"),
                < 1_000_000 => (mem / 1E+3).ToString("0.0KB"),
                < 1_000_000_000 => (mem / 1E+6).ToString("0.0MB"),
                _ => (mem / 1E+9).ToString("0.0GB"),
            };
        }

        string FormatTime(TimeSpan elapsed)
        {
            var value = elapsed.TotalMilliseconds;
            // For example, 0.4 ms gives "400µs", 250 ms gives "250ms" and 1500 ms gives "1.5s".
            return value switch
            {
                < 1 => elapsed.TotalMicroseconds.ToString("0µs"),
                < 1000 => elapsed.TotalMilliseconds.ToString("0ms"),
                < 60000 => elapsed.TotalSeconds.ToString("0.0s"),
                _ => elapsed.ToString(@"mm\:ss"),
            };
        }

        var title = FormatTitle(new StringBuilder(), tracer);
        var mem = FormatMemSize(tracer.StopMem - tracer.StartMem);
        var time = FormatTime(System.Diagnostics.Stopwatch.GetElapsedTime(tracer.StartTime, tracer.StopTime));

        Logger.LogDebug($"{title} {mem} in {time}");
    }

    /// <summary>
    /// Runs only once. Closing the root first stamps its stop values and asserts that its children
    /// have finished; the report is written after that.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (_isFinished)
        {
            return;
        }

        _isFinished = true;

        if (this == Global)
        {
            Global = null!;
        }

        _rootTracer.Dispose();

        if (ReportingEnabled)
        {
            WriteReport();
        }
    }

    internal class Tracer : IDisposable
    {
        private readonly PerfSession _session;
        private string? _title;

        private Tracer? _parent;

        public Tracer(PerfSession session, string? title, Tracer? parent)
        {
            _session = session;
            _title = title;
            _parent = parent;
            StartTime = Stopwatch.GetTimestamp();
            StartMem = GC.GetTotalMemory(forceFullCollection: false);
            Children = new List<Tracer>();
            Lock = new Lock();
        }

        public string? Title => _title;

        public long StartTime { get; }
        public long StopTime { get; private set; }
        public long StartMem { get; }
        public long StopMem { get; private set; }

        public bool IsFinished { get; private set; }
        public Tracer? Parent => _parent;

        public List<Tracer> Children { get; }
        public Lock Lock { get; }

        public void Dispose()
        {
            // Inside the lock, a second Dispose returns early, and the stop fields are set
            // together.
            using (Lock.EnterScope())
            {
                if (IsFinished)
                {
                    return;
                }

                // Children must already be disposed, so traces have to end innermost first.
                foreach (var tracer in Children)
                {
                    Contract.Assert(tracer.IsFinished);
                }

                IsFinished = true;
                StopTime = Stopwatch.GetTimestamp();
                StopMem = GC.GetTotalMemory(forceFullCollection: false);

                // StopTrace asserts IsFinished and may log, so it is called last.
                _session.StopTrace(this);
            }
        }
    }
}
