/*
 * Exception type for client failures; the inner-exception-only constructor reuses the inner
 * message, and StatusCode and ResponseContent are optional, set only through object initializers.
 */
namespace Galtaro.Api.Client.Infrastructure;

public class GaltaroClientException : Exception
{
	public GaltaroClientException(Exception innerException)
		: base(innerException.Message, innerException)
	{
	}

	public GaltaroClientException(string errorMessage)
		: base(errorMessage) { }

	public GaltaroClientException(string errorMessage, Exception innerException)
		: base(errorMessage, innerException)
	{
	}

	public int? StatusCode { get; init; }

	public string? ResponseContent { get; init; }
}
