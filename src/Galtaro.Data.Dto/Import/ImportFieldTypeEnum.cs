namespace Galtaro.Data.Dto.Import;

/// <summary>
/// The kind of value an import target field takes.
/// </summary>
public enum ImportFieldTypeEnum
{
    String,
    Integer,
    Decimal,
    Bool,
    Boolean,
    Date,
    Lookup,
    MultiLookup,
}
