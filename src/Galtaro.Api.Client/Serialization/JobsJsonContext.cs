using Galtaro.Data.Dto.Jobs;
using System.Text.Json.Serialization;
#nullable enable

namespace Galtaro.Api.Client.Serialization
{
    /// <summary>
    /// Provides a shared JsonSerializerContext for AOT/trimming-safe serialization of job DTOs.
    /// </summary>
    [JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
    // Serializable types for job DTOs
    [JsonSerializable(typeof(JobProgressMessage))]
    [JsonSerializable(typeof(JobFailure))]
    [JsonSerializable(typeof(System.Collections.Immutable.ImmutableList<JobFailure>))]
    [JsonSerializable(typeof(System.Collections.Generic.IReadOnlyList<JobFailure>))]
    [JsonSerializable(typeof(System.Collections.Generic.List<JobFailure>))]
    [JsonSerializable(typeof(JobTypeEnum))]
    [JsonSerializable(typeof(JobStageStatusEnum))]
    public partial class JobsJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext
    {
    }
}
#nullable restore
