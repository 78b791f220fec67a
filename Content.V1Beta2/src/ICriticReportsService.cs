/*
 * Declares asynchronous create, update and get calls for critic reports, each returning a task of
 * its matching response type.
 */
using System.Threading.Tasks;

namespace Content.V1Beta2
{
	public interface ICriticReportsService
	{
		Task<CreateCriticReportResponse> CreateCriticReportAsync(CreateCriticReportRequest request);

		Task<UpdateCriticReportResponse> UpdateCriticReportAsync(UpdateCriticReportRequest request);

		Task<GetCriticReportResponse> GetCriticReportAsync(GetCriticReportRequest request);

	}
}
