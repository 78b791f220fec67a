/*
 * Describes one detected floor as an immutable value: an int building index, an int level, an
 * elevation, an area and a FloorId. Two floors are equal only when all five members match, so
 * records with the same FloorId but different areas compare unequal. ToString, GetHashCode, Equals
 * and Deconstruct all visit the members in the same order as the constructor.
 */
using System;
using System.Collections.Generic;
using System.Text;
namespace Eltador.BuildingPerformance
{
    public readonly struct DetectedFloor : IEquatable<DetectedFloor>
    {
        public int BuildingIndex { get; init; }
        public int Level { get; init; }
        public double Elevation { get; init; }
        public double Area { get; init; }
        public FloorId FloorId { get; init; }
        /// <summary>
        /// Values are stored as given; nothing checks the index against any building list, or that
        /// the level, elevation or area fall in any range.
        /// </summary>
        public DetectedFloor(int BuildingIndex, int Level, double Elevation, double Area, FloorId FloorId)
        {
            this.BuildingIndex = BuildingIndex;
            this.Level = Level;
            this.Elevation = Elevation;
            this.Area = Area;
            this.FloorId = FloorId;
        }
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("DetectedFloor");
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }
        private bool PrintMembers(StringBuilder builder)
        {
            builder.Append("BuildingIndex = ");
            builder.Append(BuildingIndex.ToString());
            builder.Append(", Level = ");
            builder.Append(Level.ToString());
            builder.Append(", Elevation = ");
            // Elevation and Area print through double.ToString with the current culture.
            builder.Append(Elevation.ToString());
            builder.Append(", Area = ");
            builder.Append(Area.ToString());
            builder.Append(", FloorId = ");
            builder.Append(FloorId.ToString());
            return true;
        }
        public static bool operator !=(DetectedFloor left, DetectedFloor right)
        {
            return !(left == right);
        }
        public static bool operator ==(DetectedFloor left, DetectedFloor right)
        {
            return left.Equals(right);
        }
        public override int GetHashCode()
        {
            // Mixes the five member hashes by repeatedly multiplying by -1521134295 and adding the
            // next one. Elevation and Area are hashed as exact doubles, so 3.0 and 3.0000000001
            // give different hashes, consistent with Equals.
            return (((((EqualityComparer<int>.Default.GetHashCode(this.BuildingIndex) * -1521134295) + EqualityComparer<int>.Default.GetHashCode(this.Level)) * -1521134295) + EqualityComparer<double>.Default.GetHashCode(this.Elevation)) * -1521134295 + EqualityComparer<double>.Default.GetHashCode(this.Area)) * -1521134295 + EqualityComparer<FloorId>.Default.GetHashCode(this.FloorId);
        }
        public override bool Equals(object? obj)
        {
            return obj is DetectedFloor && Equals((DetectedFloor)obj);
        }
        public bool Equals(DetectedFloor other)
        {
            // Elevation and Area are compared exactly with no tolerance, so floors whose values
            // differ only by rounding are unequal, while double.Equals treats NaN as equal to NaN.
            return EqualityComparer<int>.Default.Equals(BuildingIndex, other.BuildingIndex) && EqualityComparer<int>.Default.Equals(Level, other.Level) && EqualityComparer<double>.Default.Equals(Elevation, other.Elevation) && EqualityComparer<double>.Default.Equals(Area, other.Area) && EqualityComparer<FloorId>.Default.Equals(FloorId, other.FloorId);
        }
        public void Deconstruct(out int BuildingIndex, out int Level, out double Elevation, out double Area, out FloorId FloorId)
        {
            BuildingIndex = this.BuildingIndex;
            Level = this.Level;
            Elevation = this.Elevation;
            Area = this.Area;
            FloorId = this.FloorId;
        }
    }
}
