/*
 * Supplies System.Text.Json metadata and direct writers for the corkboard link, morning card and
 * morning sender DTOs, plus a lazily cached type-info accessor for the morning summary. Each
 * public accessor caches the first JsonTypeInfo it gets from Options. Each Create_ method builds
 * object metadata and wires in a property initializer and a serialize handler for that type. The
 * property initializer runs only when the metadata is needed and returns getters, setters and
 * reflection lookups. The serialize handler writes the object field by field using the PropName_
 * names.
 */
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto.Corkboard;

namespace Galtaro.Api.Client.Serialization;

public partial class CorkboardJsonContext
{
	/// <summary>
	/// Builds link metadata in slot order FromCardId, ToCardId, Label, which is the same order the
	/// link serialize handler writes them; the array length of 3 must match the number of slots
	/// filled, or an unset slot stays null.
	/// </summary>
	private static JsonPropertyInfo[] CorkboardLinkSaveDtoPropInit(JsonSerializerOptions options)
	{
		var properties = new JsonPropertyInfo[3];
		// Getter and setter are static casts of the boxed object, so they throw if handed anything
		// other than a CorkboardLinkSaveDto.
		properties[0] = JsonMetadataServices.CreatePropertyInfo<int>(options,
			new JsonPropertyInfoValues<int>
			{
				IsProperty = true, IsPublic = true, IsVirtual = false,
				DeclaringType = typeof(CorkboardLinkSaveDto),
				Converter = null,
				Getter = static obj => ((CorkboardLinkSaveDto)obj).FromCardId,
				Setter = static (obj, value) => ((CorkboardLinkSaveDto)obj).FromCardId = value,
				IgnoreCondition = null, HasJsonInclude = false, IsExtensionData = false, NumberHandling = null,
				PropertyName = "FromCardId", JsonPropertyName = null,
				AttributeProviderFactory = static () => typeof(CorkboardLinkSaveDto).GetProperty("FromCardId", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(int), [], null)
			});
		properties[1] = JsonMetadataServices.CreatePropertyInfo<int>(options,
			new JsonPropertyInfoValues<int>
			{
				IsProperty = true, IsPublic = true, IsVirtual = false,
				DeclaringType = typeof(CorkboardLinkSaveDto),
				Converter = null,
				Getter = static obj => ((CorkboardLinkSaveDto)obj).ToCardId,
				Setter = static (obj, value) => ((CorkboardLinkSaveDto)obj).ToCardId = value,
				IgnoreCondition = null, HasJsonInclude = false, IsExtensionData = false, NumberHandling = null,
				PropertyName = "ToCardId", JsonPropertyName = null,
				AttributeProviderFactory = static () => typeof(CorkboardLinkSaveDto).GetProperty("ToCardId", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(int), [], null)
			});
		// Label gets no nullability flags, unlike the string properties of the morning DTOs, so it
		// keeps the library's default null handling.
		properties[2] = JsonMetadataServices.CreatePropertyInfo<string>(options,
			new JsonPropertyInfoValues<string>
			{
				IsProperty = true, IsPublic = true, IsVirtual = false,
				DeclaringType = typeof(CorkboardLinkSaveDto),
				Converter = null,
				Getter = static obj => ((CorkboardLinkSaveDto)obj).Label,
				Setter = static (obj, value) => ((CorkboardLinkSaveDto)obj).Label = value,
				IgnoreCondition = null, HasJsonInclude = false, IsExtensionData = false, NumberHandling = null,
				PropertyName = "Label", JsonPropertyName = null,
				AttributeProviderFactory = static () => typeof(CorkboardLinkSaveDto).GetProperty("Label", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(string), [], null)
			});
		return properties;
	}

	/// <summary>
	/// Writes a link as a single JSON object with three members and no checks beyond the top-level
	/// null; for example FromCardId 4, ToCardId 9 and a null Label produce the numbers 4 and 9
	/// followed by a JSON null for the label.
	/// </summary>
	private void CorkboardLinkSaveDtoSerializeHandler(Utf8JsonWriter writer, CorkboardLinkSaveDto? value)
	{
		// A null DTO becomes a JSON null literal rather than an empty object, and nothing else is
		// written.
		if (value == null) { writer.WriteNullValue(); return; }
		writer.WriteStartObject();
		writer.WriteNumber(PropName_fromCardId, value.FromCardId);
		writer.WriteNumber(PropName_toCardId, value.ToCardId);
		// Utf8JsonWriter.WriteString writes JSON null when the string is null, so a missing label
		// does not throw here.
		writer.WriteString(PropName_label, value.Label);
		writer.WriteEndObject();
	}

