/*
 * Holds two analysis results, a single room count and an array of per-month room counts, as one
 * immutable value with member-wise equality, hashing, printing and deconstruction. Equals(object),
 * == and != all route through the typed Equals. GetHashCode mixes the same two members, so equal
 * values hash alike. The array is compared with the ImmutableArray comparer, which checks whether
 * both values wrap the same underlying array, not whether their elements match.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Text;
namespace Eltador.BuildingPerformance
{
    public readonly struct AnalyzedBuilding : IEquatable<AnalyzedBuilding>
    {
        public int ComfortableRoomCount { get; init; }
        public ImmutableArray<int> MonthlyComfortableRoomCount { get; init; }
        /// <summary>
        /// Parameter names match the properties, so positional construction and Deconstruct line
        /// up, while the init setters still let a with expression replace a single member.
        /// </summary>
        public AnalyzedBuilding(int ComfortableRoomCount, ImmutableArray<int> MonthlyComfortableRoomCount)
        {
            this.ComfortableRoomCount = ComfortableRoomCount;
            this.MonthlyComfortableRoomCount = MonthlyComfortableRoomCount;
        }
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("AnalyzedBuilding");
            builder.Append(" { ");
            // PrintMembers always returns true, so the text always has a space before the closing
            // brace, e.g. "AnalyzedBuilding { ComfortableRoomCount = 3,
            // MonthlyComfortableRoomCount = ... }".
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }
        private bool PrintMembers(StringBuilder builder)
        {
            builder.Append("ComfortableRoomCount = ");
            builder.Append(ComfortableRoomCount.ToString());
            builder.Append(", MonthlyComfortableRoomCount = ");
            builder.Append(MonthlyComfortableRoomCount.ToString());
            return true;
        }
        public static bool operator !=(AnalyzedBuilding left, AnalyzedBuilding right)
        {
            return !(left == right);
        }
        public static bool operator ==(AnalyzedBuilding left, AnalyzedBuilding right)
        {
            return left.Equals(right);
        }
        public override int GetHashCode()
        {
            // Multiplies the count's hash by -1521134295 and adds the array's hash, which comes
            // from the underlying array reference, so two separate arrays holding the same numbers
            // generally hash apart, in line with Equals treating them as unequal.
            return EqualityComparer<int>.Default.GetHashCode(this.ComfortableRoomCount) * -1521134295 + EqualityComparer<ImmutableArray<int>>.Default.GetHashCode(this.MonthlyComfortableRoomCount);
        }
        public override bool Equals(object? obj)
        {
            // A null or differently typed obj fails the is test and returns false before any
            // unboxing is tried.
            return obj is AnalyzedBuilding && Equals((AnalyzedBuilding)obj);
        }
        public bool Equals(AnalyzedBuilding other)
        {
            return EqualityComparer<int>.Default.Equals(ComfortableRoomCount, other.ComfortableRoomCount) && EqualityComparer<ImmutableArray<int>>.Default.Equals(MonthlyComfortableRoomCount, other.MonthlyComfortableRoomCount);
        }
        public void Deconstruct(out int ComfortableRoomCount, out ImmutableArray<int> MonthlyComfortableRoomCount)
        {
            ComfortableRoomCount = this.ComfortableRoomCount;
            MonthlyComfortableRoomCount = this.MonthlyComfortableRoomCount;
        }
    }
}
