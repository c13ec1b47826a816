/*
 * Envelope for a consumer action: the action kind, its payload kept as a plain string rather than
 * a typed object, and an expiry, all under one-letter JSON keys.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.ConsumerActions.Enums;

namespace Galtaro.Data.Dto.ConsumerActions.Actions
{
    public class ConsumerActionDto
    {
        // A: Action
        [JsonPropertyName("a")]
        public ConsumerActionEnum ConsumerAction { get; set; }

        [JsonPropertyName("p")]
        public string Payload { get; set; } = string.Empty;

        [JsonPropertyName("x")]
        public DateTimeOffset Expiry { get; set; }
    }
}
