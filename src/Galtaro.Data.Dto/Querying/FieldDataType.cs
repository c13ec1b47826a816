namespace Galtaro.Data.Dto.Querying;

/// <summary>
/// The data type of a model field or query parameter. Text is another name for String.
/// </summary>
public enum FieldDataType
{
    Unknown,
    String,
    Number,
    Date,
    Boolean,
    Guid,
    Text = String,
}
