/*
 * Supplies System.Text.Json metadata and direct writers for entity DTOs as one part of a
 * serializer context. Type-info properties resolve their metadata through Options.GetTypeInfo once
 * and cache it in a backing field. Create_CreateEntityResponseDto builds object metadata for
 * CreateEntityResponseDto unless a runtime custom converter is registered, and attaches the
 * property list from CreateEntityResponseDtoPropInit and the serialize handler. The serialize
 * handlers write whole objects straight to a Utf8JsonWriter with pre-encoded property names, so a
 * DTO change affects both the property metadata and its handler.
 */
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto.Entities;

namespace Galtaro.Api.Client.Serialization;

public partial class EntityJsonContext : JsonSerializerContext
{
	public JsonTypeInfo<CurrentEntityDto> CurrentEntityDto
	{
		// The ??= stores the first lookup in _CurrentEntityDto, so later reads skip the options
		// lookup; the cast holds because GetTypeInfo is asked for exactly this type.
		get => _CurrentEntityDto ??= (JsonTypeInfo<CurrentEntityDto>)Options.GetTypeInfo(typeof(CurrentEntityDto));
	}

	private void ContactTagDtoSerializeHandler(System.Text.Json.Utf8JsonWriter writer, Galtaro.Data.Dto.Entities.ContactTagDto value)
	{
		// A null DTO becomes a JSON null rather than an empty object, so a null element in a list
		// serializes as null.
		if (value is null)
		{
			writer.WriteNullValue();
			return;
		}
		writer.WriteStartObject();
		writer.WriteNumber(PropName_id, value.Id);
		// WriteString writes a JSON null when the string is null, so the name, description and
		// symbol entries are always present in the output.
		writer.WriteString(PropName_name, value.Name);
		writer.WriteString(PropName_description, value.Description);
		writer.WriteString(PropName_symbol, value.Symbol);
		// The three colour values are nullable ints, so they go through JsonSerializer.Serialize
		// with the NullableInt32 metadata instead of WriteNumber; a null BackgroundColor yields
		// null for the backgroundColor entry rather than 0.
		writer.WritePropertyName(PropName_backgroundColor);
		global::System.Text.Json.JsonSerializer.Serialize(writer, value.BackgroundColor, NullableInt32);
		writer.WritePropertyName(PropName_borderColor);
		global::System.Text.Json.JsonSerializer.Serialize(writer, value.BorderColor, NullableInt32);
		writer.WritePropertyName(PropName_textColor);
		global::System.Text.Json.JsonSerializer.Serialize(writer, value.TextColor, NullableInt32);
		writer.WriteNumber(PropName_flavor, value.Flavor);
		writer.WriteEndObject();
	}

	public JsonTypeInfo<CreateEntityResponseDto> CreateEntityResponseDto
	{
		get => _CreateEntityResponseDto ??= (JsonTypeInfo<CreateEntityResponseDto>)Options.GetTypeInfo(typeof(CreateEntityResponseDto));
	}

