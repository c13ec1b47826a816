/*
 * Holds three required strategy strings, for address, contacts and custom fields, each with a
 * default used when the value is not set.
 */
using System.ComponentModel.DataAnnotations;

namespace Galtaro.Data.Dto.Webhook;

public sealed record WebhookMergeStrategyDto
{
    /// <summary>
    /// Required rejects null, empty or whitespace strings, so an explicit empty value fails
    /// validation despite the default.
    /// </summary>
    [Required]
    public string Address { get; init; } = "skipIfExists";

    [Required]
    public string Contacts { get; init; } = "appendNew";

    [Required]
    public string CustomFields { get; init; } = "overwrite";
}
