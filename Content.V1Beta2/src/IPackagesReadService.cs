/*
 * Declares two asynchronous lookups whose request and response messages are the
 * FindRepresentationById and FindNewerPackagesRevisions types.
 */
using System.Threading.Tasks;

namespace Content.V1Beta2
{
	public interface IPackagesReadService
	{
		Task<FindRepresentationByIdResponse> FindRepresentationByIdAsync(FindRepresentationByIdRequest request);

		Task<FindNewerPackagesRevisionsResponse> FindNewerPackagesRevisionsAsync(FindNewerPackagesRevisionsRequest request);

	}
}
