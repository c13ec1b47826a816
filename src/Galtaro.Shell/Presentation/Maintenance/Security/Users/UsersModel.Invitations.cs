// UsersModel's part of the invitation flow NewUserDialog calls: the invite and
// the company list of the users/invitations and users/companies routes.
using Galtaro.Data.Dto.Security;
using Galtaro.Data.Dto.TenantAdmin;

namespace Galtaro.Shell.Presentation.Maintenance.Security.Users;

public partial record UsersModel
{
	public async Task<InviteUserResultDto> InviteUser(InviteUserRequestDto request)
	{
		await IsBusy.SetAsync(true);
		try
		{
			var result = await _client.GaltaroTenant.User.InviteAsync(request)
				?? throw new InvalidOperationException("The server returned no invitation result.");
			// A new invitation may already have created the user; the list is reloaded either way.
			await BumpAndMaterializeAsync(default);
			return result;
		}
		finally
		{
			await IsBusy.SetAsync(false);
		}
	}

	public async Task<IReadOnlyList<TenantCompanyDto>> GetCompanies()
		=> await _client.GaltaroTenant.User.GetCompaniesAsync() ?? new List<TenantCompanyDto>();
}
