// Stands in for the native building-energy engine "MTE" (library mte_csharp) and the thermal
// simulation it runs: the weather files and carbon regions of the mte_data folder, the climate zone
// and benchmark look-ups, a simulation that writes per-space, per-system and whole-model series for
// the requested variables to the results file (a private JSON form at the results.h5 path), and the
// results manager that reads them back. The simulation is a one-node heat balance per space.
#nullable enable
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using ixrarix.mte;
using ixrarix.mte.logging;

namespace ixrarix {

/// <summary>A weather file: location and, per month, mean dry-bulb temperature, daily range, sky clearness.</summary>
internal sealed record MteWeather(double Latitude, double Longitude, double[] Mean, double[] Range, double[] Clearness);

internal sealed record MteSpaceInfo(string Guid, int SpaceId, double FloorArea, double Volume);

/// <summary>The results file.</summary>
internal sealed class MteResults {
  public List<MteSpaceInfo> Spaces { get; set; } = new();
  public Dictionary<string, double[]> Series { get; set; } = new();
  public Dictionary<string, string> Units { get; set; } = new();
}

internal static class MteSimulation {
  internal const double PersonSensible = 75, PersonLatent = 55;
  const double BoilerEfficiency = 0.85, ChillerCop = 3.0, HotWaterRise = 45;
  /// <summary>Heat capacity of a space per floor area (J/K m2), medium-weight.</summary>
  const double CapacityPerArea = 1.0e5;

  static readonly JsonSerializerOptions Json = new() { NumberHandling = JsonNumberHandling.AllowNamedFloatingPointLiterals };

  static MteObject O(object? a) => (MteObject)MteEngine.In(a)!;
  static double D(object? v) => Convert.ToDouble(v, CultureInfo.InvariantCulture);

  // Weather, climate, carbon and benchmarks.

  static string WeatherFolder => (string)MteEngine.Globals.Fields["weatherfile_folder"]!;

  internal static MteWeather Weather(string file) {
    var rows = MteProject.Rows(Path.Combine(WeatherFolder, file)).Select(r => r.Select(x => D(x)).ToArray()).ToArray();
    var months = rows.Skip(1).Take(12).ToArray();
    return new MteWeather(rows[0][0], rows[0][1], months.Select(m => m[0]).ToArray(), months.Select(m => m[1]).ToArray(),
      months.Select(m => m[2]).ToArray());
  }

  /// <summary>Great-circle distance (radians).</summary>
  static double Distance(double lat1, double lon1, double lat2, double lon2) {
    double r = Math.PI / 180;
    return Math.Acos(Math.Clamp(Math.Sin(lat1 * r) * Math.Sin(lat2 * r) + Math.Cos(lat1 * r) * Math.Cos(lat2 * r) * Math.Cos((lon1 - lon2) * r), -1, 1));
  }

  internal static object NearestWeatherFile(object?[] a) => Directory.Exists(WeatherFolder)
    ? Directory.EnumerateFiles(WeatherFolder, "*.csv").Select(Path.GetFileName).OrderBy(f => {
        var w = Weather(f!);
        return Distance(w.Latitude, w.Longitude, D(a[0]), D(a[1]));
      }).FirstOrDefault() ?? "" : "";

  /// <summary>A monthly value at a day of the year, interpolated between the middles of the months.</summary>
  static double Monthly(double[] values, double day) {
    double m = day / 365.0 * 12 - 0.5;
    int i = (int)Math.Floor(m);
    return values[(i + 12) % 12] * (i + 1 - m) + values[(i + 13) % 12] * (m - i);
  }

  static double DryBulb(MteWeather w, double hour) =>
    Monthly(w.Mean, hour / 24) + Monthly(w.Range, hour / 24) / 2 * Math.Cos(2 * Math.PI * (hour % 24 - 15) / 24);

  static (double Hdd18, double Cdd10, double Cdd18) DegreeDays(MteWeather w) {
    var days = Enumerable.Range(0, 365).Select(d => Monthly(w.Mean, d + 0.5)).ToArray();
    return (days.Sum(t => Math.Max(0, 18 - t)), days.Sum(t => Math.Max(0, t - 10)), days.Sum(t => Math.Max(0, t - 18)));
  }

