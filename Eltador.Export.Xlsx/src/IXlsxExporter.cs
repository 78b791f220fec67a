using System.IO;

namespace Eltador.Export.Xlsx;

/// <summary>Exports a workbook model to an Excel (.xlsx) file or stream</summary>
public interface IXlsxExporter
{
	/// <summary>Exports the workbook to the file at <paramref name="filePath"/> on the thread pool.</summary>
	Task ExportAsync(XlsxWorkbook workbook, string filePath, CancellationToken cancellationToken = default);

	/// <summary>Exports the workbook to <paramref name="stream"/> on the thread pool.</summary>
	Task ExportAsync(XlsxWorkbook workbook, Stream stream, CancellationToken cancellationToken = default);

	/// <summary>Exports the workbook to the file at <paramref name="filePath"/>.</summary>
	void Export(XlsxWorkbook workbook, string filePath);

	/// <summary>Exports the workbook to <paramref name="stream"/>, which stays open.</summary>
	void Export(XlsxWorkbook workbook, Stream stream);
}
