using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Orders.Actions;

namespace TenantAdmin.Presentation.TenantInfo;

// The order-actions editor's payload JSON context; the SDK's source generator writes its body from these
// attributes.
[JsonSourceGenerationOptions(WriteIndented = false, PropertyNameCaseInsensitive = true)]
[JsonSerializable(typeof(OrderActionsCapabilityPayloadDto))]
internal partial class OrderActionsPayloadJsonContext : JsonSerializerContext
{
}
