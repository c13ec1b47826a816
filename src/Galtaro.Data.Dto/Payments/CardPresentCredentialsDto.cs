/*
 * Card-present credentials: API key, application identifier and a test-environment flag; strings
 * start empty.
 */
namespace Galtaro.Data.Dto.Payments;

public class CardPresentCredentialsDto
{
    public bool UseTestEnvironment { get; set; }
    public string ApiKey { get; set; } = string.Empty;
    public string ApplicationIdentifier { get; set; } = string.Empty;
}
