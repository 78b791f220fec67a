// Stands in for the native building-energy engine "MTE" (library mte_csharp): the project store
// kept at the project's mte.db path (a private JSON form, so that it crosses processes), the
// configuration and model builders, and the thermal data, gains, air exchanges, profiles and model
// summary that the engine derives from a model and from the templates in the mte_data folder.
#nullable enable
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using ixrarix.mte;
using ixrarix.mte.profiles;
using ixrarix.mte.spatial.proxies;
using ixrarix.mte.thermal;

namespace ixrarix {

/// <summary>A thermal template of mte_data/templates.csv.</summary>
internal sealed record MteTemplate(string Name, double Heating, double Cooling, double AreaPerPerson, double Lighting,
  double Equipment, double HotWater, int From, int To, int Days, double Eui) {
  public bool AlwaysOn => From == 0 && To == 24 && Days == 7;
  public string Occupancy => $"occ:{From}-{To}x{Days}";
  public bool IsOn(DateTime time) => ((int)time.DayOfWeek + 6) % 7 < Days && time.Hour >= From && time.Hour < To;
}

/// <summary>A construction set of mte_data/constructions.csv.</summary>
internal sealed record MteFabric(int Year, double Wall, double Roof, double Floor, double Glazing, double G, double Ach);

/// <summary>One surface of a space: outward normal, area without holes, openings, whether it faces outside.</summary>
internal sealed record MteFace(double[] Normal, double[] Center, double Area, double[] Min, double[] Max,
  List<(double Area, double[] Normal)> Openings, bool Hollow) {
  public bool Exterior = true;
}

/// <summary>What the engine derives from one space of a model.</summary>
internal sealed record MteSpace(MteObject Space, int Id, string Guid, MteTemplate Template, MteFabric Fabric, double Frame,
  double FloorArea, double Volume, List<MteFace> Faces, string System) {
  public double People => Template.AreaPerPerson > 0 ? FloorArea / Template.AreaPerPerson : 0;
  IEnumerable<MteFace> Outside => Faces.Where(f => f.Exterior && !f.Hollow);
  double OpaqueArea(MteFace f) => f.Area - f.Openings.Sum(o => o.Area);
  public IEnumerable<(double Area, double[] Normal)> Windows => Outside.SelectMany(f => f.Openings);
  /// <summary>Heat loss coefficient to the outside air (W/K): fabric and infiltration.</summary>
  public double UaAir => Outside.Sum(f => f.Normal[2] < -0.9 ? 0 : OpaqueArea(f) * (f.Normal[2] > 0.9 ? Fabric.Roof : Fabric.Wall))
    + Windows.Sum(w => w.Area) * Fabric.Glazing + 0.33 * Fabric.Ach * Volume;
  /// <summary>Heat loss coefficient to the ground (W/K).</summary>
  public double UaGround => Outside.Where(f => f.Normal[2] < -0.9).Sum(f => OpaqueArea(f) * Fabric.Floor);
  public bool HasRoof => Outside.Any(f => f.Normal[2] > 0.9);
}

internal static class MteProject {
  static MteObject O(object? a) => (MteObject)MteEngine.In(a)!;
  static double D(object? v) => Convert.ToDouble(v, CultureInfo.InvariantCulture);

  internal static IEnumerable<string[]> Rows(string path) =>
    File.ReadLines(path).Where(l => l.Length > 0 && l[0] != '#').Select(l => l.Split(','));

  internal static string DataFile(string name) => Path.Combine((string)MteEngine.Globals.Fields["datafolder"]!, name);

  internal static MteTemplate? Template(string name) => Rows(DataFile("templates.csv")).Where(r => r[0] == name)
    .Select(r => new MteTemplate(r[0], D(r[1]), D(r[2]), D(r[3]), D(r[4]), D(r[5]), D(r[6]), (int)D(r[7]), (int)D(r[8]),
      (int)D(r[9]), r.Length > 10 ? D(r[10]) : 0)).FirstOrDefault();

  static MteFabric Fabric(double year) => Rows(DataFile("constructions.csv"))
    .Select(r => new MteFabric((int)D(r[0]), D(r[1]), D(r[2]), D(r[3]), D(r[4]), D(r[5]), D(r[6]))).First(f => f.Year >= year);

  internal static MteObject Strings(IEnumerable<string> items) => MteEngine.Also(new MteObject("std_StringVector"), v => v.Items.AddRange(items));

  // The project store.

