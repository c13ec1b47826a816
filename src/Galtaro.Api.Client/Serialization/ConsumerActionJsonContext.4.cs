using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto.ConsumerActions.Models;
using Galtaro.Data.Dto.Entities;

namespace Galtaro.Api.Client.Serialization;

/// <summary>
/// Source-generated JSON context for consumer action request and response models.
/// </summary>
[JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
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
public partial class ConsumerActionJsonContext : JsonSerializerContext;
