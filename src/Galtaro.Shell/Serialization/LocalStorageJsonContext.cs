namespace Galtaro.Shell.Serialization;

using System.Text.Json.Serialization;
using Galtaro.Shell.Models.LocalStorage;

/// <summary>
/// JSON source generation context for local storage serialization/deserialization.
/// </summary>
[JsonSourceGenerationOptions(GenerationMode = JsonSourceGenerationMode.Default, PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
[JsonSerializable(typeof(AuthLocalStorage))]
[JsonSerializable(typeof(UserCredential))]
public partial class LocalStorageJsonContext : JsonSerializerContext
{
}
