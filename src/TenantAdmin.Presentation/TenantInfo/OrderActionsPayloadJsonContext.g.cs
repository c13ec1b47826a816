namespace TenantAdmin.Presentation.TenantInfo
{
    using global::System.Text.Json.Serialization;
    using global::Galtaro.Data.Dto.Orders.Actions;

    [global::System.Text.Json.Serialization.JsonSourceGenerationOptionsAttribute(WriteIndented = false, PropertyNameCaseInsensitive = true)]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Orders.Actions.OrderActionsCapabilityPayloadDto))]
    internal partial class OrderActionsPayloadJsonContext : JsonSerializerContext
    {
    }
}
