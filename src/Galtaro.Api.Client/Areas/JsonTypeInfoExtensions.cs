using System.Collections.Generic;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Api.Client.Serialization;

namespace Galtaro.Api.Client.Areas;

/// <summary>
/// Reflection-free access to generated (source-gen) <see cref="JsonTypeInfo"/> for
/// collection response types the client deserializes via <c>GetFromJsonAsync</c>.
/// Backed by <see cref="MetaJsonContext"/> — no reflection,
/// linker/Native-AOT safe. Generic type arguments erased on the API must still be
/// registered in the [JsonSerializable] list on <see cref="MetaJsonContext"/>.
/// </summary>
public static class JsonTypeInfoExtensions {
	/// <summary>
	/// The cast relies on the context returning metadata for exactly List&lt;T&gt;; an unregistered
	/// T yields null or a mismatched info, so every T used must be listed on the context.
	/// </summary>
	public static JsonTypeInfo<List<T>> ListOf<T>(this MetaJsonContext ctx)
		=> (JsonTypeInfo<List<T>>)ctx.GetTypeInfo(typeof(List<T>));
}
