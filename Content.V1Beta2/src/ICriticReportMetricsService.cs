/*
 * Declares three asynchronous calls, create, update and get, each taking a critic report metric
 * request message and returning a task of the matching response.
 */
using System.Threading.Tasks;

namespace Content.V1Beta2
{
	public interface ICriticReportMetricsService
	{
		Task<CreateCriticReportMetricResponse> CreateCriticReportMetricAsync(CreateCriticReportMetricRequest request);

		Task<UpdateCriticReportMetricResponse> UpdateCriticReportMetricAsync(UpdateCriticReportMetricRequest request);

		Task<GetCriticReportMetricResponse> GetCriticReportMetricAsync(GetCriticReportMetricRequest request);

	}
}
