/*
 * Holds the process-wide logger factory and hands out loggers that follow it. Replacing Factory
 * increments a version counter, and each AdaptiveLogger checks that counter on every call and
 * rebuilds its inner logger from the current factory when the counter has changed.
 */
using System;
using System.Threading;
using Eltador.Logging;

namespace Eltador.BuildingPerformance;

public static class Logger
{
   private static int _factoryVersion;
   private static ILoggerFactory _factory = new Log4NetLoggerFactory(
      applicationName: "Impact",
      consoleLoggingOptions: new ConsoleLoggingOptions(Pattern: LoggingPatterns.ShortDateWithLogger));

   public static ILoggerFactory Factory
   {
      get => _factory;
      set
      {
         if (_factory == value) return;
         _factory = value;
         _ = Interlocked.Increment(location: ref _factoryVersion);
      }
   }

   public static ILogger Create<T>() => Create(name: typeof(T).Name);
   public static ILogger Create(string name) => new AdaptiveLogger(name: name, logger: Factory.CreateLogger(name: name));

   private class AdaptiveLogger(string name, ILogger logger) : ILogger
   {
      private readonly string _name = name;
      
      private int _creationVersion;
      private ILogger _logger = logger;

      private ILogger GetLogger()
      {
         // Stores the current factory version and returns the previous one; a mismatch means the
         // factory was replaced since the inner logger was made. Example: after one replacement
         // the version is 1, so the first call on a logger that still records 0 rebuilds it.
         if (Interlocked.CompareExchange(location1: ref _creationVersion, value: _factoryVersion, comparand: _creationVersion) != _factoryVersion)
            _logger = Factory.CreateLogger(name: _name);

         return _logger;
      }

      public void Log(LogLevel level, string text) => GetLogger().Log(level: level, text: text);
      public IDisposable BeginScope(string textBegin, string textEnd) => GetLogger().BeginScope(textBegin: textBegin, textEnd: textEnd);
      public bool IsEnabled(LogLevel level) => GetLogger().IsEnabled(level: level);
   }
}
