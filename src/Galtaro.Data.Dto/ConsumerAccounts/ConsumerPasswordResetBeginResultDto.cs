/*
 * Result of starting a password reset; unlike the lookup begin result, its Challenge is nullable
 * and may be absent.
 */
using System;

namespace Galtaro.Data.Dto.ConsumerAccounts
{
    public class ConsumerPasswordResetBeginResultDto
    {
        public ConsumerCodeChannel Channel { get; set; }
        public string MaskedDestination { get; set; } = string.Empty;
        public Guid? Challenge { get; set; }
        public int ExpiresInMinutes { get; set; }
    }
}