	/// <summary>Card projection for the morning summary.</summary>
	public JsonTypeInfo<CorkboardMorningCardDto> CorkboardMorningCardDto
		=> _CorkboardMorningCardDto ??= (JsonTypeInfo<CorkboardMorningCardDto>)Options.GetTypeInfo(
			typeof(CorkboardMorningCardDto));

	/// <summary>
	/// Returns the morning card metadata tied to this context; the property, constructor and
	/// serialize settings below apply only when the converter lookup does not already supply a type
	/// info.
	/// </summary>
	private JsonTypeInfo<CorkboardMorningCardDto> Create_CorkboardMorningCardDto(JsonSerializerOptions options)
	{
		// When this call returns true, objectInfo comes from the out parameter and the whole
		// metadata block is skipped; only the resolver assignment below still runs.
		if (!TryGetTypeInfoForRuntimeCustomConverter<CorkboardMorningCardDto>(options, out var objectInfo))
		{
			var objectInfoValues = new JsonObjectInfoValues<CorkboardMorningCardDto>
			{
				ObjectCreator = static () => new CorkboardMorningCardDto(),
				ObjectWithParameterizedConstructorCreator = null,
				PropertyMetadataInitializer = _ => CorkboardMorningCardDtoPropInit(options),
				ConstructorParameterMetadataInitializer = null,
				ConstructorAttributeProviderFactory = () => typeof(CorkboardMorningCardDto).GetConstructor(
					bindingAttr: BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, [], null)!,
				SerializeHandler = CorkboardMorningCardDtoSerializeHandler,
				PolymorphismOptions = new JsonPolymorphismOptions(),
				TypeClassifierFactory = null
			};

			objectInfo = JsonMetadataServices.CreateObjectInfo<CorkboardMorningCardDto>(options,
				objectInfoValues);
			// Leaves number handling at its default for the object as a whole; each property also
			// passes NumberHandling as null.
			objectInfo.NumberHandling = default;
		}
		// Set on both paths so that the returned info, including one obtained through the
		// converter lookup, reports this context as its resolver.
		objectInfo.OriginatingResolver = this;
		return objectInfo;
	}

