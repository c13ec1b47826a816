namespace Galtaro.Common.Documents;

/// <summary>
/// Sent to Service Bus when a document row changes (insert/update). The Documents-Changed
/// Azure Function reads the row, materializes thumbnails/previews if needed, and updates
/// <c>has_thumbnail</c>/<c>has_preview</c>.
/// </summary>
public record DocumentChangedMessage(string TenantKey, int EntityId);
