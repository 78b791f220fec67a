/*
 * Bundles whole-run energy results as one immutable value: an intensity with its benchmarks, total
 * energy, three peak figures, carbon emission, a breakdown by end use, and the hottest and coldest
 * dates. Equality, hashing and ToString walk the nine members in declaration order and hand the
 * ValueWithBenchmarks and EnergyEndUse members to those types' own methods. Doubles are compared
 * with double.Equals, so a NaN in one member matches a NaN in the same member of another value,
 * unlike == on raw doubles. Deconstruct returns the members in constructor order.
 */
using System;
using System.Collections.Generic;
using System.Text;
namespace Eltador.BuildingPerformance
{
    public readonly struct AnalyzedWorld : IEquatable<AnalyzedWorld>
    {
        public ValueWithBenchmarks EnergyUseIntensity { get; init; }
        public double TotalEnergy { get; init; }
        public double PeakLoads { get; init; }
        public double HeatingPeak { get; init; }
        public double CoolingPeak { get; init; }
        public double CarbonEmission { get; init; }
        public EnergyEndUse EnergyEndUse { get; init; }
        public DateOnly HottestDay { get; init; }
        public DateOnly ColdestDay { get; init; }
        /// <summary>
        /// Every argument is stored unchanged, and nothing ties HeatingPeak and CoolingPeak to
        /// PeakLoads, or the end-use totals to TotalEnergy, so values that disagree are kept as
        /// given.
        /// </summary>
        public AnalyzedWorld(ValueWithBenchmarks EnergyUseIntensity, double TotalEnergy, double PeakLoads, double HeatingPeak, double CoolingPeak, double CarbonEmission, EnergyEndUse EnergyEndUse, DateOnly HottestDay, DateOnly ColdestDay)
        {
            this.EnergyUseIntensity = EnergyUseIntensity;
            this.TotalEnergy = TotalEnergy;
            this.PeakLoads = PeakLoads;
            this.HeatingPeak = HeatingPeak;
            this.CoolingPeak = CoolingPeak;
            this.CarbonEmission = CarbonEmission;
            this.EnergyEndUse = EnergyEndUse;
            this.HottestDay = HottestDay;
            this.ColdestDay = ColdestDay;
        }
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("AnalyzedWorld");
            builder.Append(" { ");
            // PrintMembers always returns true, so a space always comes before the closing brace.
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }
        private bool PrintMembers(StringBuilder builder)
        {
            builder.Append("EnergyUseIntensity = ");
            builder.Append(EnergyUseIntensity.ToString());
            builder.Append(", TotalEnergy = ");
            // The double and DateOnly members format with the current culture, so the same value
            // can print differently between machines, for example with a comma as the decimal
            // separator.
            builder.Append(TotalEnergy.ToString());
            builder.Append(", PeakLoads = ");
            builder.Append(PeakLoads.ToString());
            builder.Append(", HeatingPeak = ");
            builder.Append(HeatingPeak.ToString());
            builder.Append(", CoolingPeak = ");
            builder.Append(CoolingPeak.ToString());
            builder.Append(", CarbonEmission = ");
            builder.Append(CarbonEmission.ToString());
            builder.Append(", EnergyEndUse = ");
            builder.Append(EnergyEndUse.ToString());
            builder.Append(", HottestDay = ");
            builder.Append(HottestDay.ToString());
            builder.Append(", ColdestDay = ");
            builder.Append(ColdestDay.ToString());
            return true;
        }
        public static bool operator !=(AnalyzedWorld left, AnalyzedWorld right)
        {
            return !(left == right);
        }
        public static bool operator ==(AnalyzedWorld left, AnalyzedWorld right)
        {
            return left.Equals(right);
        }
        public override int GetHashCode()
        {
            // Folds the nine member hashes from left to right as hash = hash * -1521134295 + next.
            // Because each step weights the earlier members again, the same numbers placed in
            // different members usually give different hashes.
            return (((((((((EqualityComparer<ValueWithBenchmarks>.Default.GetHashCode(this.EnergyUseIntensity) * -1521134295) + EqualityComparer<double>.Default.GetHashCode(this.TotalEnergy)) * -1521134295) + EqualityComparer<double>.Default.GetHashCode(this.PeakLoads)) * -1521134295 + EqualityComparer<double>.Default.GetHashCode(this.HeatingPeak)) * -1521134295 + EqualityComparer<double>.Default.GetHashCode(this.CoolingPeak)) * -1521134295 + EqualityComparer<double>.Default.GetHashCode(this.CarbonEmission)) * -1521134295 + EqualityComparer<EnergyEndUse>.Default.GetHashCode(this.EnergyEndUse)) * -1521134295 + EqualityComparer<DateOnly>.Default.GetHashCode(this.HottestDay)) * -1521134295 + EqualityComparer<DateOnly>.Default.GetHashCode(this.ColdestDay);
        }
        public override bool Equals(object? obj)
        {
            return obj is AnalyzedWorld && Equals((AnalyzedWorld)obj);
        }
        public bool Equals(AnalyzedWorld other)
        {
            // Stops at the first member that differs, in declaration order.
            // EqualityComparer<double>.Default uses double.Equals, so NaN equals NaN here and 0.0
            // equals -0.0, and the == operator on AnalyzedWorld inherits both behaviours.
            return EqualityComparer<ValueWithBenchmarks>.Default.Equals(EnergyUseIntensity, other.EnergyUseIntensity) && EqualityComparer<double>.Default.Equals(TotalEnergy, other.TotalEnergy) && EqualityComparer<double>.Default.Equals(PeakLoads, other.PeakLoads) && EqualityComparer<double>.Default.Equals(HeatingPeak, other.HeatingPeak) && EqualityComparer<double>.Default.Equals(CoolingPeak, other.CoolingPeak) && EqualityComparer<double>.Default.Equals(CarbonEmission, other.CarbonEmission) && EqualityComparer<EnergyEndUse>.Default.Equals(EnergyEndUse, other.EnergyEndUse) && EqualityComparer<DateOnly>.Default.Equals(HottestDay, other.HottestDay) && EqualityComparer<DateOnly>.Default.Equals(ColdestDay, other.ColdestDay);
        }
        /// <summary>
        /// The out parameters follow constructor order, so var (eui, total, peak, heat, cool,
        /// carbon, endUse, hot, cold) = world unpacks the value positionally.
        /// </summary>
        public void Deconstruct(out ValueWithBenchmarks EnergyUseIntensity, out double TotalEnergy, out double PeakLoads, out double HeatingPeak, out double CoolingPeak, out double CarbonEmission, out EnergyEndUse EnergyEndUse, out DateOnly HottestDay, out DateOnly ColdestDay)
        {
            EnergyUseIntensity = this.EnergyUseIntensity;
            TotalEnergy = this.TotalEnergy;
            PeakLoads = this.PeakLoads;
            HeatingPeak = this.HeatingPeak;
            CoolingPeak = this.CoolingPeak;
            CarbonEmission = this.CarbonEmission;
            EnergyEndUse = this.EnergyEndUse;
            HottestDay = this.HottestDay;
            ColdestDay = this.ColdestDay;
        }
    }
}
