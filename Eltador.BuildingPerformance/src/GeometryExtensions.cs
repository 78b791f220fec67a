/*
 * Runtime checks that throw ContractException carrying the checked expression's source text, a
 * switch for launching a debugger in child processes that only takes effect on development builds,
 * and dictionary helpers that create missing values with their parameterless constructor.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Eltador.BuildingPerformance;

[DebuggerStepThrough]
public static class Contract
{
   /// <summary>
   /// DoesNotReturnIf lets nullable analysis treat test as true after the call; the message
   /// defaults to the caller's expression text through CallerArgumentExpression.
   /// </summary>
   [DebuggerHidden]
   public static void Assert([DoesNotReturnIf(parameterValue: false)] bool test, string? message = null,
      [CallerArgumentExpression("test")] string? expression = null)
   {
      if (test) return;

      message ??= $"Contract violated: '{expression}'";
      throw new ContractException(message);
   }

   /// <summary>
   /// Compares with the default equality comparer and returns actual, so the call can be used
   /// inline; the default message shows both argument expressions.
   /// </summary>
   [DebuggerHidden]
   [return: NotNullIfNotNull(parameterName: "actual")]
   public static T Assert<T>(T actual, T expected, string? message = null,
      [CallerArgumentExpression("actual")] string? actualExpr = null,
      [CallerArgumentExpression("expected")] string? expectedExpr = null)
   {
      if (EqualityComparer<T>.Default.Equals(x: actual, y: expected))
         return actual;

      message ??= $"Contract violated: '{actualExpr} == {expectedExpr}'";
      throw new ContractException(message);
   }
}

public class ContractException(string message) : Exception(message);

public static class DeveloperSettings
{
   private static bool _launchDebuggerInChildProcesses;

   public static bool LaunchDebuggerInChildProcesses
   {
      // The stored flag is ignored outside development builds.
      get => IsDevBuild && _launchDebuggerInChildProcesses;
      set => _launchDebuggerInChildProcesses = value;
   }
   
   private static bool IsDevBuildImpl()
   {
      var assembly = typeof(DeveloperSettings).Assembly;
      var version = assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>()!.InformationalVersion;
      // A development build is one whose informational version ends in Custom or Alpha, or whose
      // assembly version revision is 0; the result is computed once when the type initialises.
      return version.EndsWith("Custom") || version.EndsWith("Alpha") || assembly.GetName().Version!.Revision == 0;
   }

   public static bool IsDevBuild { get; } = IsDevBuildImpl();
}

public static class DictionaryExtensions
{
   /// <summary>
   /// The update result is stored back, so this overload also works for value types; a missing key
   /// starts from new TValue().
   /// </summary>
   public static void AddOrUpdate<TKey, TValue>(this IDictionary<TKey, TValue> dict, TKey key, Func<TValue, TValue> update)
      where TValue : new()
   {
      if (dict.TryGetValue(key, out var value))
         dict[key] = update(value);
      else
         dict[key] = update(new TValue());
   }

   /// <summary>
   /// The fresh instance is stored before update runs and nothing is written back afterward, so
   /// only changes made through a reference reach the dictionary.
   /// </summary>
   public static void AddOrUpdate<TKey, TValue>(this IDictionary<TKey, TValue> dict, TKey key, Action<TValue> update)
      where TValue : new()
   {
      if (!dict.TryGetValue(key, out var value))
         dict[key] = value = new TValue();

      update(value);
   }

   public static (T1, T2) GetOrAddNew<TKey, T1, T2>(this IDictionary<TKey, (T1, T2)> dict, TKey key)
      where T1 : new()
      where T2 : new()
   {
      if (!dict.TryGetValue(key, out var value))
         dict[key] = value = (new T1(), new T2());

      return value;
   }
}
