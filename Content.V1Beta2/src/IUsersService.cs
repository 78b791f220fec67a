/*
 * Declares asynchronous calls to change a profile and to add a user to or remove a user from a
 * profile, each returning its response.
 */
using System.Threading.Tasks;

namespace Content.V1Beta2
{
	public interface IUsersService
	{
		Task<ChangeProfileResponse> ChangeProfileAsync(ChangeProfileRequest request);

		Task<AddUserToProfileResponse> AddUserToProfileAsync(AddUserToProfileRequest request);

		Task<RemoveUserFromProfileResponse> RemoveUserFromProfileAsync(RemoveUserFromProfileRequest request);

	}
}
