using GlmSharp;
using System.Collections.Generic;

namespace Eltador.BuildingPerformance.RoomDetection;

/// <summary>
/// A comparer for <see cref="ivec3"/> that is able to compare against a component.
/// </summary>
/// <remarks>
/// Treats the <see cref="ivec3"/> as a "3D" number, where the <c>z</c> component is the most significant digit and the <c>x</c> component is the least significant.
/// This is useful for ordering the vector by an entry.
/// It will first compare the <c>z</c> components, then the <c>y</c> components, and finally the <c>x</c> components.
/// </remarks>
public class VecComparer : IComparer<ivec3>
{
	/// <inheritdoc />
	public int Compare(ivec3 a, ivec3 b)
	{
		// Z is the most significant component, so two vectors on different z planes are never
		// ordered by y or x.
		var compareZ = a.z.CompareTo(b.z);
		if (compareZ == 0)
		{
			var compareY = a.y.CompareTo(b.y);
			if (compareY == 0)
			{
				// X is only consulted when both z and y are equal; equal vectors compare as zero.
				return a.x.CompareTo(b.x);
			}

			return compareY;
		}

		return compareZ;
	}
}
