/*
 * Declares one asynchronous call turning a GeneratePackageRequest into a GeneratePackageResponse.
 */
using System.Threading.Tasks;

namespace Content.V1Beta2
{
	public interface IPackageGenerationContextsService
	{
		Task<GeneratePackageResponse> GeneratePackageAsync(GeneratePackageRequest request);

	}
}