  internal static object Create(string path) {
    var store = new MteObject("mte_project_DataStore");
    store.Fields["path"] = path;
    store.Fields["models"] = new MteObject("models");
    store.Fields["next_key"] = 1.0;
    Save(store);
    return store;
  }

  internal static object? Open(string path) {
    if (!File.Exists(path)) return null;
    var store = (MteObject)FromJson(JsonNode.Parse(File.ReadAllText(path)))!;
    store.Fields["path"] = path;
    return store;
  }

  internal static object? Close(object?[] a) {
    Save(O(a[0]));
    return null;
  }

  static void Save(MteObject store) => File.WriteAllText((string)store.Fields["path"]!, ToJson(store)!.ToJsonString());

  static JsonNode? ToJson(object? v) => v switch {
    MteObject o => new JsonObject {
      ["type"] = o.Type,
      ["fields"] = new JsonObject(o.Fields.Where(f => f.Value is null or MteObject or IConvertible)
        .Select(f => KeyValuePair.Create(f.Key, ToJson(f.Value)))),
      ["items"] = new JsonArray(o.Items.Select(ToJson).ToArray()),
      ["entries"] = new JsonArray(o.Entries.Select(e => (JsonNode)new JsonArray(ToJson(e.Key), ToJson(e.Value))).ToArray()),
    },
    null => null,
    string s => s,
    bool b => b,
    _ => D(v),
  };

  static object? FromJson(JsonNode? n) {
    if (n is JsonValue v) return v.TryGetValue(out string? s) ? s : v.TryGetValue(out bool b) ? b : v.GetValue<double>();
    if (n is not JsonObject o) return null;
    var obj = new MteObject((string)o["type"]!);
    foreach (var (k, f) in (JsonObject)o["fields"]!) obj.Fields[k] = FromJson(f);
    foreach (var i in (JsonArray)o["items"]!) obj.Items.Add(FromJson(i));
    foreach (var e in ((JsonArray)o["entries"]!).Cast<JsonArray>()) obj.Entries[FromJson(e[0])!] = FromJson(e[1]);
    return obj;
  }

  internal static MteObject? Model(MteObject store, int id) =>
    ((MteObject)store.Fields["models"]!).Items.Cast<MteObject>().FirstOrDefault(m => (int)D(m.Fields["id"]) == id);

  static int NextKey(MteObject store) {
    var key = (int)D(store.Fields["next_key"]);
    store.Fields["next_key"] = key + 1.0;
    return key;
  }

  // The configuration builder: a thermal template, systems and constructions as configuration values.

  internal static object ForType(object?[] a, string template, bool building) {
    var b = O(a[0]);
    if (Template(template) == null) b.Fields["error"] = $"No thermal template for {template}";
    b.Fields["template"] = template;
    b.Fields["year"] = D(a[2]);
    b.Fields["building"] = building;
    return b;
  }

  internal static object WithConstructions(object?[] a) {
    var b = O(a[0]);
    b.Fields["fabric"] = (double)Fabric(D(a[5])).Year;
    return b;
  }

  internal static object Result(object?[] a) {
    var b = O(a[0]);
    var values = new MteObject("std_ConfigValues");
    void Put(Config key, string value) => values.Entries[(int)key] = value;
    if (b.Fields.TryGetValue("template", out var template)) {
      Put(Config.ThermalTemplate, $"{template}@{b.Fields["year"]}");
      if (b.Fields["building"] is true) {
        Put(Config.MainSystem, $"{template}-system");
        Put(Config.DhwSystem, $"{template}-dhw");
        Put(Config.AuxSystem, $"{template}-aux");
      }
    }
    if (b.Fields.TryGetValue("fabric", out var year)) {
      Put(Config.WallConstruction, $"wall@{year}");
      Put(Config.RoofConstruction, $"roof@{year}");
      Put(Config.GroundFloorConstruction, $"floor@{year}");
      Put(Config.ExternalGlazingConstruction, FormattableString.Invariant($"glazing@{year}@{D(b.Fields.GetValueOrDefault("frame", 0.0))}"));
    }
    return values;
  }

  internal static object? Reset(object?[] a) {
    var b = O(a[0]);
    foreach (var key in b.Fields.Keys.Where(k => k != "arg0").ToList()) b.Fields.Remove(key);
    return null;
  }

  // The model builder: buildings, spaces, surfaces with holes and openings.

