namespace Galtaro.Data.Dto.Settings;

/// <summary>
/// Payload returned when loading the default email sender name/address.
/// </summary>
public class EmailSenderNameAndAddressPayloadDto
{
    /// <summary>
    /// Both are nullable, so clients must handle a missing name or address.
    /// </summary>
    public string? Name { get; set; }
    public string? Email { get; set; }
}
