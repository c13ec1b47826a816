/*
 * A layout definition by key, with its source and whether a tenant default exists.
 */
namespace Galtaro.Data.Dto.Layouts;

public record LayoutDocumentDto(string Key, string Definition, LayoutSourceEnum Source, bool HasTenantDefault);
