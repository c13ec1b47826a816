/*
 * Declares a compile-time System.Text.Json serializer context that the source generator fills in
 * with metadata for the consumer account, login, lookup, password reset, home and pet photo DTOs,
 * plus the shared auth token result. Callers pass this context or its generated type info to
 * JsonSerializer so these types serialize without runtime reflection.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.ConsumerAccounts;
using Galtaro.Data.Dto.Security;

namespace Galtaro.Api.Client.Serialization
{
    // Default mode generates both metadata and fast-path code. Names are written camelCase without
    // indentation, so wire names depend on this policy. List types are registered separately
    // because generic collections need their own entries, and any type left unlisted has no
    // generated metadata here.
    [JsonSourceGenerationOptions(
        GenerationMode = JsonSourceGenerationMode.Default,
        PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
        WriteIndented = false)]
    // Consumer account flows
    [JsonSerializable(typeof(ConsumerAccountStatusDto))]
    [JsonSerializable(typeof(ConsumerAccountPrefillDto))]
    [JsonSerializable(typeof(ConsumerAccountCreateRequestDto))]
    [JsonSerializable(typeof(ConsumerAccountCreateResultDto))]
    [JsonSerializable(typeof(ConsumerAccountCreateStatus))]
    [JsonSerializable(typeof(ConsumerLoginRequestDto))]
    [JsonSerializable(typeof(ConsumerLoginResultDto))]
    [JsonSerializable(typeof(ConsumerLookupRequestDto))]
    [JsonSerializable(typeof(ConsumerLookupBeginResultDto))]
    [JsonSerializable(typeof(ConsumerCodeVerifyRequestDto))]
    [JsonSerializable(typeof(ConsumerLookupVerifyResultDto))]
    [JsonSerializable(typeof(ConsumerCodeChannel))]
    [JsonSerializable(typeof(ConsumerPasswordResetRequestDto))]
    [JsonSerializable(typeof(ConsumerPasswordResetBeginResultDto))]
    [JsonSerializable(typeof(ConsumerPasswordResetCompleteDto))]
    [JsonSerializable(typeof(ConsumerHomeDto))]
    [JsonSerializable(typeof(ConsumerHomePlanDto))]
    [JsonSerializable(typeof(List<ConsumerHomePlanDto>))]
    [JsonSerializable(typeof(ConsumerHomePetDto))]
    [JsonSerializable(typeof(List<ConsumerHomePetDto>))]
    [JsonSerializable(typeof(ConsumerActionLinkDto))]
    [JsonSerializable(typeof(ConsumerPetPhotoDto))]
    [JsonSerializable(typeof(ConsumerPetPhotosDto))]
    [JsonSerializable(typeof(List<ConsumerPetPhotosDto>))]
    [JsonSerializable(typeof(ConsumerPetPhotoUploadResultDto))]
    // Shared auth token contract (carried in the login result's tokens).
    [JsonSerializable(typeof(AuthResultDto))]
    public partial class ConsumerAccountJsonContext : JsonSerializerContext { }
}
