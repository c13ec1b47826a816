/*
 * Asks the service, through the injected authenticated client, whether the current token is still
 * valid, and returns the boolean reply.
 */
#nullable enable
using System;
using System.Threading.Tasks;
using Galtaro.Api.Client.Infrastructure;

namespace Galtaro.Api.Client.Areas.Auth
{
    public class AuthArea : GaltaroTenantAreaBase
    {
        public AuthArea(IAuthenticatedWebClient client)
            : base(client, "token")
        {
        }

        public async Task<bool> VerifyTokenAsync()
            => await GetAsync<bool>("verifytoken");
    }
}
