namespace Galtaro.Data.Dto.Settings;

/// <summary>
/// One client setting value of the signed-in user, by setting id.
/// </summary>
public class ClientSettingDto : IHasIntId
{
    public int Id { get; set; }
    public string Value { get; set; } = string.Empty;
}
