/*
 * Holds five energy totals split by end use (lighting, heating, cooling, hot water and equipment)
 * as one immutable value with member-wise equality, hashing, text and deconstruction.
 * AnalyzedWorld carries one of these, and its own Equals and GetHashCode call into this type's
 * versions. No total is derived from the others and nothing here sums them, so any grand total has
 * to be formed by adding the five members.
 */
using System;
using System.Collections.Generic;
using System.Text;
namespace Eltador.BuildingPerformance
{
    public readonly struct EnergyEndUse : IEquatable<EnergyEndUse>
    {
        public double TotalLighting { get; init; }
        public double TotalHeating { get; init; }
        public double TotalCooling { get; init; }
        public double TotalHotWater { get; init; }
        public double TotalEquipment { get; init; }
        /// <summary>
        /// Each argument maps to one total; no sign or range check is made, so negative or NaN
        /// totals are stored as given.
        /// </summary>
        public EnergyEndUse(double TotalLighting, double TotalHeating, double TotalCooling, double TotalHotWater, double TotalEquipment)
        {
            this.TotalLighting = TotalLighting;
            this.TotalHeating = TotalHeating;
            this.TotalCooling = TotalCooling;
            this.TotalHotWater = TotalHotWater;
            this.TotalEquipment = TotalEquipment;
        }
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("EnergyEndUse");
            builder.Append(" { ");
            // PrintMembers always returns true, giving e.g. "EnergyEndUse { TotalLighting = 1.5,
            // TotalHeating = 2, ... }" in a culture that uses '.' as the decimal separator, with a
            // space before the brace.
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }
        private bool PrintMembers(StringBuilder builder)
        {
            builder.Append("TotalLighting = ");
            builder.Append(TotalLighting.ToString());
            builder.Append(", TotalHeating = ");
            builder.Append(TotalHeating.ToString());
            builder.Append(", TotalCooling = ");
            builder.Append(TotalCooling.ToString());
            builder.Append(", TotalHotWater = ");
            builder.Append(TotalHotWater.ToString());
            builder.Append(", TotalEquipment = ");
            builder.Append(TotalEquipment.ToString());
            return true;
        }
        public static bool operator !=(EnergyEndUse left, EnergyEndUse right)
        {
            return !(left == right);
        }
        public static bool operator ==(EnergyEndUse left, EnergyEndUse right)
        {
            return left.Equals(right);
        }
        public override int GetHashCode()
        {
            // Each total's hash feeds the next step as h = h * -1521134295 + next. The same five
            // numbers in a different arrangement, such as heating and cooling swapped, therefore
            // usually hash differently, matching Equals, which compares totals by position.
            return (((((EqualityComparer<double>.Default.GetHashCode(this.TotalLighting) * -1521134295) + EqualityComparer<double>.Default.GetHashCode(this.TotalHeating)) * -1521134295) + EqualityComparer<double>.Default.GetHashCode(this.TotalCooling)) * -1521134295 + EqualityComparer<double>.Default.GetHashCode(this.TotalHotWater)) * -1521134295 + EqualityComparer<double>.Default.GetHashCode(this.TotalEquipment);
        }
        public override bool Equals(object? obj)
        {
            return obj is EnergyEndUse && Equals((EnergyEndUse)obj);
        }
        public bool Equals(EnergyEndUse other)
        {
            // Each total is compared with double.Equals, which needs exactly equal values, except
            // that NaN equals NaN and 0.0 equals -0.0.
            return EqualityComparer<double>.Default.Equals(TotalLighting, other.TotalLighting) && EqualityComparer<double>.Default.Equals(TotalHeating, other.TotalHeating) && EqualityComparer<double>.Default.Equals(TotalCooling, other.TotalCooling) && EqualityComparer<double>.Default.Equals(TotalHotWater, other.TotalHotWater) && EqualityComparer<double>.Default.Equals(TotalEquipment, other.TotalEquipment);
        }
        /// <summary>
        /// Out parameters come in constructor order, so var (light, heat, cool, water, equip) =
        /// endUse unpacks the value positionally.
        /// </summary>
        public void Deconstruct(out double TotalLighting, out double TotalHeating, out double TotalCooling, out double TotalHotWater, out double TotalEquipment)
        {
            TotalLighting = this.TotalLighting;
            TotalHeating = this.TotalHeating;
            TotalCooling = this.TotalCooling;
            TotalHotWater = this.TotalHotWater;
            TotalEquipment = this.TotalEquipment;
        }
    }
}
