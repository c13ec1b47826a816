/*
 * Root of the application settings, grouping the database, authentication and CORS sections, each
 * created empty by default.
 */
namespace Galtaro.Data.Dto.Config;

public class ApplicationDto
{
    public DatabaseDto Database { get; set; } = new();

    public AuthenticationDto Authentication { get; set; } = new();

    public CorsDto Cors { get; set; } = new();
}