  internal static object BeginModel(object?[] a) {
    var b = O(a[0]);
    var data = O(a[1]);
    var model = new MteObject("mte_spatial_Model");
    model.Fields["config"] = MteEngine.CopyOf(data.Fields.GetValueOrDefault("config"));
    model.Fields["site_rotation"] = data.Fields.GetValueOrDefault("site_rotation");
    model.Fields["location"] = MteEngine.CopyOf(b.Fields.GetValueOrDefault("location"));
    b.Fields["model"] = model;
    return true;
  }

  internal static object Begin(object?[] a, string parent, string child) {
    var b = O(a[0]);
    if (!b.Fields.ContainsKey(parent)) return Fail(b, $"{child} begun outside a {parent}");
    b.Fields[child] = O(a[1]).Copy();
    b.Fields["hollow"] = false;
    return true;
  }

  internal static object AddSurface(object?[] a) {
    var b = O(a[0]);
    var points = O(a[2]);
    if (b.Fields.GetValueOrDefault("space") is not MteObject space) return Fail(b, "Surface added outside a space");
    if (points.Items.Count < 3) return Fail(b, "A surface needs at least 3 points");
    var surface = new MteObject("surface");
    surface.Fields["points"] = points.Copy();
    surface.Fields["holes"] = new MteObject("holes");
    surface.Fields["openings"] = new MteObject("openings");
    surface.Fields["hollow"] = b.Fields["hollow"];
    space.Items.Add(surface);
    return true;
  }

  internal static object AddToSurface(object?[] a, string list) {
    var b = O(a[0]);
    if ((b.Fields.GetValueOrDefault("space") as MteObject)?.Items.LastOrDefault() is not MteObject surface)
      return Fail(b, "No surface to add to");
    ((MteObject)surface.Fields[list]!).Items.Add(O(a[^1]).Copy());
    return true;
  }

  internal static object Hollow(object?[] a, bool begin) {
    O(a[0]).Fields["hollow"] = begin;
    return true;
  }

  internal static object Build(object?[] a, string child, string parent) {
    var b = O(a[0]);
    if (b.Fields.GetValueOrDefault(child) is not MteObject item || b.Fields.GetValueOrDefault(parent) is not MteObject owner)
      return Fail(b, $"No {child} to build");
    var store = O(b.Fields["arg0"]);
    if (child == "space") {
      var (floorArea, volume) = Measure(item);
      if (floorArea <= 0 || volume <= 0) return Fail(b, $"Space {item.Fields["guid"]} encloses no volume");
      item.Fields["id"] = (double)NextKey(store);
    } else if (item.Items.Count == 0) {
      return Fail(b, $"The {child} has no spaces");
    }
    owner.Items.Add(item);
    b.Fields.Remove(child);
    return true;
  }

  internal static object BuildModel(object?[] a) {
    var b = O(a[0]);
    if (b.Fields.GetValueOrDefault("model") is not MteObject model || model.Items.Count == 0) return Fail(b, "The model has no buildings");
    var store = O(b.Fields["arg0"]);
    model.Fields["id"] = (double)NextKey(store);
    ((MteObject)store.Fields["models"]!).Items.Add(model);
    MteEngine.Log(ixrarix.mte.logging.Severity.Info,
      $"Model {model.Fields["id"]} built: {model.Items.Count} building(s), {model.Items.Cast<MteObject>().Sum(x => x.Items.Count)} space(s)");
    return true;
  }

  static bool Fail(MteObject builder, string error) {
    builder.Fields["error"] = error;
    MteEngine.Log(ixrarix.mte.logging.Severity.Error, error);
    return false;
  }

  // Geometry (z up).

  static double[] Point(object? v) {
    var o = (MteObject)v!;
    return new[] { D(o.Fields["x"]), D(o.Fields["y"]), D(o.Fields["z"]) };
  }

  static List<double[]> Loop(object? points) => ((MteObject)points!).Items.Select(Point).ToList();

  /// <summary>Newell's normal of a polygon; its length is twice the polygon's area.</summary>
  static double[] Newell(List<double[]> p) {
    var n = new double[3];
    for (int i = 0; i < p.Count; i++) {
      var (a, b) = (p[i], p[(i + 1) % p.Count]);
      n[0] += (a[1] - b[1]) * (a[2] + b[2]);
      n[1] += (a[2] - b[2]) * (a[0] + b[0]);
      n[2] += (a[0] - b[0]) * (a[1] + b[1]);
    }
    return n;
  }

