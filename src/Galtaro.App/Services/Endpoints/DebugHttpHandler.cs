/*
 * An HTTP message handler that passes each request unchanged to its inner handler and returns that
 * handler's response.
 */
using Microsoft.Extensions.Logging;

namespace Galtaro.App.Services.Endpoints;

/// <summary>
/// When no inner handler is given, a new HttpClientHandler ends the chain.
/// </summary>
internal class DebugHttpHandler(ILogger<DebugHttpHandler> logger, HttpMessageHandler? innerHandler = null)
    : DelegatingHandler(innerHandler ?? new HttpClientHandler())
{
    private readonly ILogger _logger = logger;

    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        => await base.SendAsync(request, cancellationToken);
}
