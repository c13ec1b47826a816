using System.Collections.Generic;

namespace Galtaro.Data.Dto.Orders.Actions;

/// <summary>
/// Configuration for the quote action queue, stored on the tenant's
/// "actions" capability.
/// </summary>
public class OrderActionsCapabilityPayloadDto
{
    /// <summary>
    /// Starts as an empty list, never null, so a payload with no actions can be read without a null
    /// check.
    /// </summary>
    public List<OrderActionDto> Actions { get; set; } = [];
}

/// <summary>
/// One action offered on presented orders; the type's own data rides in Settings.
/// </summary>
public class OrderActionDto
{
    public string Id { get; set; } = "";
    public string Name { get; set; } = "";
    public OrderActionTypeEnum ActionType { get; set; }
    /// <summary>
    /// This is the only settings shape. Parse reads Delimiter from it without a null check, so an
    /// import action needs it set.
    /// </summary>
    public ImportCsvOrderItemsSettingsDto Settings { get; set; }
}

/// <summary>
/// How an <see cref="OrderActionTypeEnum.ImportCsvOrderItems"/> file turns into
/// lines: delimiter, which columns hold what, how to read the columns that hold
/// dates, an optional SKU transform, and whether those dates overwrite the
/// order's own rather than ride along.
/// </summary>
public class ImportCsvOrderItemsSettingsDto
{
    /// <summary>
    /// Read through ResolveDelimiter. Null or empty means a comma, "\t" typed as two characters or
    /// "tab" means a tab, and otherwise only the first character counts.
    /// </summary>
    public string Delimiter { get; set; } = ",";

    /// <summary>
    /// Whether the first line of the file is column headers. Columns can only be
    /// mapped by <see cref="FieldMapDto.Header"/> name when it is set.
    /// </summary>
    public bool HeaderRowExists { get; set; }

    /// <summary>
    /// The parser also treats a null here as all fields unmapped, which fails on SKU and Quantity.
    /// </summary>
    public ImportCsvFieldsDto Fields { get; set; } = new();

    /// <summary>
    /// Null means no transform: the modifier column resolves to nothing and the SKU passes through.
    /// </summary>
    public SkuTransformDto SkuTransform { get; set; }

    /// <summary>
    /// When set, <see cref="ImportCsvFieldsDto.OrderDate"/> and
    /// <see cref="ImportCsvFieldsDto.InstallDate"/> (wherever they are mapped)
    /// replace <see cref="OrderInformationDto.OrderDate"/> and
    /// <see cref="OrderInformationDto.InstalledDate"/> when the file is
    /// committed.
    /// </summary>
    public bool UpdateOrderDates { get; set; }
}

/// <summary>
/// Which column holds each field an <see cref="OrderItemsDto"/> line is made of.
/// </summary>
public class ImportCsvFieldsDto
{
    public FieldMapDto Sku { get; set; }
    public FieldMapDto Quantity { get; set; }
    public FieldMapDto OrderDate { get; set; }
    public FieldMapDto InstallDate { get; set; }
}

/// <summary>
/// How a CSV column is referenced and read: either a zero-based <see cref="Column"/>
/// or, when the file has headers, its <see cref="Header"/> name — looked up at
/// preview and commit time, so the import survives the column moving. A
/// <c>Header</c> that is set wins over <c>Column</c>, and needs
/// <c>ImportCsvOrderItemsSettingsDto.HeaderRowExists</c>.
/// <see cref="Format"/> is the .NET date-format string a date column is
/// parsed with — ignored on a line's SKU and quantity columns.
/// </summary>
public class FieldMapDto
{
    /// <summary>
    /// Zero-based. A negative value counts as unmapped.
    /// </summary>
    public int? Column { get; set; }
    public string Header { get; set; }
    /// <summary>
    /// Blank means a culture-invariant free parse. Otherwise it is trimmed and must match exactly.
    /// </summary>
    public string Format { get; set; }
}

/// <summary>
/// Rewrites an incoming SKU before the product lookup, keyed on a "modifier"
/// column. <see cref="Rules"/> are matched by the trimmed modifier, whole.
/// </summary>
public class SkuTransformDto
{
    public int? ModifierColumn { get; set; }
    public string ModifierHeader { get; set; }
    /// <summary>
    /// Keys are compared with the trimmed modifier, so a key with leading or trailing spaces never
    /// matches.
    /// </summary>
    public Dictionary<string, SkuRuleDto> Rules { get; set; } = [];
}

public class SkuRuleDto
{
    /// <summary>
    /// A negative value acts as 0, leaving only the prefix; a value at or past the SKU's length
    /// keeps the whole SKU. For example, Prefix "Z-" and KeepLast 5 turn "ABC12345" into "Z-12345".
    /// </summary>
    public int KeepLast { get; set; }

    /// <summary>
    /// Code prefix.
    /// </summary>
    public string Prefix { get; set; } = "";

    /// <summary>
    /// May be null. The first entry whose non-empty StartsWith begins the SKU, ignoring case,
    /// replaces both Prefix and KeepLast.
    /// </summary>
    public List<SkuStartsWithRuleDto> StartsWithRules { get; set; }
}

public class SkuStartsWithRuleDto
{
    public int KeepLast { get; set; }

    /// <summary>
    /// An empty value never matches.
    /// </summary>
    public string StartsWith { get; set; } = "";

    /// <summary>
    /// Code prefix.
    /// </summary>
    public string Prefix { get; set; } = "";
}

/// <summary>
/// The read projection the quote page and the quote-entry dropdown consume:
/// what an action is, minus its settings.
/// </summary>
public class OrderActionConfigDto
{
    public string Id { get; set; } = "";
    public string Name { get; set; } = "";
    public OrderActionTypeEnum ActionType { get; set; }
}
