/*
 * Converts between a dot-separated room key of building, floor and room indices and the three
 * integers it holds.
 */
using System;
using System.Globalization;
using static System.MemoryExtensions;

namespace Eltador.BuildingPerformance.Utils;

internal static class RoomIndices
{
	public static (int BuildingIndex, int FloorIndex, int RoomIndex) Parse(
		ReadOnlySpan<char> guid)
	{
		var enumerator = guid.Split('.');

		Contract.Assert(
			test: enumerator.MoveNext(), message: null,
			expression: nameof(enumerator) + "." + nameof(enumerator.MoveNext) + "()");
		var buildingIndex = int.Parse(guid[enumerator.Current], NumberStyles.Integer);

		Contract.Assert(
			test: enumerator.MoveNext(), message: null,
			expression: nameof(enumerator) + "." + nameof(enumerator.MoveNext) + "()");
		var floorIndex = int.Parse(guid[enumerator.Current], NumberStyles.Integer);

		Contract.Assert(
			test: enumerator.MoveNext(), message: null,
			expression: nameof(enumerator) + "." + nameof(enumerator.MoveNext) + "()");
		var roomIndex = int.Parse(guid[enumerator.Current], NumberStyles.Integer);

		return (buildingIndex, floorIndex, roomIndex);
	}

	/// <summary>
	/// Format(2, 0, 5) gives "2.0.5", which Parse turns back into (2, 0, 5).
	/// </summary>
	public static string Format(
		int buildingIndex, int floorIndex,
		int roomIndex) =>
		$"{buildingIndex}.{floorIndex}.{roomIndex}";
}
