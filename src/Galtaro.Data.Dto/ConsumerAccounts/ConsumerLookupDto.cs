/*
 * Request and result shapes for looking up a consumer by an identifier, verifying a sent code, and
 * starting a password reset. The Challenge from a lookup begin result is sent back in the verify
 * request together with the code. Validation attributes cap identifiers at 256 characters and
 * require codes of 4 to 8 characters.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Galtaro.Data.Dto.ConsumerAccounts
{
    public class ConsumerLookupRequestDto
    {
        [Required]
        [MaxLength(256)]
        public string Identifier { get; set; } = string.Empty;
    }

    public class ConsumerLookupBeginResultDto
    {
        public Guid Challenge { get; set; }
        public ConsumerCodeChannel Channel { get; set; }
        public string MaskedDestination { get; set; } = string.Empty;
        public int ExpiresInMinutes { get; set; }
    }

    public class ConsumerCodeVerifyRequestDto
    {
        [Required]
        public Guid Challenge { get; set; }

        [Required]
        [StringLength(8, MinimumLength = 4)]
        public string Code { get; set; } = string.Empty;
    }

    public class ConsumerLookupVerifyResultDto
    {
        public bool Success { get; set; }
        public string? Message { get; set; }
        public string? CreateAccountPath { get; set; }
    }

    public class ConsumerPasswordResetRequestDto
    {
        [Required]
        [MaxLength(256)]
        public string Identifier { get; set; } = string.Empty;
    }
}