  /// <summary>The climate zone number (ASHRAE 169 thresholds on heating and cooling degree days).</summary>
  internal static object ClimateZone(object?[] a) {
    var (hdd, cdd, _) = DegreeDays(Weather((string)a[0]!));
    int zone = cdd > 6000 ? 0 : cdd > 5000 ? 1 : cdd > 3500 ? 2
      : hdd <= 2000 ? 3 : hdd <= 3000 ? 4 : hdd <= 4000 ? 5 : hdd <= 5000 ? 6 : hdd <= 7000 ? 7 : 8;
    return zone.ToString(CultureInfo.InvariantCulture);
  }

  internal static object SelectCarbonRegion(object?[] a) {
    var region = MteProject.Rows(MteProject.DataFile("carbon.csv")).OrderBy(r => Distance(D(r[1]), D(r[2]), D(a[1]), D(a[2]))).FirstOrDefault();
    if (region != null) O(a[0]).Fields["carbon_region"] = region[0];
    return region != null;
  }

  /// <summary>Deciles of the energy use intensity (kWh/m2 a) of the building type, scaled by the climate's degree days.</summary>
  internal static object Benchmark(object?[] a) {
    var template = MteProject.Template(((mte.spatial.proxies.BuildingType)Convert.ToInt32(a[3])).ToString());
    var (hdd, _, cdd) = DegreeDays(Weather((string)a[2]!));
    var median = (template?.Eui ?? 0) * (0.7 + 0.3 * (hdd + 2 * cdd) / 3000);
    var deciles = new MteObject("std_DoubleVector");
    deciles.Items.AddRange(Enumerable.Range(1, 9).Select(k => (object?)(median * (0.4 + 0.12 * k))));
    return MteEngine.Also(new MteObject("mte_BenchmarkResult"), b => b.Fields["deciles"] = deciles);
  }

  // The simulation.

  /// <summary>Direction towards the sun (x east, y north, z up) at an hour of the year.</summary>
  static double[] Sun(double latitude, double hour) {
    double r = Math.PI / 180, decl = 23.45 * r * Math.Sin(2 * Math.PI * (284 + Math.Floor(hour / 24) + 1) / 365);
    double w = (hour % 24 - 12) * 15 * r, phi = latitude * r;
    return new[] {
      -Math.Cos(decl) * Math.Sin(w),
      Math.Sin(decl) * Math.Cos(phi) - Math.Cos(decl) * Math.Sin(phi) * Math.Cos(w),
      Math.Sin(decl) * Math.Sin(phi) + Math.Cos(decl) * Math.Cos(phi) * Math.Cos(w),
    };
  }

  /// <summary>Predicted mean vote of sedentary occupants, clothed for the outside temperature (neutral 21.5 C in
  /// winter clothing up to 25 C in summer clothing).</summary>
  static double Pmv(double temperature, double outside) => (temperature - Math.Clamp(21.5 + 0.35 * (outside - 10), 21.5, 25)) / 3;

  internal static object RunApache(object?[] a) {
    var store = O(a[0]);
    var requested = O(a[2]).Items.Cast<string>().ToHashSet();
    var reporter = MteEngine.In(a[4]) as MteObject;
    var model = MteProject.Model(store, Convert.ToInt32(a[5]));
    if (model == null) {
      MteEngine.Log(Severity.Error, $"No model {a[5]} in the project");
      return (int)StatusCode.Error;
    }
    var options = (MteObject)store.Fields["sim_options"]!;
    var location = (MteObject)model.Fields["location"]!;
    var weather = Weather((string)location.Fields["weather_file"]!);
    var carbon = MteProject.Rows(MteProject.DataFile("carbon.csv")).First(r => r[0] == (string?)store.Fields.GetValueOrDefault("carbon_region"));
    int minutes = (int)D(options.Fields["reporting_interval_minutes"]);
    var start = new DateTime((int)D(options.Fields["simulation_year"]), 1, 1);
    int steps = (int)((start.AddYears(1) - start).TotalMinutes / minutes);
    double dt = minutes * 60.0, rotation = D(model.Fields.GetValueOrDefault("site_rotation") ?? 0.0) * Math.PI / 180;
    var spaces = MteProject.Spaces(model);
    MteEngine.Log(Severity.Info, $"Simulating model {model.Fields["id"]}: {spaces.Count} space(s), {steps} steps of {minutes} minutes, weather {location.Fields["weather_file"]}");

