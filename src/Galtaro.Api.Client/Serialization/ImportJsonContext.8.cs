/*
 * Supplies System.Text.Json contract metadata for the import DTOs: the import progress object, the
 * row action enum and its nullable form, and the row decision object. The public typed properties
 * lazily resolve metadata through Options.GetTypeInfo and cache it in backing fields. During that
 * resolution the matching Create_ method runs. Each Create_ method first defers to any converter
 * registered on the options at runtime, and otherwise builds object or value metadata. For
 * ImportProgressDto, property metadata is built only when the initializer is invoked. A separate
 * serialize handler writes the object straight to a Utf8JsonWriter, using the PropName_ fields as
 * property names in a fixed order.
 */
namespace Galtaro.Api.Client.Serialization
{
  using global::System;
  using global::System.Buffers;
  using global::System.Collections.Generic;
  using global::System.Diagnostics;
  using global::System.Diagnostics.CodeAnalysis;
  using global::System.Globalization;
  using global::System.IO;
  using global::System.Runtime.CompilerServices;
  using global::System.Text.Encodings.Web;
  using global::System.Text.Json;
  using global::System.Text.Json.Nodes;
  using global::System.Text.Json.Serialization;
  using global::System.Text.Json.Serialization.Converters;
  using global::System.Text.Json.Serialization.Metadata;

  public partial class ImportJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
  {
    /// <summary>
    /// Returns the contract for ImportProgressDto. It either adopts a converter supplied at runtime
    /// or describes the type as an object with a parameterless constructor, nine properties and a
    /// direct-write serialize handler.
    /// </summary>
    private JsonTypeInfo<global::Galtaro.Data.Dto.Import.ImportProgressDto> Create_ImportProgressDto(JsonSerializerOptions options)
    {
      // When the options carry a custom converter for this type, that converter's metadata is
      // returned and none of the object description below is built.
      if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Import.ImportProgressDto>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.Import.ImportProgressDto>? jsonTypeInfo))
      {
        // Bundles everything the serializer needs to create, populate and write an
        // ImportProgressDto without reflecting over its members.
        var objectInfo = new JsonObjectInfoValues<global::Galtaro.Data.Dto.Import.ImportProgressDto>
        {
          // Deserialization creates an empty instance through this constructor and then assigns
          // each property through the setters listed in ImportProgressDtoPropInit.
          ObjectCreator = static () => new global::Galtaro.Data.Dto.Import.ImportProgressDto(),
          PropertyMetadataInitializer = _ => ImportProgressDtoPropInit(options),
          ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Import.ImportProgressDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
          SerializeHandler = ImportProgressDtoSerializeHandler,
          PolymorphismOptions = new JsonPolymorphismOptions()
        };

        // The serialize handler above lets writes skip the per-property metadata path, provided
        // the options allow that fast path.
        jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
        // A null here means the type sets no number handling of its own, so whatever the options
        // specify applies.
        jsonTypeInfo.NumberHandling = null;
      }

