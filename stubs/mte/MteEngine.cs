// Stands in for the native building-energy engine "MTE" (library mte_csharp) behind the SWIG
// wrapper in BuildingPerformance/src/ixrarix. The generated mte_csharpPINVOKE.g.cs forwards every native
// entry point here. Native objects are managed objects in a handle table: a class instance is a
// bag of fields by name, a std container holds its items, and a field or container set from
// another object keeps a copy of it, as the native side copies values. Calls with behaviour of
// their own go through the Named table; the licence call always refuses.
#nullable enable
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace ixrarix {

/// <summary>One native object: fields by name, vector items, map or set entries.</summary>
internal sealed class MteObject {
  public readonly string Type;
  public readonly IntPtr Handle;
  public readonly Dictionary<string, object?> Fields = new();
  public readonly List<object?> Items = new();
  public readonly SortedDictionary<object, object?> Entries = new(KeyOrder);

  public MteObject(string type) {
    Type = type;
    Handle = MteEngine.Register(this);
  }

  static readonly IComparer<object> KeyOrder = Comparer<object>.Create((a, b) =>
    a is string sa && b is string sb ? string.CompareOrdinal(sa, sb) : Convert.ToInt64(a).CompareTo(Convert.ToInt64(b)));

  public MteObject Copy() {
    var copy = new MteObject(Type);
    foreach (var (k, v) in Fields) copy.Fields[k] = MteEngine.CopyOf(v);
    copy.Items.AddRange(Items.Select(MteEngine.CopyOf));
    foreach (var (k, v) in Entries) copy.Entries[k] = MteEngine.CopyOf(v);
    return copy;
  }
}

internal static class MteEngine {
  static readonly Dictionary<IntPtr, object> handles = new();
  static long lastHandle;

  /// <summary>Module-level state of the engine (globals and free functions' set_/get_ values).</summary>
  static readonly MteObject globals = new("mte");

  /// <summary>Calls whose behaviour is written by hand, by entry point name.</summary>
  static readonly Dictionary<string, Func<object?[], object?>> Named = new() {
    // No licence bundle is accepted: the licence check stays in force.
    ["set_client_bundle__SWIG_0"] = _ => false,
    ["set_client_bundle__SWIG_1"] = _ => false,
    ["init_logging_ex"] = a => {
      globals.Fields["appender"] = In(a[0]);
      return globals.Fields["level"] = a[1];
    },
    ["create_project__SWIG_0"] = a => MteProject.Create((string)a[0]!),
    ["open_project"] = a => MteProject.Open((string)a[0]!),
    ["close_project"] = MteProject.Close,
    ["mte_project_DataStore_is_valid"] = a => In(a[0]) is MteObject store && store.Fields.ContainsKey("path"),
    ["find_nearest_weatherfile__SWIG_1"] = MteSimulation.NearestWeatherFile,
    ["calculate_ashrae_climatezone"] = MteSimulation.ClimateZone,
    ["select_carbon_emission_region"] = MteSimulation.SelectCarbonRegion,
    ["benchmark_data"] = MteSimulation.Benchmark,
    ["mte_spatial_ConfigBuilder_for_building_type"] = a => MteProject.ForType(a, ((mte.spatial.proxies.BuildingType)Convert.ToInt32(a[1])).ToString(), true),
    ["mte_spatial_ConfigBuilder_for_space_use_type"] = a => MteProject.ForType(a, ((mte.spatial.proxies.SpaceUseType)Convert.ToInt32(a[1])).ToString(), false),
    ["mte_spatial_ConfigBuilder_with_glazing_frame_percentage"] = a => Also((MteObject)In(a[0])!, b => b.Fields["frame"] = a[1]),
    ["mte_spatial_ConfigBuilder_with_constructions"] = MteProject.WithConstructions,
    ["mte_spatial_ConfigBuilder_result"] = MteProject.Result,
    ["mte_spatial_ConfigBuilder_bad_state"] = a => ((MteObject)In(a[0])!).Fields.ContainsKey("error"),
    ["mte_spatial_ConfigBuilder_last_error"] = a => ((MteObject)In(a[0])!).Fields.GetValueOrDefault("error"),
    ["mte_spatial_ConfigBuilder_reset"] = MteProject.Reset,
    ["mte_spatial_ModelBuilder_begin_model"] = MteProject.BeginModel,
    ["mte_spatial_ModelBuilder_begin_building"] = a => MteProject.Begin(a, "model", "building"),
    ["mte_spatial_ModelBuilder_begin_space"] = a => MteProject.Begin(a, "building", "space"),
    ["mte_spatial_ModelBuilder_add_surface"] = MteProject.AddSurface,
    ["mte_spatial_ModelBuilder_cut_hole"] = a => MteProject.AddToSurface(a, "holes"),
    ["mte_spatial_ModelBuilder_add_opening"] = a => MteProject.AddToSurface(a, "openings"),
    ["mte_spatial_ModelBuilder_add_hollow"] = a => MteProject.Hollow(a, true),
    ["mte_spatial_ModelBuilder_end_hollow"] = a => MteProject.Hollow(a, false),
    ["mte_spatial_ModelBuilder_build_space"] = a => MteProject.Build(a, "space", "building"),
    ["mte_spatial_ModelBuilder_build_building"] = a => MteProject.Build(a, "building", "model"),
    ["mte_spatial_ModelBuilder_build_model"] = MteProject.BuildModel,
    ["mte_project_DataStore_get_location"] = MteProject.Location,
    ["get_model_summary"] = MteProject.Summary,
    ["mte_project_DataStore_get_construction"] = MteProject.Construction,
    ["get_uvalue__SWIG_0"] = a => ((MteObject)In(a[0])!).Fields["uvalue"],
    ["mte_project_DataStore_get_apache_systems_for_space"] = MteProject.Systems,
    ["mte_project_DataStore_get_thermal_space_data"] = MteProject.ThermalData,
    ["mte_project_DataStore_get_internal_gain"] = MteProject.InternalGain,
    ["mte_project_DataStore_get_air_exchange"] = MteProject.AirExchange,
    ["mte_project_DataStore_get_group_profile"] = MteProject.GroupProfile,
    ["mte_project_DataStore_get_daily_profile"] = MteProject.DailyProfile,
    ["run_apache__SWIG_1"] = MteSimulation.RunApache,
    ["mte_results_ResultsManager_add_request_variable"] = MteSimulation.RequestVariable,
    ["mte_results_ResultsManager_load_results_file__SWIG_0"] = MteSimulation.LoadResults,
    ["mte_results_ResultsManager_get_all_space_info"] = MteSimulation.SpaceInfo,
    ["mte_results_ResultsManager_get_results__SWIG_1"] = a => MteSimulation.Output(a, (string)a[2]!),
    ["mte_results_ResultsManager_get_space_results__SWIG_3"] = a => MteSimulation.Output(a, a[2] + "\n" + a[3]),
  };

  internal static MteObject Globals => globals;

  /// <summary>Writes a log record to the appender that init_logging_ex set, through its director.</summary>
  internal static void Log(mte.logging.Severity severity, string message) {
    if ((int)severity <= Convert.ToInt32(globals.Fields.GetValueOrDefault("level") ?? 0)
        && (globals.Fields.GetValueOrDefault("appender") as MteObject)?.Fields.GetValueOrDefault("director0")
        is mte.logging.ILogAppender.SwigDelegateILogAppender_0 write)
      write((int)severity, message);
  }

  internal static IntPtr Register(object o) {
    lock (handles) {
      var h = new IntPtr(++lastHandle);
      handles[h] = o;
      return h;
    }
  }

  internal static object? Resolve(IntPtr h) {
    lock (handles) return handles.TryGetValue(h, out var o) ? o : null;
  }

  internal static object? In(object? arg) => arg is HandleRef r ? Resolve(r.Handle) : arg;

  internal static object? CopyOf(object? v) => v is MteObject o ? o.Copy() : v;

  static object? Keep(object? arg) => CopyOf(In(arg));

  static T Out<T>(object? v) {
    if (typeof(T) == typeof(IntPtr)) return (T)(object)(v is MteObject o ? o.Handle : v is IntPtr p ? p : IntPtr.Zero);
    if (v is T t) return t;
    if (v == null) return typeof(T) == typeof(string) ? (T)(object)string.Empty : default!;
    var target = typeof(T).IsEnum ? Enum.GetUnderlyingType(typeof(T)) : typeof(T);
    return (T)Convert.ChangeType(v is Enum ? Convert.ToInt64(v) : v, target);
  }

  public static IntPtr New(string type, params object?[] args) {
    var obj = new MteObject(type);
    var first = args.Length > 0 ? In(args[0]) : null;
    if (args.Length == 1 && first is MteObject other) {
      if (other.Type == type) return Adopt(obj, other.Copy());
      obj.Fields[type.StartsWith("std_Opt") ? "value" : "arg0"] = type.StartsWith("std_Opt") ? other.Copy() : other;
    } else if (type.StartsWith("mte_math_Vec")) {
      string[] axes = { "x", "y", "z", "w" };
      int n = type[^1] - '0';
      for (int i = 0; i < n && args.Length > 0; i++) obj.Fields[axes[i]] = args[Math.Min(i, args.Length - 1)];
    } else if (type.EndsWith("Pair") && args.Length == 2) {
      obj.Fields["first"] = Keep(args[0]);
      obj.Fields["second"] = Keep(args[1]);
    } else if (type.StartsWith("std_Opt") && args.Length == 1) {
      obj.Fields["value"] = args[0];
    } else if (!type.StartsWith("std_")) {
      for (int i = 0; i < args.Length; i++) obj.Fields["arg" + i] = In(args[i]);
    }
    return obj.Handle;
  }

  static IntPtr Adopt(MteObject fresh, MteObject copy) {
    Delete(new HandleRef(null, fresh.Handle));
    return copy.Handle;
  }

  public static void Delete(HandleRef self) {
    lock (handles) handles.Remove(self.Handle);
  }

  public static T Get<T>(HandleRef self, string field) {
    if (In(self) is not MteObject obj) return Out<T>(null);
    if (!obj.Fields.TryGetValue(field, out var v) && typeof(T) == typeof(IntPtr))
      obj.Fields[field] = v = new MteObject(field);
    return Out<T>(v);
  }

  public static void Set(HandleRef self, string field, object? value) {
    if (In(self) is MteObject obj) obj.Fields[field] = Keep(value);
  }

  public static void Call(string name, params object?[] args) => Call<object?>(name, args);

  public static T Call<T>(string name, params object?[] args) {
    if (Named.TryGetValue(name, out var handler)) return Out<T>(handler(args));
    if (name.EndsWith("_SWIGUpcast")) return Out<T>(args[0]);
    var self = args.Length > 0 ? In(args[0]) as MteObject : null;
    if (name.EndsWith("_director_connect") && self != null) {
      for (int i = 1; i < args.Length; i++) self.Fields["director" + (i - 1)] = args[i];
      return Out<T>(null);
    }
    if (name.StartsWith("std_") && self != null) return Out<T>(Container(self, name.Substring(name.IndexOf('_', 4) + 1), args));
    // set_<f>(value) keeps a copy of the value, get_<f>() gives a copy back: on the object the
    // method belongs to, or module-wide for a free function.
    var owner = self != null ? ClassOf(name) : null;
    var target = owner != null ? self! : globals;
    var method = owner != null ? name.Substring(owner.Length + 1) : name;
    int rest = owner != null ? args.Length - 1 : args.Length;
    if (method.StartsWith("set_") && rest == 1) {
      target.Fields[method.Substring(4)] = Keep(args[^1]);
      return Out<T>(typeof(T) == typeof(bool) ? true : null);
    }
    if (method.StartsWith("get_") && rest == 0) {
      if (!target.Fields.TryGetValue(method.Substring(4), out var v) && typeof(T) == typeof(IntPtr))
        target.Fields[method.Substring(4)] = v = new MteObject(method.Substring(4));
      return Out<T>(CopyOf(v));
    }
    // A call with no behaviour of its own still hands back a usable object where one is expected.
    return Out<T>(typeof(T) == typeof(IntPtr) ? new MteObject(method) : null);
  }

  /// <summary>Native class names, from the delete_&lt;class&gt; entry points.</summary>
  static readonly string[] classes = typeof(mte_csharpPINVOKE).GetMethods()
    .Where(m => m.Name.StartsWith("delete_")).Select(m => m.Name.Substring(7)).OrderByDescending(n => n.Length).ToArray();

  /// <summary>The class a method entry point belongs to: the longest class name it starts with.</summary>
  static string? ClassOf(string name) => classes.FirstOrDefault(c => name.StartsWith(c + "_"));

  /// <summary>The std::vector, std::map, std::set and std::optional members of the SWIG std library.</summary>
  static object? Container(MteObject c, string op, object?[] a) {
    var items = c.Items;
    var entries = c.Entries;
    bool isMap = c.Type.EndsWith("Map") || c.Type == "std_ConfigValues";
    bool isSet = c.Type.EndsWith("Set");
    int Index(int i) => Convert.ToInt32(a[i]);
    switch (op) {
      case "size": return (uint)(isMap || isSet ? entries.Count : items.Count);
      case "empty": return (isMap || isSet ? entries.Count : items.Count) == 0;
      case "capacity": return (uint)items.Capacity;
      // Asking for less than the current capacity lowers the list's capacity here, down to no less
      // than its count. std::vector::reserve never reduces capacity.
      case "reserve": items.Capacity = Math.Max(items.Count, Convert.ToInt32(a[1])); return null;
      case "Clear": items.Clear(); entries.Clear(); return null;
      case "Add" when isSet: return entries.TryAdd(a[1]!, null);
      // A key that is already in the map has its value overwritten here. SWIG's std::map wrapper
      // throws on Add with a key that already exists.
      case "Add" when isMap: entries[a[1]!] = Keep(a[2]); return null;
      case "Add": items.Add(Keep(a[1])); return null;
      // A missing key gives null in this stub. SWIG's std::map wrapper throws from getitem when
      // the key is not found.
      case "getitem" when isMap: return entries.TryGetValue(a[1]!, out var v) ? v : null;
      case "setitem" when isMap: entries[a[1]!] = Keep(a[2]); return null;
      case "ContainsKey": return entries.ContainsKey(a[1]!);
      case "Contains" when isSet: return entries.ContainsKey(a[1]!);
      case "Remove" when isMap || isSet: return entries.Remove(a[1]!);
      case "create_iterator_begin": return Also(new MteObject("iterator"), it => it.Items.AddRange(entries.Keys)).Handle;
      case "get_next_key":
      case "get_next": {
        var it = (MteObject)Resolve((IntPtr)a[1]!)!;
        var key = it.Items[0];
        it.Items.RemoveAt(0);
        return key;
      }
      case "destroy_iterator": lock (handles) handles.Remove((IntPtr)a[1]!); return null;
      case "has_value": return c.Fields.ContainsKey("value");
      case "value": return c.Fields.TryGetValue("value", out var val) ? val : null;
      case "value_or": return c.Fields.TryGetValue("value", out var some) ? some : In(a[1]);
      case "getitem": return items[Index(1)];
      case "getitemcopy": return CopyOf(items[Index(1)]);
      case "setitem": items[Index(1)] = Keep(a[2]); return null;
      case "AddRange": items.AddRange(((MteObject)In(a[1])!).Items.Select(CopyOf)); return null;
      case "GetRange": return Also(new MteObject(c.Type), r => r.Items.AddRange(items.GetRange(Index(1), Index(2)).Select(CopyOf))).Handle;
      case "Insert": items.Insert(Index(1), Keep(a[2])); return null;
      case "InsertRange": items.InsertRange(Index(1), ((MteObject)In(a[2])!).Items.Select(CopyOf)); return null;
      case "RemoveAt": items.RemoveAt(Index(1)); return null;
      case "RemoveRange": items.RemoveRange(Index(1), Index(2)); return null;
      case "Reverse__SWIG_0": items.Reverse(); return null;
      case "Reverse__SWIG_1": items.Reverse(Index(1), Index(2)); return null;
      // Items are copied one at a time, so a range that runs past the end writes the items that
      // fit before the list indexer throws. SWIG's std::vector wrapper checks the whole range
      // first and throws before changing anything.
      case "SetRange": {
        var src = ((MteObject)In(a[2])!).Items;
        for (int i = 0; i < src.Count; i++) items[Index(1) + i] = CopyOf(src[i]);
        return null;
      }
      case "Contains": return items.Contains(a[1]);
      case "IndexOf": return items.IndexOf(a[1]);
      case "LastIndexOf": return items.LastIndexOf(a[1]);
      case "Remove": return items.Remove(a[1]);
      default: return null;
    }
  }

  internal static MteObject Also(MteObject o, Action<MteObject> init) {
    init(o);
    return o;
  }
}

}
