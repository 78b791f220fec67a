/*
 * Declares asynchronous create, update and get calls over future history messages, each taking its
 * own request and returning a task of the matching response.
 */
using System.Threading.Tasks;

namespace Content.V1Beta2
{
	public interface ITemandaiService
	{
		Task<CreateFutureHistoryResponse> CreateFutureHistoryAsync(CreateFutureHistoryRequest request);

		Task<UpdateFutureHistoryResponse> UpdateFutureHistoryAsync(UpdateFutureHistoryRequest request);

		Task<GetFutureHistoryResponse> GetFutureHistoryAsync(GetFutureHistoryRequest request);

	}
}
