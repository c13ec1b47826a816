using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.ConsumerAccounts;
using Galtaro.Data.Dto.Security;

namespace Galtaro.Api.Client.Serialization;

/// <summary>
/// System.Text.Json source generation context for consumer account DTOs.
/// This partial class gives the serializer compile-time type metadata,
/// so no runtime reflection fallback is needed.
/// </summary>
[JsonSourceGenerationOptions(
    GenerationMode = JsonSourceGenerationMode.Default,
    WriteIndented = false,
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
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
[JsonSerializable(typeof(AuthResultDto))]
public partial class ConsumerAccountJsonContext : JsonSerializerContext;
