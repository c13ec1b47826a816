using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.ConsumerActions.Models;
using Galtaro.Data.Dto.Entities;

namespace Galtaro.Api.Client.Serialization;

[JsonSourceGenerationOptions(
    GenerationMode = JsonSourceGenerationMode.Default,
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
    WriteIndented = false)]
[JsonSerializable(typeof(EntityAddressDto))]
[JsonSerializable(typeof(List<EntityContactDto>))]
[JsonSerializable(typeof(EntityContactDto))]
[JsonSerializable(typeof(OptInModelDto))]
[JsonSerializable(typeof(OptInDetailDto))]
[JsonSerializable(typeof(OptInCompanyDto))]
[JsonSerializable(typeof(OptInUpdateRequestDto))]
[JsonSerializable(typeof(OptInContactUpdateDto))]
[JsonSerializable(typeof(ManageAccountsOnFileModelDto))]
[JsonSerializable(typeof(ConsumerAccountOnFileDto))]
[JsonSerializable(typeof(ManageAccountsAddCardRequestDto))]
[JsonSerializable(typeof(ManageAccountsUpdateCardRequestDto))]
[JsonSerializable(typeof(ManageAccountsAccountRequestDto))]
public partial class ConsumerActionJsonContext : JsonSerializerContext
{
}
