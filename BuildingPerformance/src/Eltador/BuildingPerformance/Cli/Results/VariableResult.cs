/*
 * Read-only view of one result series over an ArraySegment, paired with its Variable; slicing by
 * range wraps a narrower segment of the same array with the same Variable.
 */
using Eltador.Integration.Extensions;

namespace Eltador.BuildingPerformance.Cli.Results;

public readonly struct VariableResult : IReadOnlyList<double>
{
	#region Properties

	private readonly ArraySegment<double> _values;

	public VariableResult(Variable variable, ArraySegment<double> values)
	{
		_values = values;
		Variable = variable;
	}

	public int Count => _values.Count;

	public Variable Variable { get; }

	public double this[int index] => _values[index];

	public double this[Index index] => _values[index];

	public VariableResult this[Range range] => new(Variable, _values[range]);

	/// <summary>
	/// Min, Max and Avg throw InvalidOperationException on an empty series, while Sum returns zero.
	/// </summary>
	public double Min => _values.Min();

	public (int Index, double Value) Valley => _values.MinIndex();

	public double Max => _values.Max();

	public (int Index, double Value) Peak => _values.MaxIndex();

	public double Avg => _values.Average();

	public double Sum => _values.Sum();

	#endregion

	#region Methods

	public IEnumerator<double> GetEnumerator() => _values.GetEnumerator();

	System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();

	#endregion
}
