namespace Galtaro.Data.Dto.Config;

/// <summary>
/// The CORS section of the application settings.
/// </summary>
public class CorsDto
{
}
