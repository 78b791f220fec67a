/*
 * Declares a single asynchronous call mapping a MergeMarketDataRequest to its
 * MergeMarketDataResponse.
 */
using System.Threading.Tasks;

namespace Content.V1Beta2
{
	public interface IAggregationsService
	{
		Task<MergeMarketDataResponse> MergeMarketDataAsync(MergeMarketDataRequest request);

	}
}
