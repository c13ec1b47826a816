/*
 * Holds four optional strings naming a contact, company, entity and entity type.
 */
using System.Text.Json.Serialization;
using Galtaro.Data.Helpers;

namespace Galtaro.Data.Dto.MessageTemplates;

public record EntitySearchFields (string? ContactName, string? CompanyName, string? EntityName, string? EntityType);