	/// <summary>
	/// Card metadata has four slots, Id, Title, Why and RecordCaption, in the same order the card
	/// serialize handler writes them.
	/// </summary>
	private static JsonPropertyInfo[] CorkboardMorningCardDtoPropInit(JsonSerializerOptions options)
	{
		var properties = new JsonPropertyInfo[4];
		properties[0] = JsonMetadataServices.CreatePropertyInfo<int>(options,
			new JsonPropertyInfoValues<int>
			{
				IsProperty = true,
				IsPublic = true,
				IsVirtual = false,
				DeclaringType = typeof(CorkboardMorningCardDto),
				Converter = null,
				Getter = static obj => ((CorkboardMorningCardDto)obj).Id,
				Setter = static (obj, value) => ((CorkboardMorningCardDto)obj).Id = value,
				IgnoreCondition = null,
				HasJsonInclude = false,
				IsExtensionData = false,
				NumberHandling = null,
				PropertyName = "Id",
				JsonPropertyName = null,
				AttributeProviderFactory = static () => typeof(CorkboardMorningCardDto).GetProperty("Id",
					BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(int), [], null)
			});
		properties[1] = JsonMetadataServices.CreatePropertyInfo<string>(options,
			new JsonPropertyInfoValues<string>
			{
				IsProperty = true,
				IsPublic = true,
				IsVirtual = false,
				DeclaringType = typeof(CorkboardMorningCardDto),
				Converter = null,
				Getter = static obj => ((CorkboardMorningCardDto)obj).Title,
				Setter = static (obj, value) => ((CorkboardMorningCardDto)obj).Title = value,
				IgnoreCondition = null,
				HasJsonInclude = false,
				IsExtensionData = false,
				NumberHandling = null,
				PropertyName = "Title",
				JsonPropertyName = null,
				AttributeProviderFactory = static () => typeof(CorkboardMorningCardDto).GetProperty("Title",
					BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(string), [], null)
			});
		// Title is flagged non-nullable for both reading and writing, so when the serializer
		// respects nullable annotations, a null Title is treated as an error rather than written
		// or accepted.
		var morningCardTitleInfo = properties[1];
		morningCardTitleInfo.IsGetNullable = false;
		morningCardTitleInfo.IsSetNullable = false;
		properties[2] = JsonMetadataServices.CreatePropertyInfo<string>(options,
			new JsonPropertyInfoValues<string>
			{
				IsProperty = true,
				IsPublic = true,
				IsVirtual = false,
				DeclaringType = typeof(CorkboardMorningCardDto),
				Converter = null,
				Getter = static obj => ((CorkboardMorningCardDto)obj).Why,
				Setter = static (obj, value) => ((CorkboardMorningCardDto)obj).Why = value,
				IgnoreCondition = null,
				HasJsonInclude = false,
				IsExtensionData = false,
				NumberHandling = null,
				PropertyName = "Why",
				JsonPropertyName = null,
				AttributeProviderFactory = static () => typeof(CorkboardMorningCardDto).GetProperty("Why",
					BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(string), [], null)
			});
		// Why gets the same non-nullable flags as Title, and both flags are set right after the
		// slot is filled.
		var morningCardWhyInfo = properties[2];
		morningCardWhyInfo.IsGetNullable = false;
		morningCardWhyInfo.IsSetNullable = false;
		// RecordCaption is the one card string left without the non-nullable flags, so null stays
		// permitted for it.
		properties[3] = JsonMetadataServices.CreatePropertyInfo<string>(options,
			new JsonPropertyInfoValues<string>
			{
				IsProperty = true,
				IsPublic = true,
				IsVirtual = false,
				DeclaringType = typeof(CorkboardMorningCardDto),
				Converter = null,
				Getter = static obj => ((CorkboardMorningCardDto)obj).RecordCaption,
				Setter = static (obj, value) => ((CorkboardMorningCardDto)obj).RecordCaption = value,
				IgnoreCondition = null,
				HasJsonInclude = false,
				IsExtensionData = false,
				NumberHandling = null,
				PropertyName = "RecordCaption",
				JsonPropertyName = null,
				AttributeProviderFactory = static () => typeof(CorkboardMorningCardDto).GetProperty("RecordCaption",
					BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(string), [], null)
			});
		return properties;
	}

	/// <summary>
	/// Writes the four card members in metadata order; string members go through WriteString, so a
	/// null string is written as JSON null by this handler even though Title and Why are flagged
	/// non-nullable.
	/// </summary>
	private void CorkboardMorningCardDtoSerializeHandler(Utf8JsonWriter writer, CorkboardMorningCardDto? value)
	{
		if (value == null)
		{
			writer.WriteNullValue();
			return;
		}

		writer.WriteStartObject();
		writer.WriteNumber(PropName_id, value.Id);
		writer.WriteString(PropName_title, value.Title);
		writer.WriteString(PropName_why, value.Why);
		writer.WriteString(PropName_recordCaption, value.RecordCaption);
		writer.WriteEndObject();
	}

	/// <summary>Per-sender count for the morning summary.</summary>
	public JsonTypeInfo<CorkboardMorningSenderDto> CorkboardMorningSenderDto
		=> _CorkboardMorningSenderDto ??= (JsonTypeInfo<CorkboardMorningSenderDto>)Options.GetTypeInfo(
			typeof(CorkboardMorningSenderDto));

