using System.Text.Json.Serialization;

namespace Galtaro.Api.Client.Serialization;

public partial class PurchaseOrderJsonContext : JsonSerializerContext
{
}
