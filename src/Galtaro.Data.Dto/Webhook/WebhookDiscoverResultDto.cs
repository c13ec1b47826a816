/*
 * Carries the outcome of an on-demand discover: whether it was sent, an optional reason, the
 * recipients, the tenant name and the environment id.
 */
namespace Galtaro.Data.Dto.Webhook
{
    /// <summary>
    /// Result of an on-demand "discover".
    /// </summary>
    public sealed record WebhookDiscoverResultDto
    {
        public bool Sent { get; init; }
        public string? Reason { get; init; }
        /// <summary>
        /// Recipients has no initializer, so it is null unless set.
        /// </summary>
        public string[] Recipients { get; init; }
        public string? TenantName { get; init; }
        public int EnvironmentId { get; init; }
    }
}
