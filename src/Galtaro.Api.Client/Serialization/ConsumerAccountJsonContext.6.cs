using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.ConsumerAccounts;
using Galtaro.Data.Dto.Security;

namespace Galtaro.Api.Client.Serialization;

/// <summary>
/// Source-generated, reflection-free JSON context for the consumer account API.
/// It covers these request and result graphs:
/// * account status, prefill and signup, with <c>ConsumerAccountCreateStatus</c>.
/// * login.
/// * lookup and code verification.
/// * password reset.
/// * home: plans, pets and action links.
/// * pet photos and photo upload.
/// * the <c>AuthResultDto</c> graph.
/// <c>ConsumerCodeChannel</c> is registered on its own because the lookup and
/// password reset results serialize it through its own <c>JsonTypeInfo</c>.
/// </summary>
[JsonSourceGenerationOptions(
    GenerationMode = JsonSourceGenerationMode.Default,
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
    WriteIndented = false)]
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