  static double Length(double[] v) => Math.Sqrt(v[0] * v[0] + v[1] * v[1] + v[2] * v[2]);
  static double Area(List<double[]> p) => Length(Newell(p)) / 2;
  static double Dot(double[] a, double[] b) => a[0] * b[0] + a[1] * b[1] + a[2] * b[2];

  static List<MteFace> Faces(MteObject space) {
    var surfaces = space.Items.Cast<MteObject>().ToList();
    var all = surfaces.Where(s => s.Fields["hollow"] is not true).SelectMany(s => Loop(s.Fields["points"])).ToList();
    var centroid = Enumerable.Range(0, 3).Select(k => all.Average(p => p[k])).ToArray();
    return surfaces.Select(s => {
      var loop = Loop(s.Fields["points"]);
      var n = Newell(loop);
      var normal = n.Select(x => x / Length(n)).ToArray();
      var center = Enumerable.Range(0, 3).Select(k => loop.Average(p => p[k])).ToArray();
      // Normals point away from the space.
      if (Dot(normal, center.Zip(centroid, (c, m) => c - m).ToArray()) < 0) normal = normal.Select(x => -x).ToArray();
      var holes = ((MteObject)s.Fields["holes"]!).Items.Sum(h => Area(Loop(h)));
      var openings = ((MteObject)s.Fields["openings"]!).Items.Select(o => (Area(Loop(o)), normal)).ToList();
      return new MteFace(normal, center, Length(n) / 2 - holes,
        Enumerable.Range(0, 3).Select(k => loop.Min(p => p[k])).ToArray(),
        Enumerable.Range(0, 3).Select(k => loop.Max(p => p[k])).ToArray(), openings, s.Fields["hollow"] is true);
    }).ToList();
  }

  /// <summary>Floor area (the downward faces) and volume (floor area times height) of a space.</summary>
  static (double FloorArea, double Volume) Measure(MteObject space) => Measure(Faces(space));

  static (double FloorArea, double Volume) Measure(List<MteFace> faces) {
    var floor = faces.Where(f => !f.Hollow && f.Normal[2] < -0.9).Sum(f => f.Area);
    return faces.Count == 0 ? (0, 0) : (floor, floor * (faces.Max(f => f.Max[2]) - faces.Min(f => f.Min[2])));
  }

  /// <summary>A face is inside the building when another space has a face across it (facing it, within a wall's
  /// thickness, overlapping it).</summary>
  static bool Across(MteFace f, MteFace g) {
    if (Dot(f.Normal, g.Normal) > -0.9 || Math.Abs(Dot(f.Normal, g.Center.Zip(f.Center, (x, y) => x - y).ToArray())) > 1.0)
      return false;
    int axis = Enumerable.Range(0, 3).MaxBy(k => Math.Abs(f.Normal[k]));
    return Enumerable.Range(0, 3).Where(k => k != axis).All(k => Math.Min(f.Max[k], g.Max[k]) - Math.Max(f.Min[k], g.Min[k]) > 0.05);
  }

  static string? ConfigValue(MteObject model, MteObject space, Config key) {
    foreach (var config in new[] { space.Fields.GetValueOrDefault("config"), model.Fields.GetValueOrDefault("config") })
      if (config is MteObject c && c.Entries.TryGetValue((int)key, out var v)) return (string?)v;
    return null;
  }

  static readonly System.Runtime.CompilerServices.ConditionalWeakTable<MteObject, List<MteSpace>> derived = new();

  /// <summary>The spaces of a built model with what the engine derives from them.</summary>
  internal static List<MteSpace> Spaces(MteObject model) => derived.GetValue(model, Derive);

  static List<MteSpace> Derive(MteObject model) {
    var spaces = model.Items.Cast<MteObject>().SelectMany(b => b.Items.Cast<MteObject>()).ToList();
    var faces = spaces.Select(Faces).ToList();
    for (int i = 0; i < spaces.Count; i++)
      foreach (var f in faces[i])
        f.Exterior = !faces.Where((_, j) => j != i).SelectMany(x => x).Any(g => Across(f, g));
    return spaces.Select((s, i) => {
      var (floorArea, volume) = Measure(faces[i]);
      var glazing = ConfigValue(model, s, Config.ExternalGlazingConstruction)!.Split('@');
      return new MteSpace(s, (int)D(s.Fields["id"]), (string)s.Fields["guid"]!,
        Template(ConfigValue(model, s, Config.ThermalTemplate)!.Split('@')[0])!, Fabric(D(glazing[1])),
        D(glazing[2]), floorArea, volume, faces[i], ConfigValue(model, s, Config.MainSystem)!);
    }).ToList();
  }

