/*
 * Builds System.Text.Json metadata for two QuickBooks Desktop request types and one enum, and
 * exposes cached type-info properties for three types. Each Create_ method first lets a runtime
 * custom converter from the options take over; if there is none, it builds metadata from the
 * pieces below. Objects are built only through a two-argument constructor, and the argument order
 * comes from the constructor-parameter metadata. A serialize handler writes each request object
 * directly, without walking its property metadata. Every resulting type info is tagged with this
 * context as its originating resolver.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto.Accounting;

namespace Galtaro.Api.Client.Serialization;

/// <summary>
/// Source-generated member metadata for accounting DTOs.
/// </summary>
public partial class AccountingJsonContext : JsonSerializerContext
{
    /// <summary>
    /// Produces the type info for the payload request, either from a converter registered on the
    /// options or from object metadata assembled here.
    /// </summary>
    private JsonTypeInfo<QuickBooksDesktopPayloadRequestDto> Create_QuickBooksDesktopPayloadRequestDto(JsonSerializerOptions options)
    {
        // When the helper returns true, the jsonTypeInfo it supplies is kept and none of the
        // object metadata below is built.
        if (!TryGetTypeInfoForRuntimeCustomConverter<QuickBooksDesktopPayloadRequestDto>(options, out JsonTypeInfo<QuickBooksDesktopPayloadRequestDto> jsonTypeInfo))
        {
            JsonObjectInfoValues<QuickBooksDesktopPayloadRequestDto> objectInfo = new JsonObjectInfoValues<QuickBooksDesktopPayloadRequestDto>
            {
                ObjectCreator = null,
                ObjectWithParameterizedConstructorCreator = delegate(object?[] args)
                {
                    // Slot 0 and slot 1 line up with Position 0 and 1 in
                    // QuickBooksDesktopPayloadRequestDtoCtorParamInit, so the two tables must be
                    // reordered together.
                    return new QuickBooksDesktopPayloadRequestDto((int)args[0]!, (IReadOnlyList<int>)args[1]!);
                },
                PropertyMetadataInitializer = (JsonSerializerContext _) => QuickBooksDesktopPayloadRequestDtoPropInit(options),
                ConstructorParameterMetadataInitializer = QuickBooksDesktopPayloadRequestDtoCtorParamInit,
                ConstructorAttributeProviderFactory = () => typeof(QuickBooksDesktopPayloadRequestDto).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[2]
                {
                    typeof(int),
                    typeof(IReadOnlyList<int>)
                }, null),
                SerializeHandler = QuickBooksDesktopPayloadRequestDtoSerializeHandler,
                PolymorphismOptions = new JsonPolymorphismOptions(),
                TypeClassifierFactory = null
            };
            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
            // A null NumberHandling on the type means no type-level override, so number handling
            // for CompanyId comes from the options.
            jsonTypeInfo.NumberHandling = null;
        }
        // Set on both branches, so a type info from a runtime converter is also attributed to this
        // context.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    /// <summary>
    /// Returns the CompanyId and Ids property infos, in the same order the serialize handler writes
    /// them.
    /// </summary>
    private static JsonPropertyInfo[] QuickBooksDesktopPayloadRequestDtoPropInit(JsonSerializerOptions options)
    {
        JsonPropertyInfo[] array = new JsonPropertyInfo[2];
        JsonPropertyInfoValues<int> info = new JsonPropertyInfoValues<int>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(QuickBooksDesktopPayloadRequestDto),
            Converter = null,
            Getter = delegate(object obj)
            {
                return ((QuickBooksDesktopPayloadRequestDto)obj).CompanyId;
            },
            Setter = delegate(object obj, int value)
            {
                // Setting goes through the __set_ helper for CompanyId rather than through a
                // direct property assignment.
                __set_QuickBooksDesktopPayloadRequestDto_CompanyId((QuickBooksDesktopPayloadRequestDto)obj, value);
            },
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "CompanyId",
            JsonPropertyName = null,
            AttributeProviderFactory = () => typeof(QuickBooksDesktopPayloadRequestDto).GetProperty("CompanyId", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(int), Array.Empty<Type>(), null)
        };
        array[0] = JsonMetadataServices.CreatePropertyInfo(options, info);
        JsonPropertyInfoValues<IReadOnlyList<int>> info2 = new JsonPropertyInfoValues<IReadOnlyList<int>>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(QuickBooksDesktopPayloadRequestDto),
            Converter = null,
            Getter = delegate(object obj)
            {
                return ((QuickBooksDesktopPayloadRequestDto)obj).Ids;
            },
            Setter = delegate(object obj, IReadOnlyList<int> value)
            {
                // Ids is set through its own __set_ helper, in the same way as CompanyId.
                __set_QuickBooksDesktopPayloadRequestDto_Ids((QuickBooksDesktopPayloadRequestDto)obj, value);
            },
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Ids",
            JsonPropertyName = null,
            AttributeProviderFactory = () => typeof(QuickBooksDesktopPayloadRequestDto).GetProperty("Ids", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(IReadOnlyList<int>), Array.Empty<Type>(), null)
        };
        array[1] = JsonMetadataServices.CreatePropertyInfo(options, info2);
        // Ids is flagged non-nullable for both reading and writing, which the serializer consults
        // when the options ask it to respect nullable annotations.
        array[1].IsGetNullable = false;
        array[1].IsSetNullable = false;
        return array;
    }

    /// <summary>
    /// Writes the object directly: for CompanyId 7 and Ids [1, 2], it emits an object holding the
    /// number 7 under PropName_companyId, then the array [1, 2] under PropName_ids.
    /// </summary>
    private void QuickBooksDesktopPayloadRequestDtoSerializeHandler(Utf8JsonWriter writer, QuickBooksDesktopPayloadRequestDto? value)
    {
        // A null reference becomes a JSON null literal, not an empty object.
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }
        writer.WriteStartObject();
        writer.WriteNumber(PropName_companyId, value.CompanyId);
        writer.WritePropertyName(PropName_ids);
        // The list body is handed to the shared IReadOnlyList<int> handler after the property name
        // has been written, so that handler writes only the array value.
        IReadOnlyListInt32SerializeHandler(writer, value.Ids);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Describes the constructor parameters; deserialization matches JSON properties to these names
    /// and uses Position to index the args array seen by the creator delegate.
    /// </summary>
    private static JsonParameterInfoValues[] QuickBooksDesktopPayloadRequestDtoCtorParamInit()
    {
        return new JsonParameterInfoValues[2]
        {
            new JsonParameterInfoValues
            {
                // Neither parameter has a default value, so each comes from a matched JSON
                // property or, failing that, the type's default.
                Name = "CompanyId",
                ParameterType = typeof(int),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false
            },
            new JsonParameterInfoValues
            {
                Name = "Ids",
                ParameterType = typeof(IReadOnlyList<int>),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false
            }
        };
    }

    /// <summary>
    /// An enum needs no property or constructor metadata, only a value converter.
    /// </summary>
    private JsonTypeInfo<QuickBooksDesktopRecordKindEnum> Create_QuickBooksDesktopRecordKindEnum(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<QuickBooksDesktopRecordKindEnum>(options, out JsonTypeInfo<QuickBooksDesktopRecordKindEnum> jsonTypeInfo))
        {
            // The enum converter is obtained through the options, so enum-related settings on
            // those options shape how values are read and written.
            jsonTypeInfo = JsonMetadataServices.CreateValueInfo<QuickBooksDesktopRecordKindEnum>(options, JsonMetadataServices.GetEnumConverter<QuickBooksDesktopRecordKindEnum>(options));
        }
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    /// <summary>
    /// Follows the same pattern as the payload request, but the second constructor argument is a
    /// string.
    /// </summary>
    private JsonTypeInfo<QuickBooksDesktopSetCcFeeAccountRequestDto> Create_QuickBooksDesktopSetCcFeeAccountRequestDto(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<QuickBooksDesktopSetCcFeeAccountRequestDto>(options, out JsonTypeInfo<QuickBooksDesktopSetCcFeeAccountRequestDto> jsonTypeInfo))
        {
            JsonObjectInfoValues<QuickBooksDesktopSetCcFeeAccountRequestDto> objectInfo = new JsonObjectInfoValues<QuickBooksDesktopSetCcFeeAccountRequestDto>
            {
                ObjectCreator = null,
                ObjectWithParameterizedConstructorCreator = delegate(object?[] args)
                {
                    // args[1] is cast to string with a null-forgiving operator, so a null reaching
                    // this slot is passed into the constructor unchanged.
                    return new QuickBooksDesktopSetCcFeeAccountRequestDto((int)args[0]!, (string)args[1]!);
                },
                PropertyMetadataInitializer = (JsonSerializerContext _) => QuickBooksDesktopSetCcFeeAccountRequestDtoPropInit(options),
                ConstructorParameterMetadataInitializer = QuickBooksDesktopSetCcFeeAccountRequestDtoCtorParamInit,
                ConstructorAttributeProviderFactory = () => typeof(QuickBooksDesktopSetCcFeeAccountRequestDto).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[2]
                {
                    typeof(int),
                    typeof(string)
                }, null),
                SerializeHandler = QuickBooksDesktopSetCcFeeAccountRequestDtoSerializeHandler,
                PolymorphismOptions = new JsonPolymorphismOptions(),
                TypeClassifierFactory = null
            };
            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
            jsonTypeInfo.NumberHandling = null;
        }
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    /// <summary>
    /// Returns the CompanyId and CcFeeAccount property infos in constructor order.
    /// </summary>
    private static JsonPropertyInfo[] QuickBooksDesktopSetCcFeeAccountRequestDtoPropInit(JsonSerializerOptions options)
    {
        JsonPropertyInfo[] array = new JsonPropertyInfo[2];
        JsonPropertyInfoValues<int> info = new JsonPropertyInfoValues<int>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(QuickBooksDesktopSetCcFeeAccountRequestDto),
            Converter = null,
            Getter = delegate(object obj)
            {
                return ((QuickBooksDesktopSetCcFeeAccountRequestDto)obj).CompanyId;
            },
            Setter = delegate(object obj, int value)
            {
                __set_QuickBooksDesktopSetCcFeeAccountRequestDto_CompanyId((QuickBooksDesktopSetCcFeeAccountRequestDto)obj, value);
            },
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "CompanyId",
            JsonPropertyName = null,
            AttributeProviderFactory = () => typeof(QuickBooksDesktopSetCcFeeAccountRequestDto).GetProperty("CompanyId", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(int), Array.Empty<Type>(), null)
        };
        array[0] = JsonMetadataServices.CreatePropertyInfo(options, info);
        JsonPropertyInfoValues<string> info2 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(QuickBooksDesktopSetCcFeeAccountRequestDto),
            Converter = null,
            Getter = delegate(object obj)
            {
                return ((QuickBooksDesktopSetCcFeeAccountRequestDto)obj).CcFeeAccount;
            },
            Setter = delegate(object obj, string value)
            {
                // CcFeeAccount is assigned through its __set_ helper, in the same way as
                // CompanyId.
                __set_QuickBooksDesktopSetCcFeeAccountRequestDto_CcFeeAccount((QuickBooksDesktopSetCcFeeAccountRequestDto)obj, value);
            },
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "CcFeeAccount",
            JsonPropertyName = null,
            AttributeProviderFactory = () => typeof(QuickBooksDesktopSetCcFeeAccountRequestDto).GetProperty("CcFeeAccount", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(string), Array.Empty<Type>(), null)
        };
        array[1] = JsonMetadataServices.CreatePropertyInfo(options, info2);
        // CcFeeAccount is declared non-nullable in both directions, the same as Ids on the payload
        // request.
        array[1].IsGetNullable = false;
        array[1].IsSetNullable = false;
        return array;
    }

    /// <summary>
    /// For CompanyId 3 and CcFeeAccount "Fees", writes an object with the number 3 under
    /// PropName_companyId and the string "Fees" under PropName_ccFeeAccount.
    /// </summary>
    private void QuickBooksDesktopSetCcFeeAccountRequestDtoSerializeHandler(Utf8JsonWriter writer, QuickBooksDesktopSetCcFeeAccountRequestDto? value)
    {
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }
        writer.WriteStartObject();
        writer.WriteNumber(PropName_companyId, value.CompanyId);
        // The string goes out as a plain string value; no nested handler is needed for it.
        writer.WriteString(PropName_ccFeeAccount, value.CcFeeAccount);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Position 0 and 1 must stay aligned with args[0] and args[1] in the creator delegate above.
    /// </summary>
    private static JsonParameterInfoValues[] QuickBooksDesktopSetCcFeeAccountRequestDtoCtorParamInit()
    {
        return new JsonParameterInfoValues[2]
        {
            new JsonParameterInfoValues
            {
                Name = "CompanyId",
                ParameterType = typeof(int),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false
            },
            new JsonParameterInfoValues
            {
                Name = "CcFeeAccount",
                ParameterType = typeof(string),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false
            }
        };
    }

    /// <summary>
    /// The first read resolves the type info through the options and caches it in the backing
    /// field; later reads return the cached instance without going back to the options.
    /// </summary>
    public JsonTypeInfo<QuickBooksDesktopRecordKindEnum> QuickBooksDesktopRecordKindEnum => _QuickBooksDesktopRecordKindEnum ?? (_QuickBooksDesktopRecordKindEnum = (JsonTypeInfo<QuickBooksDesktopRecordKindEnum>)base.Options.GetTypeInfo(typeof(QuickBooksDesktopRecordKindEnum)));

    /// <summary>
    /// Cached in the same way; the cast holds because the options resolve this type through the
    /// context's generated metadata.
    /// </summary>
    public JsonTypeInfo<QuickBooksDesktopSetCcFeeAccountRequestDto> QuickBooksDesktopSetCcFeeAccountRequestDto => _QuickBooksDesktopSetCcFeeAccountRequestDto ?? (_QuickBooksDesktopSetCcFeeAccountRequestDto = (JsonTypeInfo<QuickBooksDesktopSetCcFeeAccountRequestDto>)base.Options.GetTypeInfo(typeof(QuickBooksDesktopSetCcFeeAccountRequestDto)));

    /// <summary>
    /// Follows the same lazy pattern, caching the snapshot info type info in its own field on first
    /// access.
    /// </summary>
    public JsonTypeInfo<QuickBooksDesktopSnapshotInfoDto> QuickBooksDesktopSnapshotInfoDto => _QuickBooksDesktopSnapshotInfoDto ?? (_QuickBooksDesktopSnapshotInfoDto = (JsonTypeInfo<QuickBooksDesktopSnapshotInfoDto>)base.Options.GetTypeInfo(typeof(QuickBooksDesktopSnapshotInfoDto)));
}
