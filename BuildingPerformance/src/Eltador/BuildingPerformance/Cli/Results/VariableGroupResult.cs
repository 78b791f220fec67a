/*
 * Presents a group of result columns as one list whose element at each index is the sum of every
 * column at that index, with statistics over those sums. AggregatedList computes each sum on
 * demand and a struct enumerator walks the indices, so no summed array is stored. Slicing with a
 * range slices each column and builds a new group.
 */
using System.Collections;
using Eltador.Integration.Extensions;

namespace Eltador.BuildingPerformance.Cli.Results;

// We would normally create a VariableGroupResult inside ResultsExtractor.Extract, but MTE returns a different object
// (str_var_vector) for this method, so this type was created to allow calling .Min, .Valley, etc. on groups.
public readonly struct VariableGroupResult : IReadOnlyList<double>
{
	private readonly VariableResult[] _columns;
	private readonly AggregatedList _values;

	public VariableGroupResult(VariableResult[] columns)
	{
		_columns = columns;
		_values = new AggregatedList(columns);
	}

	public int Count => _values.Count;
	public IReadOnlyList<VariableResult> Columns => _columns;
	public double this[int index] => _values[index];
	/// <summary>
	/// Index ^1 maps to Count - 1, the last summed value.
	/// </summary>
	public double this[Index index] => _values[index.GetOffset(_values.Count)];

	public VariableGroupResult this[Range range]
		=> new VariableGroupResult(Array.ConvertAll(_columns, c => c[range]));

	public double Min => _values.Min();
	public (int Index, double Min) Valley => _values.MinIndex();
	public double Max => _values.Max();
	public (int Index, double Max) Peak => _values.MaxIndex();
	public double Avg => _values.Average();
	public double Sum => _columns.Sum(c => c.Sum);

	public IEnumerator<double> GetEnumerator() => _values.GetEnumerator();
	IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

	private readonly struct AggregatedList : IReadOnlyList<double>
	{
		private readonly VariableResult[] _columns;

		public AggregatedList(VariableResult[] columns)
		{
			_columns = columns;
			// Count comes from the first column, so an empty column array throws here, and every
			// column is taken to be that long.
			Count = _columns[0].Count;
		}

		public int Count { get; }
		/// <summary>
		/// With two columns holding 1 and 2 at index 3, this[3] returns 3.
		/// </summary>
		public double this[int index] => _columns.Sum(v => v[index]);
		public AggregatedListEnumerator GetEnumerator() => new(this);
		IEnumerator<double> IEnumerable<double>.GetEnumerator() => GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	private struct AggregatedListEnumerator : IEnumerator<double>
	{
		private int _index;
		private AggregatedList _values;

		public AggregatedListEnumerator(AggregatedList values)
		{
			_values = values;
			_index = -1;
		}

		public double Current => _values[_index];
		object? IEnumerator.Current => Current;

		/// <summary>
		/// At the end _index stays put, so Current still returns the last element.
		/// </summary>
		public bool MoveNext()
		{
			int next = _index + 1;
			if (next >= _values.Count)
				return false;

			_index = next;
			return true;
		}

		public void Reset() => _index = -1;
		void IDisposable.Dispose() { }
	}
}
