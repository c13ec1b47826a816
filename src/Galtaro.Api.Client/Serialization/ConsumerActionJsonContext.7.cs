/*
 * Uses System.Text.Json source generation to build serialization metadata for the entity and
 * consumer-action DTO types listed below. The generator fills in this partial context class, and
 * its instance can be passed wherever a JsonSerializerContext or IJsonTypeInfoResolver is
 * accepted.
 */
namespace Galtaro.Api.Client.Serialization
{
    // Each attribute registers one root type, and the generator also covers the types reachable
    // through its properties. The List of EntityContactDto has its own entry so that the
    // collection can be serialized as a top-level value. The options below apply to every
    // registered type: names are camel-cased (a property named FirstName is written as
    // "firstName"), and output is written without indentation.
    [System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.EntityAddressDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityContactDto>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.EntityContactDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInModelDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInCompanyDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInUpdateRequestDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInContactUpdateDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.ManageAccountsOnFileModelDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.ConsumerAccountOnFileDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.ManageAccountsAddCardRequestDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.ManageAccountsUpdateCardRequestDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.ManageAccountsAccountRequestDto))]
    [System.Text.Json.Serialization.JsonSourceGenerationOptions(GenerationMode = System.Text.Json.Serialization.JsonSourceGenerationMode.Default, PropertyNamingPolicy = System.Text.Json.Serialization.JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
    public partial class ConsumerActionJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
    }
}
