using System.Text.Json;
using Galtaro.Api.Client.Infrastructure;
using Microsoft.Extensions.DependencyInjection;
using Galtaro.Shell.Services.Session;

namespace Galtaro.Shell.Services.Caching;

public sealed partial class CacheService : ICacheService, ISessionScoped
{
}