	/// <summary>
	/// Follows the same steps as the card factory: converter lookup first, then object metadata
	/// with a parameterless creator and this type's handler, and finally the resolver is set on
	/// either path.
	/// </summary>
	private JsonTypeInfo<CorkboardMorningSenderDto> Create_CorkboardMorningSenderDto(JsonSerializerOptions options)
	{
		if (!TryGetTypeInfoForRuntimeCustomConverter<CorkboardMorningSenderDto>(options, out var objectInfo))
		{
			var objectInfoValues = new JsonObjectInfoValues<CorkboardMorningSenderDto>
			{
				ObjectCreator = static () => new CorkboardMorningSenderDto(),
				ObjectWithParameterizedConstructorCreator = null,
				PropertyMetadataInitializer = _ => CorkboardMorningSenderDtoPropInit(options),
				ConstructorParameterMetadataInitializer = null,
				ConstructorAttributeProviderFactory = () => typeof(CorkboardMorningSenderDto).GetConstructor(
					bindingAttr: BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, [], null)!,
				SerializeHandler = CorkboardMorningSenderDtoSerializeHandler,
				PolymorphismOptions = new JsonPolymorphismOptions(),
				TypeClassifierFactory = null
			};

			objectInfo = JsonMetadataServices.CreateObjectInfo<CorkboardMorningSenderDto>(options,
				objectInfoValues);
			objectInfo.NumberHandling = default;
		}
		objectInfo.OriginatingResolver = this;
		return objectInfo;
	}

	/// <summary>
	/// Sender metadata has two slots, Name then Count; the handler writes them in that same order.
	/// </summary>
	private static JsonPropertyInfo[] CorkboardMorningSenderDtoPropInit(JsonSerializerOptions options)
	{
		var properties = new JsonPropertyInfo[2];
		properties[0] = JsonMetadataServices.CreatePropertyInfo<string>(options,
			new JsonPropertyInfoValues<string>
			{
				IsProperty = true,
				IsPublic = true,
				IsVirtual = false,
				DeclaringType = typeof(CorkboardMorningSenderDto),
				Converter = null,
				Getter = static obj => ((CorkboardMorningSenderDto)obj).Name,
				Setter = static (obj, value) => ((CorkboardMorningSenderDto)obj).Name = value,
				IgnoreCondition = null,
				HasJsonInclude = false,
				IsExtensionData = false,
				NumberHandling = null,
				PropertyName = "Name",
				JsonPropertyName = null,
				AttributeProviderFactory = static () => typeof(CorkboardMorningSenderDto).GetProperty("Name",
					BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(string), [], null)
			});
		// Name is flagged non-nullable for get and set, while Count, as an int, cannot hold null
		// at all.
		var senderNameInfo = properties[0];
		senderNameInfo.IsGetNullable = false;
		senderNameInfo.IsSetNullable = false;
		properties[1] = JsonMetadataServices.CreatePropertyInfo<int>(options,
			new JsonPropertyInfoValues<int>
			{
				IsProperty = true,
				IsPublic = true,
				IsVirtual = false,
				DeclaringType = typeof(CorkboardMorningSenderDto),
				Converter = null,
				Getter = static obj => ((CorkboardMorningSenderDto)obj).Count,
				Setter = static (obj, value) => ((CorkboardMorningSenderDto)obj).Count = value,
				IgnoreCondition = null,
				HasJsonInclude = false,
				IsExtensionData = false,
				NumberHandling = null,
				PropertyName = "Count",
				JsonPropertyName = null,
				AttributeProviderFactory = static () => typeof(CorkboardMorningSenderDto).GetProperty("Count",
					BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(int), [], null)
			});
		return properties;
	}

	/// <summary>
	/// Writes a sender as an object with a name string and an integer count; for example Name "Ops"
	/// with Count 3 gives a two-member object with "Ops" and 3.
	/// </summary>
	private void CorkboardMorningSenderDtoSerializeHandler(Utf8JsonWriter writer, CorkboardMorningSenderDto? value)
	{
		if (value == null)
		{
			writer.WriteNullValue();
			return;
		}

		writer.WriteStartObject();
		writer.WriteString(PropName_name, value.Name);
		writer.WriteNumber(PropName_count, value.Count);
		writer.WriteEndObject();
	}

	/// <summary>The whole morning summary envelope.</summary>
	public JsonTypeInfo<CorkboardMorningSummaryDto> CorkboardMorningSummaryDto
		=> _CorkboardMorningSummaryDto ??= (JsonTypeInfo<CorkboardMorningSummaryDto>)Options.GetTypeInfo(
			typeof(CorkboardMorningSummaryDto));
}
