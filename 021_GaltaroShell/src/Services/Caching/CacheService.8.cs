using System.Text.Json;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.System;
using Microsoft.Extensions.DependencyInjection;
using Galtaro.Shell.Services.Session;

namespace Galtaro.Shell.Services.Caching;

public sealed partial class CacheService : ICacheService, ISessionScoped
{
}
