#nullable enable annotations
#nullable disable warnings

#pragma warning disable CS0162

using System.Collections.Generic;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using System.Runtime.CompilerServices;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.ESignature;

namespace Galtaro.Api.Client.Serialization
{
    /// <summary>
    /// Source-generated JSON serializer for the E-Signature DTOs.
    /// Located within the API.Client so it can be used by callers that reference this assembly.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonSourceGenerationOptionsAttribute(PropertyNamingPolicy = global::System.Text.Json.Serialization.JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.ESignature.SendForSignatureRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.ESignature.SignatureRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<Galtaro.Data.Dto.ESignature.SignatureRequestDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.PagedResult<Galtaro.Data.Dto.ESignature.SignatureRequestDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.ESignature.ESignTemplateCatalogDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<Galtaro.Data.Dto.ESignature.ESignTemplateCatalogDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.ESignature.TenantESignTemplateDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<Galtaro.Data.Dto.ESignature.TenantESignTemplateDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.ESignature.ESignRecipientOptionsDto))]
    public partial class ESignatureJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext
    {
    }
}