	private System.Text.Json.Serialization.Metadata.JsonTypeInfo<Galtaro.Data.Dto.Entities.CreateEntityResponseDto> Create_CreateEntityResponseDto(System.Text.Json.JsonSerializerOptions options)
	{
		// If the options carry a runtime converter for this type, that converter's type info is
		// used as is and the object metadata below is never built.
		if (!TryGetTypeInfoForRuntimeCustomConverter<Galtaro.Data.Dto.Entities.CreateEntityResponseDto>(options, out JsonTypeInfo<Galtaro.Data.Dto.Entities.CreateEntityResponseDto> jsonTypeInfo))
		{
			// The object is created through its parameterless constructor, and the property list
			// comes from a lambda, so CreateEntityResponseDtoPropInit runs only when the metadata
			// is configured.
			global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<Galtaro.Data.Dto.Entities.CreateEntityResponseDto> objectInfo = new()
			{
				ObjectCreator = static () => new Galtaro.Data.Dto.Entities.CreateEntityResponseDto(),
				PropertyMetadataInitializer = _ => CreateEntityResponseDtoPropInit(options),
				ConstructorAttributeProviderFactory = static () => typeof(Galtaro.Data.Dto.Entities.CreateEntityResponseDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
				SerializeHandler = CreateEntityResponseDtoSerializeHandler,
				PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
			};
			jsonTypeInfo = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<Galtaro.Data.Dto.Entities.CreateEntityResponseDto>(options, objectInfo);
			// A null NumberHandling leaves the options-level number handling in force for this
			// type.
			jsonTypeInfo.NumberHandling = null;
		}
		// Set in both branches, so the type info is tied to this context even when a custom
		// converter supplied it.
		jsonTypeInfo.OriginatingResolver = this;
		return jsonTypeInfo;
	}

	private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] CreateEntityResponseDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
	{
		// Exactly three entries, one per serialized property, in the same order the serialize
		// handler writes them.
		var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[3];
		properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, new()
		{
			IsProperty = true,
			IsPublic = true,
			IsVirtual = false,
			DeclaringType = typeof(Galtaro.Data.Dto.Entities.CreateEntityResponseDto),
			Converter = null,
			Getter = static obj => ((Galtaro.Data.Dto.Entities.CreateEntityResponseDto)obj).EntityId,
			Setter = static (obj, value) => __set_CreateEntityResponseDto_EntityId((Galtaro.Data.Dto.Entities.CreateEntityResponseDto)obj, value),
			IgnoreCondition = null,
			HasJsonInclude = false,
			IsExtensionData = false,
			NumberHandling = null,
			PropertyName = "EntityId",
			JsonPropertyName = null,
			AttributeProviderFactory = static () => typeof(Galtaro.Data.Dto.Entities.CreateEntityResponseDto).GetProperty("EntityId", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
		});
		properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, new()
		{
			IsProperty = true,
			IsPublic = true,
			IsVirtual = false,
			DeclaringType = typeof(Galtaro.Data.Dto.Entities.CreateEntityResponseDto),
			Converter = null,
			Getter = static obj => ((Galtaro.Data.Dto.Entities.CreateEntityResponseDto)obj).FileAs,
			Setter = static (obj, value) => __set_CreateEntityResponseDto_FileAs((Galtaro.Data.Dto.Entities.CreateEntityResponseDto)obj, value),
			IgnoreCondition = null,
			HasJsonInclude = false,
			IsExtensionData = false,
			NumberHandling = null,
			PropertyName = "FileAs",
			JsonPropertyName = null,
			AttributeProviderFactory = static () => typeof(Galtaro.Data.Dto.Entities.CreateEntityResponseDto).GetProperty("FileAs", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
		});
		// Marking FileAs non-nullable for get and set means that, when the options respect
		// nullable annotations, a null FileAs is rejected on both writing and reading.
		properties[1].IsGetNullable = false;
		properties[1].IsSetNullable = false;
		properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, new()
		{
			IsProperty = true,
			IsPublic = true,
			IsVirtual = false,
			DeclaringType = typeof(Galtaro.Data.Dto.Entities.CreateEntityResponseDto),
			Converter = null,
			Getter = static obj => ((Galtaro.Data.Dto.Entities.CreateEntityResponseDto)obj).Name,
			Setter = static (obj, value) => __set_CreateEntityResponseDto_Name((Galtaro.Data.Dto.Entities.CreateEntityResponseDto)obj, value),
			IgnoreCondition = null,
			HasJsonInclude = false,
			IsExtensionData = false,
			NumberHandling = null,
			PropertyName = "Name",
			JsonPropertyName = null,
			AttributeProviderFactory = static () => typeof(Galtaro.Data.Dto.Entities.CreateEntityResponseDto).GetProperty("Name", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
		});
		// Name gets the same non-nullable treatment as FileAs.
		properties[2].IsGetNullable = false;
		properties[2].IsSetNullable = false;
		return properties;
	}

	private void CreateEntityResponseDtoSerializeHandler(System.Text.Json.Utf8JsonWriter writer, Galtaro.Data.Dto.Entities.CreateEntityResponseDto value)
	{
		if (value is null)
		{
			writer.WriteNullValue();
			return;
		}
		writer.WriteStartObject();
		// EntityId is a plain int, so it goes through WriteNumber directly; the two strings follow
		// in metadata order.
		writer.WriteNumber(PropName_entityId, value.EntityId);
		writer.WriteString(PropName_fileAs, value.FileAs);
		writer.WriteString(PropName_name, value.Name);
		writer.WriteEndObject();
	}
}
