/*
 * Result of creating a consumer account: a status and message, the new ids, tenant key, display
 * name and any sign-in tokens.
 */
using Galtaro.Data.Dto.Security;

namespace Galtaro.Data.Dto.ConsumerAccounts;

/// <summary>
/// The outcome of creating a consumer account.
/// </summary>
public class ConsumerAccountCreateResultDto
{
    public ConsumerAccountCreateStatus Status { get; set; }
    public string? Message { get; set; }
    public int ConsumerId { get; set; }
    public int EntityId { get; set; }
    public string? TenantKey { get; set; }
    public string? DisplayName { get; set; }
    public AuthResultDto? Tokens { get; set; }
}
