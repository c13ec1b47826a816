/*
 * Client for the setting area, covering per-tenant capability payloads and the setting catalog
 * with its per-company values. Paths go to the inherited helpers, and the catalog and values reads
 * pass anonymous objects as parameters.
 */
using System.Threading.Tasks;
using Galtaro.Api.Client.Infrastructure;

using System.Collections.Generic;
using Galtaro.Data.Dto.Settings;
using Galtaro.Data.Dto.Settings.Requests;


namespace Galtaro.Api.Client.Areas.Setting;

public class SettingArea : GaltaroTenantAreaBase
{
    public SettingArea(IAuthenticatedWebClient client) : base(client, "setting") { }

    public async Task<Dictionary<string, string>> GetCapabilityPayloadsAsync(string tenantKey) =>
        await GetAsync<Dictionary<string, string>>($"GetCapabilityPayloads/{tenantKey}");

    public async Task SaveCapabilityAsync(
        object capabilityPayloadDto,
        string tenantKey,
        Galtaro.Data.Dto.Tenants.Enums.CapabilityEnum capabilityType)
    {
        // The bool the POST returns is not read, so a false reply ends the same way as true.
        // capabilityType enters the path through enum ToString, which gives the member name.
        await PostAsync<bool>($"SaveCapabilityPayload/{tenantKey}/{capabilityType}", capabilityPayloadDto);
    }

    public Task<List<SettingTypeDto>> GetSettingTypesAsync() =>
        GetAsync<List<SettingTypeDto>>("types");

    /// <summary>
    /// Both settingTypeId and search are placed in the anonymous object even when they are null.
    /// </summary>
    public Task<List<SettingDefinitionDto>> GetCatalogAsync(int? settingTypeId = null, string? search = null) =>
        GetAsync<List<SettingDefinitionDto>>("catalog",
            new { settingTypeId, search });

    public Task<SettingScopeValuesDto> GetValuesAsync(int settingId, int companyId) =>
        GetAsync<SettingScopeValuesDto>($"{settingId}/values",
            new { companyId });

    public Task SaveValuesAsync(SaveSettingValuesRequestDto request) =>
        PostAsync("values", request);
}
