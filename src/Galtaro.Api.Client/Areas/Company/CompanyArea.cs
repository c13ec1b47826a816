/*
 * Company maintenance calls over the shared client: list companies, fetch one by id, save one,
 * upload its logo, and trigger logo optimization on two routes, each with its own result type.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Companies;

namespace Galtaro.Api.Client.Areas.Company;

public class CompanyArea : GaltaroTenantAreaBase
{
    public CompanyArea(IAuthenticatedWebClient client)
        : base(client, "companies")
    {
    }

    public async Task<List<CompanyMaintenanceListDto>> ListForMaintenanceAsync()
        => await GetAsync<List<CompanyMaintenanceListDto>>("maintenance");

    /// <summary>
    /// The id comes before the segment, so id 42 gives "42/maintenance". The list route has no id.
    /// </summary>
    public async Task<CompanyMaintenanceDto?> GetForMaintenanceAsync(int companyId)
        => await GetAsync<CompanyMaintenanceDto?>($"{companyId}/maintenance");

    /// <summary>
    /// Sends the whole maintenance DTO as the body and returns the DTO the server replies with,
    /// which may be null.
    /// </summary>
    public async Task<CompanyMaintenanceDto?> UpsertAsync(CompanyMaintenanceDto dto)
        => await PostAsync<CompanyMaintenanceDto?>("maintenance", dto);

    /// <summary>
    /// The logo goes as a multipart file under the form field "file", with the caller's file name
    /// and content type. The argument order differs from the signature, so keep content and
    /// contentType matched when editing.
    /// </summary>
    public async Task<CompanyMaintenanceDto?> UploadLogoAsync(int companyId, byte[] content, string fileName, string contentType)
        => await PostFileAsync<CompanyMaintenanceDto?>($"{companyId}/logo", "file", fileName, content, contentType);

    public async Task<LogoOptimizationResultDto?> OptimizeLogosAsync()
        => await PostAsync<LogoOptimizationResultDto?>("logos/optimize", null);

    public async Task<LogoOptimizationFleetResultDto?> OptimizeAllLogosAsync()
        => await PostAsync<LogoOptimizationFleetResultDto?>("logos/optimize-all", null);
}
