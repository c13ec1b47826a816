namespace Galtaro.Api.Client.Serialization;

[global::System.Text.Json.Serialization.JsonSourceGenerationOptions(GenerationMode = global::System.Text.Json.Serialization.JsonSourceGenerationMode.Default, PropertyNamingPolicy = global::System.Text.Json.Serialization.JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Blog.BlogPostSummaryDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Blog.BlogPostSummaryDto>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Blog.BlogPostDto))]
public partial class BlogJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext
{
}