      // Set on both branches so the returned metadata is attributed to this context even when it
      // came from a runtime converter.
      jsonTypeInfo.OriginatingResolver = this;
      return jsonTypeInfo;
    }

    /// <summary>
    /// Builds the nine property descriptors for ImportProgressDto: BatchId, Status, Total,
    /// Processed, Created, Updated, Skipped, Failed and Error. Their order in the array is the
    /// order the metadata-based path uses.
    /// </summary>
    private static JsonPropertyInfo[] ImportProgressDtoPropInit(JsonSerializerOptions options)
    {
      // The size must equal the number of descriptors filled below. Nine slots for indexes 0 to 8,
      // so adding a property means growing this and adding another index.
      var properties = new JsonPropertyInfo[9];

      // Describes BatchId as a public, non-virtual int property. With no converter given, the int
      // converter comes from the options.
      var info0 = new JsonPropertyInfoValues<int>
      {
        IsProperty = true,
        IsPublic = true,
        IsVirtual = false,
        DeclaringType = typeof(global::Galtaro.Data.Dto.Import.ImportProgressDto),
        Converter = null,
        Getter = static obj => ((global::Galtaro.Data.Dto.Import.ImportProgressDto)obj).BatchId,
        Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Import.ImportProgressDto)obj).BatchId = value,
        IgnoreCondition = null,
        HasJsonInclude = false,
        IsExtensionData = false,
        NumberHandling = null,
        PropertyName = "BatchId",
        JsonPropertyName = null,
        AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Import.ImportProgressDto).GetProperty("BatchId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
      };

      // CreatePropertyInfo binds the descriptor to these options, and storing it at index 0 fixes
      // BatchId as the first property.
      properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);

      // Status is typed as ImportBatchStatusEnum. Because Converter is null, its converter is
      // resolved from the options when the property is used.
      var info1 = new JsonPropertyInfoValues<global::Galtaro.Data.Dto.Import.ImportBatchStatusEnum>
      {
        // Every descriptor carries the same flags: a real, public, non-virtual property with no
        // ignore condition, no JsonInclude, no extension data and no renamed JSON name.
        IsProperty = true,
        IsPublic = true,
        IsVirtual = false,
        DeclaringType = typeof(global::Galtaro.Data.Dto.Import.ImportProgressDto),
        Converter = null,
        Getter = static obj => ((global::Galtaro.Data.Dto.Import.ImportProgressDto)obj).Status,
        Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Import.ImportProgressDto)obj).Status = value,
        IgnoreCondition = null,
        HasJsonInclude = false,
        IsExtensionData = false,
        NumberHandling = null,
        PropertyName = "Status",
        JsonPropertyName = null,
        AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Import.ImportProgressDto).GetProperty("Status", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Galtaro.Data.Dto.Import.ImportBatchStatusEnum), global::System.Array.Empty<global::System.Type>(), null),
      };

      // Index 1 keeps Status directly after BatchId, which matches the order the serialize handler
      // writes them.
      properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);

      // Total is a plain int counter; like the other counters, it has no number handling of its
      // own.
      var info2 = new JsonPropertyInfoValues<int>
      {
        IsProperty = true,
        IsPublic = true,
        IsVirtual = false,
        DeclaringType = typeof(global::Galtaro.Data.Dto.Import.ImportProgressDto),
        Converter = null,
        Getter = static obj => ((global::Galtaro.Data.Dto.Import.ImportProgressDto)obj).Total,
        Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Import.ImportProgressDto)obj).Total = value,
        IgnoreCondition = null,
        HasJsonInclude = false,
        IsExtensionData = false,
        NumberHandling = null,
        PropertyName = "Total",
        JsonPropertyName = null,
        AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Import.ImportProgressDto).GetProperty("Total", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
      };

      // Index 2; the counters take indexes 2 through 7 in the same sequence the handler writes
      // them.
      properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);

      // Processed follows the same int pattern as Total.
      var info3 = new JsonPropertyInfoValues<int>
      {
        IsProperty = true,
        IsPublic = true,
        IsVirtual = false,
        DeclaringType = typeof(global::Galtaro.Data.Dto.Import.ImportProgressDto),
        Converter = null,
        Getter = static obj => ((global::Galtaro.Data.Dto.Import.ImportProgressDto)obj).Processed,
        Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Import.ImportProgressDto)obj).Processed = value,
        IgnoreCondition = null,
        HasJsonInclude = false,
        IsExtensionData = false,
        NumberHandling = null,
        PropertyName = "Processed",
        JsonPropertyName = null,
        AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Import.ImportProgressDto).GetProperty("Processed", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
      };

      // Stored at index 3.
      properties[3] = JsonMetadataServices.CreatePropertyInfo(options, info3);

      // Created is another int counter; its attribute lookup asks for an int property of that
      // name.
      var info4 = new JsonPropertyInfoValues<int>
      {
        IsProperty = true,
        IsPublic = true,
        IsVirtual = false,
        DeclaringType = typeof(global::Galtaro.Data.Dto.Import.ImportProgressDto),
        Converter = null,
        Getter = static obj => ((global::Galtaro.Data.Dto.Import.ImportProgressDto)obj).Created,
        Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Import.ImportProgressDto)obj).Created = value,
        IgnoreCondition = null,
        HasJsonInclude = false,
        IsExtensionData = false,
        NumberHandling = null,
        PropertyName = "Created",
        JsonPropertyName = null,
        AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Import.ImportProgressDto).GetProperty("Created", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
      };

      // Stored at index 4.
      properties[4] = JsonMetadataServices.CreatePropertyInfo(options, info4);

      // Updated is an int counter with the same settings.
      var info5 = new JsonPropertyInfoValues<int>
      {
        IsProperty = true,
        IsPublic = true,
        IsVirtual = false,
        DeclaringType = typeof(global::Galtaro.Data.Dto.Import.ImportProgressDto),
        Converter = null,
        Getter = static obj => ((global::Galtaro.Data.Dto.Import.ImportProgressDto)obj).Updated,
        Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Import.ImportProgressDto)obj).Updated = value,
        IgnoreCondition = null,
        HasJsonInclude = false,
        IsExtensionData = false,
        NumberHandling = null,
        PropertyName = "Updated",
        JsonPropertyName = null,
        AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Import.ImportProgressDto).GetProperty("Updated", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
      };

      // Stored at index 5.
      properties[5] = JsonMetadataServices.CreatePropertyInfo(options, info5);

      // Skipped is an int counter with the same settings.
      var info6 = new JsonPropertyInfoValues<int>
      {
        IsProperty = true,
        IsPublic = true,
        IsVirtual = false,
        DeclaringType = typeof(global::Galtaro.Data.Dto.Import.ImportProgressDto),
        Converter = null,
        Getter = static obj => ((global::Galtaro.Data.Dto.Import.ImportProgressDto)obj).Skipped,
        Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Import.ImportProgressDto)obj).Skipped = value,
        IgnoreCondition = null,
        HasJsonInclude = false,
        IsExtensionData = false,
        NumberHandling = null,
        PropertyName = "Skipped",
        JsonPropertyName = null,
        AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Import.ImportProgressDto).GetProperty("Skipped", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
      };

      // Stored at index 6.
      properties[6] = JsonMetadataServices.CreatePropertyInfo(options, info6);

      // Failed is the last int counter.
      var info7 = new JsonPropertyInfoValues<int>
      {
        IsProperty = true,
        IsPublic = true,
        IsVirtual = false,
        DeclaringType = typeof(global::Galtaro.Data.Dto.Import.ImportProgressDto),
        Converter = null,
        Getter = static obj => ((global::Galtaro.Data.Dto.Import.ImportProgressDto)obj).Failed,
        Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Import.ImportProgressDto)obj).Failed = value,
        IgnoreCondition = null,
        HasJsonInclude = false,
        IsExtensionData = false,
        NumberHandling = null,
        PropertyName = "Failed",
        JsonPropertyName = null,
        AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Import.ImportProgressDto).GetProperty("Failed", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
      };

      // Stored at index 7.
      properties[7] = JsonMetadataServices.CreatePropertyInfo(options, info7);

      // Error is the only reference-typed property here. A string, so it may be null and reads or
      // writes as JSON null in that case.
      var info8 = new JsonPropertyInfoValues<string>
      {
        IsProperty = true,
        IsPublic = true,
        IsVirtual = false,
        DeclaringType = typeof(global::Galtaro.Data.Dto.Import.ImportProgressDto),
        Converter = null,
        Getter = static obj => ((global::Galtaro.Data.Dto.Import.ImportProgressDto)obj).Error,
        Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Import.ImportProgressDto)obj).Error = value,
        IgnoreCondition = null,
        HasJsonInclude = false,
        IsExtensionData = false,
        NumberHandling = null,
        PropertyName = "Error",
        JsonPropertyName = null,
        AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Import.ImportProgressDto).GetProperty("Error", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
      };

      // Index 8 is the last slot, which the array size of 9 allows.
      properties[8] = JsonMetadataServices.CreatePropertyInfo(options, info8);

      return properties;
    }

    /// <summary>
    /// Writes an ImportProgressDto straight to the writer without looking up per-property metadata.
    /// The properties are written in the same order as the descriptor array, and the names come
    /// from the PropName_ fields.
    /// </summary>
    private void ImportProgressDtoSerializeHandler(Utf8JsonWriter writer, global::Galtaro.Data.Dto.Import.ImportProgressDto? value)
    {
      // A null DTO becomes the JSON literal null rather than an empty object.
      if (value is null)
      {
        writer.WriteNullValue();
        return;
      }

      writer.WriteStartObject();
      // The int counters are written with WriteNumber directly, so no converter is consulted for
      // them.
      writer.WriteNumber(PropName_batchId, ((global::Galtaro.Data.Dto.Import.ImportProgressDto)value).BatchId);
      // The name is written separately because the value goes through the serializer, which emits
      // only a value.
      writer.WritePropertyName(PropName_status);
      // Status goes through the ImportBatchStatusEnum metadata so its converter decides how it is
      // written. For example, a string-enum converter on the options would take effect here.
      JsonSerializer.Serialize(writer, ((global::Galtaro.Data.Dto.Import.ImportProgressDto)value).Status, ImportBatchStatusEnum);
      writer.WriteNumber(PropName_total, ((global::Galtaro.Data.Dto.Import.ImportProgressDto)value).Total);
      writer.WriteNumber(PropName_processed, ((global::Galtaro.Data.Dto.Import.ImportProgressDto)value).Processed);
      writer.WriteNumber(PropName_created, ((global::Galtaro.Data.Dto.Import.ImportProgressDto)value).Created);
      writer.WriteNumber(PropName_updated, ((global::Galtaro.Data.Dto.Import.ImportProgressDto)value).Updated);
      writer.WriteNumber(PropName_skipped, ((global::Galtaro.Data.Dto.Import.ImportProgressDto)value).Skipped);
      writer.WriteNumber(PropName_failed, ((global::Galtaro.Data.Dto.Import.ImportProgressDto)value).Failed);
      // WriteString with a null Error writes the property as JSON null, so the key is always
      // present.
      writer.WriteString(PropName_error, ((global::Galtaro.Data.Dto.Import.ImportProgressDto)value).Error);
      writer.WriteEndObject();
    }

    /// <summary>
    /// Defines the source generated JSON serialization contract metadata for a given type.
    /// </summary>
    public JsonTypeInfo<global::Galtaro.Data.Dto.Import.ImportRowActionEnum> ImportRowActionEnum
    {
      // On first access the metadata is resolved through the options and cast to the typed form,
      // then cached in the field. Later reads return the cached instance.
      get => _ImportRowActionEnum ?? (_ImportRowActionEnum = (JsonTypeInfo<global::Galtaro.Data.Dto.Import.ImportRowActionEnum>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Import.ImportRowActionEnum)));
    }

    /// <summary>
    /// Describes ImportRowActionEnum as a single JSON value rather than an object. It has no
    /// properties or constructor to register.
    /// </summary>
    private JsonTypeInfo<global::Galtaro.Data.Dto.Import.ImportRowActionEnum> Create_ImportRowActionEnum(JsonSerializerOptions options)
    {
      // A converter registered on the options for this enum at runtime takes precedence over the
      // default enum handling.
      if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Import.ImportRowActionEnum>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.Import.ImportRowActionEnum> jsonTypeInfo))
      {
        // GetEnumConverter builds the enum converter for these options, and CreateValueInfo wraps
        // it so the enum reads and writes as one value.
        jsonTypeInfo = JsonMetadataServices.CreateValueInfo<global::Galtaro.Data.Dto.Import.ImportRowActionEnum>(options, JsonMetadataServices.GetEnumConverter<global::Galtaro.Data.Dto.Import.ImportRowActionEnum>(options));
      }

      // As with the other Create_ methods, the returned metadata is tied back to this context.
      jsonTypeInfo.OriginatingResolver = this;
      return jsonTypeInfo;
    }

    /// <summary>
    /// Defines the source generated JSON serialization contract metadata for a given type.
    /// </summary>
    public JsonTypeInfo<global::Galtaro.Data.Dto.Import.ImportRowActionEnum?> NullableImportRowActionEnum
    {
      // Cached like ImportRowActionEnum, but keyed on the nullable type, so the two resolve and
      // cache separately.
      get => _NullableImportRowActionEnum ?? (_NullableImportRowActionEnum = (JsonTypeInfo<global::Galtaro.Data.Dto.Import.ImportRowActionEnum?>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Import.ImportRowActionEnum?)));
    }

    /// <summary>
    /// Builds metadata for ImportRowActionEnum? so that null and enum values can both round-trip.
    /// </summary>
    private JsonTypeInfo<global::Galtaro.Data.Dto.Import.ImportRowActionEnum?> Create_NullableImportRowActionEnum(JsonSerializerOptions options)
    {
      if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Import.ImportRowActionEnum?>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.Import.ImportRowActionEnum?>? jsonTypeInfo))
      {
        // The nullable converter wraps the underlying enum handling. JSON null maps to a null
        // value, and any other token is handled as the enum.
        var converter = JsonMetadataServices.GetNullableConverter<global::Galtaro.Data.Dto.Import.ImportRowActionEnum>(options);
        // The nullable form is likewise a single value, not an object.
        jsonTypeInfo = JsonMetadataServices.CreateValueInfo<global::Galtaro.Data.Dto.Import.ImportRowActionEnum?>(options, converter);
      }

      jsonTypeInfo.OriginatingResolver = this;
      return jsonTypeInfo;
    }

    /// <summary>
    /// Defines the source generated JSON serialization contract metadata for a given type.
    /// </summary>
    public JsonTypeInfo<global::Galtaro.Data.Dto.Import.ImportRowDecisionDto> ImportRowDecisionDto
    {
      // Same lazy pattern: the first read resolves through the options, and every later read
      // returns the cached field.
      get => _ImportRowDecisionDto ?? (_ImportRowDecisionDto = (JsonTypeInfo<global::Galtaro.Data.Dto.Import.ImportRowDecisionDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Import.ImportRowDecisionDto)));
    }

    /// <summary>
    /// Follows the same construction as Create_ImportProgressDto, applied to ImportRowDecisionDto
    /// with its own property initializer and serialize handler.
    /// </summary>
    private JsonTypeInfo<global::Galtaro.Data.Dto.Import.ImportRowDecisionDto> Create_ImportRowDecisionDto(JsonSerializerOptions options)
    {
      // A runtime converter for ImportRowDecisionDto short-circuits the object description below.
      if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Import.ImportRowDecisionDto>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.Import.ImportRowDecisionDto>? jsonTypeInfo))
      {
        // The object is built with a parameterless constructor and populated through setters, as
        // with the progress DTO.
        var objectInfo = new JsonObjectInfoValues<global::Galtaro.Data.Dto.Import.ImportRowDecisionDto>
        {
          // Deserialization needs this parameterless constructor to create the instance before any
          // property is assigned.
          ObjectCreator = static () => new global::Galtaro.Data.Dto.Import.ImportRowDecisionDto(),
          PropertyMetadataInitializer = _ => ImportRowDecisionDtoPropInit(options),
          ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Import.ImportRowDecisionDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
          SerializeHandler = ImportRowDecisionDtoSerializeHandler,
          PolymorphismOptions = new JsonPolymorphismOptions()
        };

        // The object metadata is bound to these options, and properties are built only when
        // ImportRowDecisionDtoPropInit is invoked.
        jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
        // No type-level number handling, so the options' setting applies.
        jsonTypeInfo.NumberHandling = null;
      }

      // The metadata is marked as coming from this context on both the runtime-converter branch
      // and the default branch.
      jsonTypeInfo.OriginatingResolver = this;
      return jsonTypeInfo;
    }
  }
}
