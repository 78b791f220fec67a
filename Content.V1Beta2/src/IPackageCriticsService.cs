/*
 * Declares five asynchronous calls. Three are create, update and get critic report calls with the
 * same signatures as ICriticReportsService. The other two create and get critic report properties,
 * each with its own request and response types.
 */
using System.Threading.Tasks;

namespace Content.V1Beta2
{
	public interface IPackageCriticsService
	{
		Task<CreateCriticReportResponse> CreateCriticReportAsync(CreateCriticReportRequest request);

		Task<UpdateCriticReportResponse> UpdateCriticReportAsync(UpdateCriticReportRequest request);

		Task<GetCriticReportResponse> GetCriticReportAsync(GetCriticReportRequest request);

		Task<CreateCriticReportPropertyResponse> CreateCriticReportPropertyAsync(CreateCriticReportPropertyRequest request);

		Task<GetCriticReportPropertyResponse> GetCriticReportPropertyAsync(GetCriticReportPropertyRequest request);

	}
}