    var results = new MteResults();
    int percent = -1;
    double[] Series(string key, string unit) {
      results.Units[key] = unit;
      return results.Series.TryGetValue(key, out var s) ? s : results.Series[key] = new double[steps];
    }
    var outside = Series("weather/dryBulbTemperature", "C");
    var electricity = Series("fuel/electricity/energy/total", "W");
    var gas = Series("fuel/naturalGas/energy/total", "W");
    var groundTemperature = weather.Mean.Average();
    for (int i = 0; i < steps; i++) outside[i] = DryBulb(weather, (i + 0.5) * minutes / 60.0);

    for (int n = 0; n < spaces.Count; n++) {
      var s = spaces[n];
      var t = s.Template;
      string SpacePath(string name) => s.Guid + "\n" + "space/*/" + name;
      string SystemPath(string name) => $"apsys/{s.System}/{name}";
      var (solar, gains, heating, cooling) = (Series(SpacePath("solarGain"), "W"), Series(SpacePath("internalGain"), "W"),
        Series(SpacePath("heatingPlantSensibleLoad"), "W"), Series(SpacePath("coolingPlantSensibleLoad"), "W"));
      var (pmvMin, pmvMax) = (Series(SpacePath("pmvMin"), "-"), Series(SpacePath("pmvMax"), "-"));
      var (heatingLoad, coolingLoad) = (Series(SystemPath("load/roomHeatingLoad"), "W"), Series(SystemPath("load/roomCoolingLoad"), "W"));
      var (boiler, chiller) = (Series(SystemPath("energy/boilerNonDhwEnergy"), "W"), Series(SystemPath("energy/chillerEnergy"), "W"));
      var (spaceHeating, spaceCooling) = (Series("prm/spaceHeating", "W"), Series("prm/spaceCooling", "W"));
      var (hotWater, lighting, equipment) = (Series("prm/servicesWaterHeating", "W"), Series("prm/interiorLighting", "W"), Series("prm/receptacleEquipment", "W"));
      var windows = s.Windows.ToList();
      double uaAir = s.UaAir, uaGround = s.UaGround, k = dt / (CapacityPerArea * s.FloorArea), temperature = t.Heating;
      for (int i = 0; i < steps; i++) {
        var time = start.AddMinutes(i * minutes);
        double hour = (i + 0.5) * minutes / 60.0, clearness = Monthly(weather.Clearness, hour / 24);
        bool on = t.IsOn(time), occupied = on && s.People > 0;
        var sun = Sun(weather.Latitude, hour);
        sun = new[] { sun[0] * Math.Cos(rotation) + sun[1] * Math.Sin(rotation), sun[1] * Math.Cos(rotation) - sun[0] * Math.Sin(rotation), sun[2] };
        double direct = sun[2] > 0 ? 1353 * Math.Pow(0.7, Math.Pow(1 / sun[2], 0.678)) : 0;
        solar[i] = windows.Sum(w => w.Area * (1 - s.Frame) * s.Fabric.G
          * (clearness * direct * Math.Max(0, w.Normal[0] * sun[0] + w.Normal[1] * sun[1] + w.Normal[2] * sun[2])
            + (0.1 + 0.3 * (1 - clearness)) * direct * sun[2] / 2));
        lighting[i] += on ? t.Lighting * s.FloorArea : 0;
        equipment[i] += on ? t.Equipment * s.FloorArea : 0;
        gains[i] = (on ? (t.Lighting + t.Equipment) * s.FloorArea : 0) + (occupied ? s.People * PersonSensible : 0);
        hotWater[i] += (occupied ? s.People * t.HotWater * 4186 * HotWaterRise / 3600 : 0) / BoilerEfficiency;
        // One implicit step of C dT/dt = Q - UA (T - To) - UAg (T - Tg), held within the setpoints while on.
        double q = solar[i] + gains[i] + uaAir * outside[i] + uaGround * groundTemperature, ua = uaAir + uaGround;
        double free = (temperature + k * q) / (1 + k * ua), next = free;
        if (on && free < t.Heating) next = t.Heating;
        if (on && free > t.Cooling) next = t.Cooling;
        double load = (next * (1 + k * ua) - temperature - k * q) / k;
        heating[i] = Math.Max(0, load);
        cooling[i] = Math.Max(0, -load);
        pmvMin[i] = occupied ? Pmv(Math.Min(temperature, next), outside[i]) : double.NaN;
        pmvMax[i] = occupied ? Pmv(Math.Max(temperature, next), outside[i]) : double.NaN;
        temperature = next;
        heatingLoad[i] += heating[i];
        coolingLoad[i] += cooling[i];
        boiler[i] += heating[i] / BoilerEfficiency;
        chiller[i] += cooling[i] / ChillerCop;
        spaceHeating[i] += heating[i] / BoilerEfficiency;
        spaceCooling[i] += cooling[i] / ChillerCop;
        electricity[i] += (on ? (t.Lighting + t.Equipment) * s.FloorArea : 0) + cooling[i] / ChillerCop;
        gas[i] += heating[i] / BoilerEfficiency;
        if (Progress(reporter, (n * steps + i + 1) * 100 / (spaces.Count * steps), ref percent)) return (int)StatusCode.Cancelled;
      }
    }
    var totalCarbon = Series("carbon/totalCarbon", "kgCO2e");
    var hotWaterGas = results.Series["prm/servicesWaterHeating"];
    for (int i = 0; i < steps; i++) {
      gas[i] += hotWaterGas[i];
      totalCarbon[i] = (electricity[i] * D(carbon[3]) + gas[i] * D(carbon[4])) * minutes / 60 / 1000;
    }