  static (MteObject Model, MteSpace Space) Find(MteObject store, object? key) {
    var id = Convert.ToInt32(key);
    foreach (var model in ((MteObject)store.Fields["models"]!).Items.Cast<MteObject>()) {
      var space = Spaces(model).FirstOrDefault(s => s.Id == id);
      if (space != null) return (model, space);
    }
    throw new ArgumentException($"No space {id} in the project");
  }

  // What the store reads back from a model.

  internal static object Location(object?[] a) {
    var location = (MteObject?)Model(O(a[0]), Convert.ToInt32(a[1]))?.Fields["location"];
    var result = new MteObject("mte_project_Location");
    result.Fields["model_id"] = a[1];
    result.Fields["weather"] = MteEngine.Also(new MteObject("weather"), w => w.Fields["weather_file"] = location?.Fields["weather_file"]);
    return result;
  }

  internal static object Summary(object?[] a) {
    var summaries = new MteObject("std_SpaceSummaryVector");
    var model = Model(O(a[0]), Convert.ToInt32(a[1]));
    foreach (var s in model == null ? new List<MteSpace>() : Spaces(model)) {
      var summary = new MteObject("mte_SpaceSummary");
      summary.Fields["mte_id"] = s.Id;
      summary.Fields["name"] = s.Space.Fields["name"];
      summary.Fields["import_id"] = s.Guid;
      summary.Fields["floor_area"] = s.FloorArea;
      summary.Fields["volume"] = s.Volume;
      var constructions = new MteObject("std_StringSetMap");
      void Add(string kind, Config key) =>
        constructions.Entries[kind] = MteEngine.Also(new MteObject("std_StringSet"), set => set.Entries[ConfigValue(model!, s.Space, key)!] = null);
      Add("wall", Config.WallConstruction);
      if (s.HasRoof) Add("roof", Config.RoofConstruction);
      if (s.Windows.Any()) Add("externalglazing", Config.ExternalGlazingConstruction);
      summary.Fields["cdb_constructions"] = constructions;
      summaries.Items.Add(summary);
    }
    return summaries;
  }

  internal static object Construction(object?[] a) {
    var id = ((string)a[1]!).Split('@');
    var fabric = Fabric(D(id[1]));
    var construction = new MteObject("mte_cdb_Construction");
    construction.Fields["id"] = a[1];
    construction.Fields["uvalue"] = id[0] switch { "wall" => fabric.Wall, "roof" => fabric.Roof, "floor" => fabric.Floor, _ => fabric.Glazing };
    return construction;
  }

  internal static object Systems(object?[] a) {
    var (model, space) = Find(O(a[0]), a[1]);
    var systems = new MteObject("mte_project_ApacheSystems");
    systems.Fields["system_id"] = space.System;
    systems.Fields["aux_system_id"] = ConfigValue(model, space.Space, Config.AuxSystem);
    systems.Fields["dhw_system_id"] = ConfigValue(model, space.Space, Config.DhwSystem);
    return systems;
  }

  internal static object ThermalData(object?[] a) {
    var s = Find(O(a[0]), a[1]).Space;
    var t = s.Template;
    var data = new MteObject("mte_thermal_SpaceThermalData");
    MteObject Condition(double setpoint, double radiantFraction) {
      var c = new MteObject("mte_thermal_ConditionSettings");
      c.Fields["setpoint_type"] = (int)(t.AlwaysOn ? SetpointType.Constant : SetpointType.Profile);
      c.Fields["setpoint"] = c.Fields["setpoint_value1"] = setpoint;
      c.Fields["radiant_fraction"] = radiantFraction;
      c.Fields["profile_id"] = t.Occupancy;
      return c;
    }
    data.Fields["heating"] = Condition(t.Heating, 0.2);
    data.Fields["cooling"] = Condition(t.Cooling, 0);
    data.Fields["gains"] = Strings(new[] { ("people", s.People), ("lighting", t.Lighting), ("equipment", t.Equipment) }
      .Where(g => g.Item2 > 0).Select(g => g.Item1));
    data.Fields["air_exchanges"] = Strings(new[] { "infiltration" });
    data.Fields["dhw"] = s.People * t.HotWater;
    data.Fields["dhw_profile_id"] = t.Occupancy;
    data.Fields["dhw_consumption_unit"] = (int)DhwConsumptionUnit.LitresPerHour;
    data.Fields["dhw_consumption_pattern"] = (int)DhwConsumptionPattern.IndependentProfile;
    data.Fields["system_id"] = s.System;
    return data;
  }

