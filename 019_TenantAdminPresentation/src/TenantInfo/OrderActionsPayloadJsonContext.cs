using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Orders.Actions;

namespace TenantAdmin.Presentation.TenantInfo;

// The order-actions editor's payload context: the one declaration with the attributes of the committed
// OrderActionsPayloadJsonContext.g.cs (left out; the SDK generates the context).
[JsonSourceGenerationOptions(WriteIndented = false, PropertyNameCaseInsensitive = true)]
[JsonSerializable(typeof(OrderActionsCapabilityPayloadDto))]
internal partial class OrderActionsPayloadJsonContext : JsonSerializerContext
{
}
