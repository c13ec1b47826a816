/*
 * Wraps the tenant settings and company calls of the injected API client for the settings screen.
 * Each method forwards its arguments straight to the client and returns its task, so errors and
 * results come back unchanged.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Companies;
using Galtaro.Data.Dto.Settings;
using Galtaro.Data.Dto.Settings.Requests;

namespace Galtaro.Shell.Presentation.Maintenance.Settings;

public partial record SystemSettingsModel
{
    private readonly IGaltaroClient _client;

    public SystemSettingsModel(IGaltaroClient client)
    {
        _client = client;
    }

    public Task<List<SettingTypeDto>> GetSettingTypesAsync() =>
        _client.GaltaroTenant.Setting.GetSettingTypesAsync();

    public Task<List<SettingDefinitionDto>> GetCatalogAsync(int? settingTypeId, string? search) =>
        _client.GaltaroTenant.Setting.GetCatalogAsync(settingTypeId, search);

    /// <summary>
    /// The result can be null and is passed on as is, so callers must check it.
    /// </summary>
    public Task<SettingScopeValuesDto?> GetValuesAsync(int settingId, int companyId) =>
        _client.GaltaroTenant.Setting.GetValuesAsync(settingId, companyId);

    public Task SaveValuesAsync(SaveSettingValuesRequestDto request) =>
        _client.GaltaroTenant.Setting.SaveValuesAsync(request);

    /// <summary>
    /// A null company list from the client becomes an empty list.
    /// </summary>
    public async Task<List<CompanyMaintenanceListDto>> ListCompaniesAsync() =>
        await _client.GaltaroTenant.Company.ListForMaintenanceAsync() ?? new List<CompanyMaintenanceListDto>();
}