  internal static object InternalGain(object?[] a) {
    var t = Find(O(a[0]), a[2]).Space.Template;
    var gain = new MteObject("mte_thermal_InternalGain");
    gain.Fields["id"] = a[1];
    gain.Fields["variation_profile_id"] = t.Occupancy;
    (InternalGainType type, double sensible, double latent, int units) = (string)a[1]! switch {
      "people" => (InternalGainType.People, MteSimulation.PersonSensible, MteSimulation.PersonLatent, (int)OccupantDensityInputMode.M2PerPerson),
      "lighting" => (InternalGainType.GeneralLighting, t.Lighting, 0, (int)LightingInputMode.LightingWattsPerSqMeter),
      _ => (InternalGainType.Misc, t.Equipment, 0, (int)PowerGainInputMode.PowerWattsPerSqMeter),
    };
    gain.Fields["type"] = (int)type;
    gain.Fields["sensible"] = sensible;
    gain.Fields["latent"] = latent;
    gain.Fields["units_index"] = units;
    gain.Fields["floor_area_per_person"] = t.AreaPerPerson;
    return gain;
  }

  internal static object AirExchange(object?[] a) {
    var s = Find(O(a[0]), a[2]).Space;
    var exchange = new MteObject("mte_thermal_AirExchange");
    exchange.Fields["id"] = a[1];
    exchange.Fields["type"] = (int)AirExchangeType.Infiltration;
    exchange.Fields["air_change_units"] = (int)AirExchangeAirChangeUnits.AirChanges;
    exchange.Fields["max_air_change_rate"] = s.Fabric.Ach;
    exchange.Fields["variation_profile_id"] = "occ:0-24x7";
    return exchange;
  }

  /// <summary>Profiles: "occ:FROM-TOxDAYS" is on from FROM to TO hours on the first DAYS days of the week.</summary>
  internal static object GroupProfile(object?[] a) {
    var id = (string)a[1]!;
    var profile = new MteObject("mte_profiles_Profile");
    profile.Fields["id"] = id;
    profile.Fields["reference"] = id;
    profile.Fields["type"] = (int)ProfileType.Unknown;
    var parts = id.StartsWith("occ:") ? id[4..].Split('-', 'x').Select(int.Parse).ToArray() : null;
    if (parts != null) {
      var (from, to, days) = (parts[0], parts[1], parts[2]);
      profile.Fields["reference"] = days == 7 && from == 0 && to == 24 ? "Continuous" : $"Occupied {from:00}:00-{to:00}:00, {days} days a week";
      profile.Fields["type"] = (int)ProfileType.Modulating;
      var week = new MteObject("mte_profiles_ProfileWeekly");
      week.Fields["daily_profiles"] = Strings(Enumerable.Range(0, 8).Select(d => d < days ? $"day:{from}-{to}" : "day:off"));
      profile.Fields["weekly_data"] = MteEngine.Also(new MteObject("std_OptProfileWeekly"), o => o.Fields["value"] = week);
    }
    return profile;
  }

  internal static object DailyProfile(object?[] a) {
    var id = (string)a[1]!;
    var hours = id.StartsWith("day:") && id != "day:off" ? id[4..].Split('-').Select(int.Parse).ToArray() : new[] { 0, 0 };
    var (from, to) = (hours[0], hours[1]);
    var points = new List<(double Time, double Value)> { (0, from == 0 && to > 0 ? 1 : 0) };
    if (from > 0 && to > from) points.Add((from, 1));
    if (to > 0 && to < 24) points.Add((to, 0));
    points.Add((24, to >= 24 ? 1 : 0));
    var values = new MteObject("std_DailyProfileEntryVector");
    foreach (var (time, value) in points) {
      var entry = new MteObject("mte_profiles_ProfileDayValue");
      entry.Fields["time_of_day"] = time;
      entry.Fields["value"] = value;
      values.Items.Add(entry);
    }
    return MteEngine.Also(new MteObject("mte_profiles_ProfileDaily"), p => {
      p.Fields["id"] = id;
      p.Fields["daily_values"] = values;
    });
  }
}

}
