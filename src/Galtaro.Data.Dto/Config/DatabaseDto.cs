namespace Galtaro.Data.Dto.Config;

/// <summary>
/// The database section of the application settings.
/// </summary>
public class DatabaseDto
{
}
