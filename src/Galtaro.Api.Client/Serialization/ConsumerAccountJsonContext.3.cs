namespace Galtaro.Api.Client.Serialization
{
    using System.Collections.Generic;
    using System.Text.Json.Serialization;
    using Galtaro.Data.Dto.ConsumerAccounts;
    using Galtaro.Data.Dto.Security;

    /// <summary>
    /// System.Text.Json source-generation context covering the consumer account types
    /// exchanged with the API, serialized with camel-case property names.
    /// </summary>
    [JsonSourceGenerationOptions(GenerationMode = JsonSourceGenerationMode.Default, PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
    // Consumer account DTOs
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

    // Shared authentication result
    [JsonSerializable(typeof(AuthResultDto))]
    public partial class ConsumerAccountJsonContext : JsonSerializerContext;
}
