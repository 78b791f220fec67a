/*
 * Declares asynchronous find, create and delete calls for programs, each pairing one request type
 * with one response type.
 */
using System.Threading.Tasks;

namespace Content.V1Beta2
{
	public interface IProgramsService
	{
		Task<FindProgramResponse> FindProgramAsync(FindProgramRequest request);

		Task<CreateProgramResponse> CreateProgramAsync(CreateProgramRequest request);

		Task<DeleteProgramResponse> DeleteProgramAsync(DeleteProgramRequest request);

	}
}
