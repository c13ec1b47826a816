/*
 * Supplies System.Text.Json metadata for several List<T> DTO types, so that lists of order roles,
 * return reasons, battery plan continuations, pet summaries, send methods and search column
 * filters can be written as JSON arrays. Each public property caches the JsonTypeInfo that the
 * context's Options return for its list type. Each Create_ method first defers to any runtime
 * custom converter in the options; otherwise it builds list metadata around a serialize handler.
 * That handler writes the array by passing every element to the element type's own handler.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.PetContainment;
using Galtaro.Data.Dto.Search;
using Galtaro.Data.Dto.Shared;

namespace Galtaro.Api.Client.Serialization;

public partial class OrderJsonContext : JsonSerializerContext
{
	/// <summary>
	/// Returns a converter-backed JsonTypeInfo when the options carry a custom converter for
	/// List&lt;OrderRoleDto&gt;, and the collection setup below is skipped in that case.
	/// </summary>
	private JsonTypeInfo<List<OrderRoleDto>> Create_ListOrderRoleDto(JsonSerializerOptions options)
	{
		if (!TryGetTypeInfoForRuntimeCustomConverter<List<OrderRoleDto>>(options, out JsonTypeInfo<List<OrderRoleDto>> jsonTypeInfo))
		{
			// ObjectCreator yields the empty list that deserialization fills. SerializeHandler is
			// the direct writing path. Empty polymorphism options mean no type discriminator is
			// written or expected.
			JsonCollectionInfoValues<List<OrderRoleDto>> collectionInfo = new JsonCollectionInfoValues<List<OrderRoleDto>>
			{
				ObjectCreator = () => new List<OrderRoleDto>(),
				SerializeHandler = ListOrderRoleDtoSerializeHandler,
				PolymorphismOptions = new JsonPolymorphismOptions()
			};
			// Pairing the list type with its element type lets element metadata be resolved
			// through the same options.
			jsonTypeInfo = JsonMetadataServices.CreateListInfo<List<OrderRoleDto>, OrderRoleDto>(options, collectionInfo);
			// A null value sets no per-type number handling, so whatever the options specify
			// applies.
			jsonTypeInfo.NumberHandling = null;
		}
		// Runs on both branches, so converter-backed info is also tagged with this context as its
		// source.
		jsonTypeInfo.OriginatingResolver = this;
		return jsonTypeInfo;
	}

	/// <summary>
	/// A null list becomes JSON null rather than an empty array. An empty list becomes []. A list
	/// of two roles becomes [ {…}, {…} ], in index order.
	/// </summary>
	private void ListOrderRoleDtoSerializeHandler(Utf8JsonWriter writer, List<OrderRoleDto> value)
	{
		if (value == null)
		{
			writer.WriteNullValue();
			return;
		}
		writer.WriteStartArray();
		for (int i = 0; i < value.Count; i++)
		{
			// Each element, including a null one, is passed as-is to the element handler, which
			// decides how it is written.
			OrderRoleDtoSerializeHandler(writer, value[i]);
		}
		writer.WriteEndArray();
	}

	/// <summary>
	/// The first read fetches and casts the metadata and stores it in the backing field. Later
	/// reads return the stored instance. Two threads racing on the first read may each fetch it,
	/// and the last assignment is kept.
	/// </summary>
	public JsonTypeInfo<List<ReturnReasonDto>> ListReturnReasonDto => _ListReturnReasonDto ?? (_ListReturnReasonDto = (JsonTypeInfo<List<ReturnReasonDto>>)base.Options.GetTypeInfo(typeof(List<ReturnReasonDto>)));

	private JsonTypeInfo<List<ReturnReasonDto>> Create_ListReturnReasonDto(JsonSerializerOptions options)
	{
		// Same converter check as for order roles. A converter registered for
		// List<ReturnReasonDto> takes precedence over the handler below.
		if (!TryGetTypeInfoForRuntimeCustomConverter<List<ReturnReasonDto>>(options, out JsonTypeInfo<List<ReturnReasonDto>> jsonTypeInfo))
		{
			JsonCollectionInfoValues<List<ReturnReasonDto>> collectionInfo = new JsonCollectionInfoValues<List<ReturnReasonDto>>
			{
				ObjectCreator = () => new List<ReturnReasonDto>(),
				SerializeHandler = ListReturnReasonDtoSerializeHandler,
				PolymorphismOptions = new JsonPolymorphismOptions()
			};
			jsonTypeInfo = JsonMetadataServices.CreateListInfo<List<ReturnReasonDto>, ReturnReasonDto>(options, collectionInfo);
			jsonTypeInfo.NumberHandling = null;
		}
		jsonTypeInfo.OriginatingResolver = this;
		return jsonTypeInfo;
	}

	/// <summary>
	/// Null writes JSON null; otherwise every reason is written in list order inside one array.
	/// </summary>
	private void ListReturnReasonDtoSerializeHandler(Utf8JsonWriter writer, List<ReturnReasonDto> value)
	{
		if (value == null)
		{
			writer.WriteNullValue();
			return;
		}
		writer.WriteStartArray();
		for (int i = 0; i < value.Count; i++)
		{
			ReturnReasonDtoSerializeHandler(writer, value[i]);
		}
		writer.WriteEndArray();
	}

	/// <summary>
	/// Caches the battery-plan-continuation list metadata on first access, the same way as the
	/// other properties.
	/// </summary>
	public JsonTypeInfo<List<ContinuationOfBatteryPlanDto>> ListContinuationOfBatteryPlanDto => _ListContinuationOfBatteryPlanDto ?? (_ListContinuationOfBatteryPlanDto = (JsonTypeInfo<List<ContinuationOfBatteryPlanDto>>)base.Options.GetTypeInfo(typeof(List<ContinuationOfBatteryPlanDto>)));

	private JsonTypeInfo<List<ContinuationOfBatteryPlanDto>> Create_ListContinuationOfBatteryPlanDto(JsonSerializerOptions options)
	{
		// Falls back to building list metadata only when no runtime custom converter applies to
		// this list type.
		if (!TryGetTypeInfoForRuntimeCustomConverter<List<ContinuationOfBatteryPlanDto>>(options, out JsonTypeInfo<List<ContinuationOfBatteryPlanDto>> jsonTypeInfo))
		{
			JsonCollectionInfoValues<List<ContinuationOfBatteryPlanDto>> collectionInfo = new JsonCollectionInfoValues<List<ContinuationOfBatteryPlanDto>>
			{
				ObjectCreator = () => new List<ContinuationOfBatteryPlanDto>(),
				SerializeHandler = ListContinuationOfBatteryPlanDtoSerializeHandler,
				PolymorphismOptions = new JsonPolymorphismOptions()
			};
			jsonTypeInfo = JsonMetadataServices.CreateListInfo<List<ContinuationOfBatteryPlanDto>, ContinuationOfBatteryPlanDto>(options, collectionInfo);
			jsonTypeInfo.NumberHandling = null;
		}
		jsonTypeInfo.OriginatingResolver = this;
		return jsonTypeInfo;
	}

	/// <summary>
	/// Writes null for a null list; otherwise it writes an array whose items come from
	/// ContinuationOfBatteryPlanDtoSerializeHandler.
	/// </summary>
	private void ListContinuationOfBatteryPlanDtoSerializeHandler(Utf8JsonWriter writer, List<ContinuationOfBatteryPlanDto> value)
	{
		if (value == null)
		{
			writer.WriteNullValue();
			return;
		}
		writer.WriteStartArray();
		for (int i = 0; i < value.Count; i++)
		{
			ContinuationOfBatteryPlanDtoSerializeHandler(writer, value[i]);
		}
		writer.WriteEndArray();
	}

	/// <summary>
	/// Caches the pet summary list metadata on first access.
	/// </summary>
	public JsonTypeInfo<List<PetLiteDto>> ListPetLiteDto => _ListPetLiteDto ?? (_ListPetLiteDto = (JsonTypeInfo<List<PetLiteDto>>)base.Options.GetTypeInfo(typeof(List<PetLiteDto>)));

	private JsonTypeInfo<List<PetLiteDto>> Create_ListPetLiteDto(JsonSerializerOptions options)
	{
		if (!TryGetTypeInfoForRuntimeCustomConverter<List<PetLiteDto>>(options, out JsonTypeInfo<List<PetLiteDto>> jsonTypeInfo))
		{
			JsonCollectionInfoValues<List<PetLiteDto>> collectionInfo = new JsonCollectionInfoValues<List<PetLiteDto>>
			{
				ObjectCreator = () => new List<PetLiteDto>(),
				SerializeHandler = ListPetLiteDtoSerializeHandler,
				PolymorphismOptions = new JsonPolymorphismOptions()
			};
			// The element type PetLiteDto is passed separately so element metadata comes from the
			// options.
			jsonTypeInfo = JsonMetadataServices.CreateListInfo<List<PetLiteDto>, PetLiteDto>(options, collectionInfo);
			jsonTypeInfo.NumberHandling = null;
		}
		jsonTypeInfo.OriginatingResolver = this;
		return jsonTypeInfo;
	}

	/// <summary>
	/// A null list gives JSON null; three pets give a three-item array in index order.
	/// </summary>
	private void ListPetLiteDtoSerializeHandler(Utf8JsonWriter writer, List<PetLiteDto> value)
	{
		if (value == null)
		{
			writer.WriteNullValue();
			return;
		}
		writer.WriteStartArray();
		for (int i = 0; i < value.Count; i++)
		{
			PetLiteDtoSerializeHandler(writer, value[i]);
		}
		writer.WriteEndArray();
	}

	/// <summary>
	/// Caches the send method list metadata on first access.
	/// </summary>
	public JsonTypeInfo<List<SendMethodDto>> ListSendMethodDto => _ListSendMethodDto ?? (_ListSendMethodDto = (JsonTypeInfo<List<SendMethodDto>>)base.Options.GetTypeInfo(typeof(List<SendMethodDto>)));

	private JsonTypeInfo<List<SendMethodDto>> Create_ListSendMethodDto(JsonSerializerOptions options)
	{
		if (!TryGetTypeInfoForRuntimeCustomConverter<List<SendMethodDto>>(options, out JsonTypeInfo<List<SendMethodDto>> jsonTypeInfo))
		{
			JsonCollectionInfoValues<List<SendMethodDto>> collectionInfo = new JsonCollectionInfoValues<List<SendMethodDto>>
			{
				ObjectCreator = () => new List<SendMethodDto>(),
				SerializeHandler = ListSendMethodDtoSerializeHandler,
				PolymorphismOptions = new JsonPolymorphismOptions()
			};
			// List metadata for SendMethodDto is built only on the non-converter path, with no
			// per-type number handling.
			jsonTypeInfo = JsonMetadataServices.CreateListInfo<List<SendMethodDto>, SendMethodDto>(options, collectionInfo);
			jsonTypeInfo.NumberHandling = null;
		}
		jsonTypeInfo.OriginatingResolver = this;
		return jsonTypeInfo;
	}

	/// <summary>
	/// Writes JSON null or an array of send methods, one element handler call per index.
	/// </summary>
	private void ListSendMethodDtoSerializeHandler(Utf8JsonWriter writer, List<SendMethodDto> value)
	{
		if (value == null)
		{
			writer.WriteNullValue();
			return;
		}
		writer.WriteStartArray();
		for (int i = 0; i < value.Count; i++)
		{
			SendMethodDtoSerializeHandler(writer, value[i]);
		}
		writer.WriteEndArray();
	}

	/// <summary>
	/// Caches the search column filter list metadata on first access.
	/// </summary>
	public JsonTypeInfo<List<SearchColumnFilter>> ListSearchColumnFilter => _ListSearchColumnFilter ?? (_ListSearchColumnFilter = (JsonTypeInfo<List<SearchColumnFilter>>)base.Options.GetTypeInfo(typeof(List<SearchColumnFilter>)));

	private JsonTypeInfo<List<SearchColumnFilter>> Create_ListSearchColumnFilter(JsonSerializerOptions options)
	{
		// A custom converter for List<SearchColumnFilter> found in the options replaces the
		// handler-based metadata.
		if (!TryGetTypeInfoForRuntimeCustomConverter<List<SearchColumnFilter>>(options, out JsonTypeInfo<List<SearchColumnFilter>> jsonTypeInfo))
		{
			JsonCollectionInfoValues<List<SearchColumnFilter>> collectionInfo = new JsonCollectionInfoValues<List<SearchColumnFilter>>
			{
				ObjectCreator = () => new List<SearchColumnFilter>(),
				SerializeHandler = ListSearchColumnFilterSerializeHandler,
				PolymorphismOptions = new JsonPolymorphismOptions()
			};
			jsonTypeInfo = JsonMetadataServices.CreateListInfo<List<SearchColumnFilter>, SearchColumnFilter>(options, collectionInfo);
			jsonTypeInfo.NumberHandling = null;
		}
		jsonTypeInfo.OriginatingResolver = this;
		return jsonTypeInfo;
	}

	/// <summary>
	/// A null filter list becomes JSON null, and an empty one becomes []. Otherwise the filters are
	/// written in order through SearchColumnFilterSerializeHandler.
	/// </summary>
	private void ListSearchColumnFilterSerializeHandler(Utf8JsonWriter writer, List<SearchColumnFilter> value)
	{
		if (value == null)
		{
			writer.WriteNullValue();
			return;
		}
		writer.WriteStartArray();
		for (int i = 0; i < value.Count; i++)
		{
			SearchColumnFilterSerializeHandler(writer, value[i]);
		}
		writer.WriteEndArray();
	}

	/// <summary>
	/// Same lazy caching for List&lt;NamedLookupDto&gt;: fetched from Options on first read, then
	/// reused.
	/// </summary>
	public JsonTypeInfo<List<NamedLookupDto>> ListNamedLookupDto => _ListNamedLookupDto ?? (_ListNamedLookupDto = (JsonTypeInfo<List<NamedLookupDto>>)base.Options.GetTypeInfo(typeof(List<NamedLookupDto>)));
}
