/*
 * Declares asynchronous create, update and get calls that take critic report summary request
 * messages, each returning a task wrapping the matching summary response message.
 */
using System.Threading.Tasks;

namespace Content.V1Beta2
{
	public interface ICriticReportsSummariesService
	{
		Task<CreateCriticReportSummaryResponse> CreateCriticReportSummaryAsync(CreateCriticReportSummaryRequest request);

		Task<UpdateCriticReportSummaryResponse> UpdateCriticReportSummaryAsync(UpdateCriticReportSummaryRequest request);

		Task<GetCriticReportSummaryResponse> GetCriticReportSummaryAsync(GetCriticReportSummaryRequest request);

	}
}