    // Only the requested variables are written; "*" stands for each space or system.
    foreach (var key in results.Series.Keys.ToList()) {
      var path = key.Contains('\n') ? key[(key.IndexOf('\n') + 1)..] : key;
      var system = path.StartsWith("apsys/") ? "apsys/*/" + string.Join('/', path.Split('/').Skip(2)) : path;
      if (!requested.Contains(system)) results.Series.Remove(key);
    }
    results.Spaces = spaces.Select(s => new MteSpaceInfo(s.Guid, s.Id, s.FloorArea, s.Volume)).ToList();
    var file = Path.Combine((string)options.Fields["output_folder_path"]!, (string)a[6]!, "apache", "results.h5");
    Directory.CreateDirectory(Path.GetDirectoryName(file)!);
    File.WriteAllText(file, JsonSerializer.Serialize(results, Json));
    MteEngine.Log(Severity.Info, $"Results written: {results.Series.Count} series");
    return (int)StatusCode.Success;
  }

  /// <summary>Reports the progress of the thermal simulation to the director; true when it asks to stop.</summary>
  static bool Progress(MteObject? reporter, int percent, ref int last) {
    if (percent == last) return false;
    last = percent;
    int stage = (int)SimulationStage.SimRunningApache;
    return reporter?.Fields.GetValueOrDefault("director0") is ProgressReporterBase.SwigDelegateProgressReporterBase_0 update ? update(stage, percent)
      : reporter?.Fields.GetValueOrDefault("director1") is ProgressReporterBase.SwigDelegateProgressReporterBase_1 update2 && update2(stage, percent, 0);
  }

  // The results manager.

  internal static object? RequestVariable(object?[] a) {
    O(a[0]).Items.Add(a[1]);
    return null;
  }

  internal static object LoadResults(object?[] a) {
    var file = (string)a[2]!;
    if (!File.Exists(file)) return false;
    O(a[0]).Fields["results" + a[1]] = JsonSerializer.Deserialize<MteResults>(File.ReadAllText(file), Json);
    return true;
  }

  static MteResults? Loaded(object?[] a) => O(a[0]).Fields.GetValueOrDefault("results" + a[1]) as MteResults;

  internal static object SpaceInfo(object?[] a) {
    var results = Loaded(a);
    var infos = O(a[2]);
    foreach (var space in results?.Spaces ?? new())
      infos.Items.Add(MteEngine.Also(new MteObject("mte_results_ModelSpaceInfo"), info => {
        info.Fields["guid"] = space.Guid;
        info.Fields["space_id"] = space.SpaceId;
        info.Fields["floor_area"] = space.FloorArea;
        info.Fields["volume"] = space.Volume;
      }));
    return infos.Items.Count > 0;
  }

  /// <summary>Fills a ResultsOutput with the series under a key (a path, or a space guid and a path).</summary>
  internal static object Output(object?[] a, string key) {
    var results = Loaded(a);
    if (results == null || !results.Series.TryGetValue(key, out var values)) return false;
    var output = new MteObject("mte_results_OneResultOutput");
    output.Fields["data_values"] = MteEngine.Also(new MteObject("std_DoubleVector"), v => v.Items.AddRange(values.Select(x => (object?)x)));
    output.Fields["variable"] = MteEngine.Also(new MteObject("mte_results_SimulationVariable"), v => v.Fields["units"] = results.Units[key]);
    O(a[^1]).Fields["result_values"] = MteEngine.Also(new MteObject("std_ResultsOutputArray"), r => r.Items.Add(output));
    return true;
  }
}

}
