/*
 * Supplies System.Text.Json metadata and write logic for lists of maintenance admin DTOs, as one
 * part of the LookupAdminJsonContext partial class. Each list type follows the same pattern. A
 * public property fetches the JsonTypeInfo from Options on first use and caches it. A Create_
 * method builds list metadata unless a runtime custom converter supplies it. A serialize handler
 * writes the list as a JSON array, passing each element to the class's per-element handler, and
 * the Create_ method registers that handler as the SerializeHandler so these lists can be written
 * directly.
 */
#pragma warning disable CS8618, CS0649
#nullable disable annotations // Fix CS8632 error. Workaround for https://github.com/dotnet/roslyn/issues/75882
namespace Galtaro.Api.Client.Serialization
{
    public partial class LookupAdminJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Builds the metadata for List&lt;PostalCodeAdminDto&gt; from the given options and tags
        /// it with this context as its origin before returning it.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Maintenance.PostalCodeAdminDto>> Create_ListPostalCodeAdminDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // When this check succeeds, its out value is used unchanged and the list-specific
            // setup below is skipped; only the OriginatingResolver assignment still applies.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Maintenance.PostalCodeAdminDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Maintenance.PostalCodeAdminDto>> jsonTypeInfo))
            {
                // Collection metadata for a List<T> needs a way to create an empty list when
                // reading and, optionally, a direct write routine; no polymorphism is configured
                // and no type classifier is supplied.
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Maintenance.PostalCodeAdminDto>> objectInfo = new()
                {
                    ObjectCreator = static () => new global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Maintenance.PostalCodeAdminDto>(),
                    SerializeHandler = ListPostalCodeAdminDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };
                // CreateListInfo pairs the list type with its element type, so the library can
                // look up the element's metadata through the same options when it reads a JSON
                // array.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Maintenance.PostalCodeAdminDto>, global::Galtaro.Data.Dto.Maintenance.PostalCodeAdminDto>(options, objectInfo);
                // A null NumberHandling sets no override at the type level, so number handling for
                // this list comes from the options.
                jsonTypeInfo.NumberHandling = null;
            }

            // Runs on both paths, so metadata from a runtime converter is also recorded as coming
            // from this context.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Writes a List&lt;PostalCodeAdminDto&gt; directly to the writer without going back
        /// through the serializer's converter lookup for the list itself.
        /// </summary>
        private void ListPostalCodeAdminDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Maintenance.PostalCodeAdminDto> value)
        {
            // A null list becomes the JSON literal null rather than an empty array, so null and
            // empty stay distinct: null writes null and an empty list writes [].
            if (value == null)
            {
                writer.WriteNullValue();
            }
            else
            {
                writer.WriteStartArray();
                // The count is read once before the loop and the items are accessed by index,
                // which avoids allocating an enumerator; for a list of 3 items the loop runs with
                // i = 0, 1, 2 and then writes the closing bracket.
                int count = value.Count;
                for (int i = 0; i < count; i++)
                {
                    // Each element, including any null entry, goes to the element handler, which
                    // decides how that element is written.
                    PostalCodeAdminDtoSerializeHandler(writer, value[i]);
                }

                writer.WriteEndArray();
            }
        }

        /// <summary>
        /// Returns the cached metadata when the backing field is set; otherwise it asks
        /// Options.GetTypeInfo for List&lt;PostalCodeLocationAdminDto&gt;, casts the result to the
        /// generic JsonTypeInfo, stores it, and returns it, so later reads skip the lookup.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Maintenance.PostalCodeLocationAdminDto>> ListPostalCodeLocationAdminDto => _ListPostalCodeLocationAdminDto ?? (_ListPostalCodeLocationAdminDto = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Maintenance.PostalCodeLocationAdminDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Maintenance.PostalCodeLocationAdminDto>)));

        /// <summary>
        /// Same construction as the postal-code list, for List&lt;PostalCodeLocationAdminDto&gt;;
        /// the options passed in are the ones the resulting metadata is bound to.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Maintenance.PostalCodeLocationAdminDto>> Create_ListPostalCodeLocationAdminDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Maintenance.PostalCodeLocationAdminDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Maintenance.PostalCodeLocationAdminDto>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Maintenance.PostalCodeLocationAdminDto>> objectInfo = new()
                {
                    ObjectCreator = static () => new global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Maintenance.PostalCodeLocationAdminDto>(),
                    SerializeHandler = ListPostalCodeLocationAdminDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Maintenance.PostalCodeLocationAdminDto>, global::Galtaro.Data.Dto.Maintenance.PostalCodeLocationAdminDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            // The origin is set after the branch, so metadata from a runtime converter carries
            // this context too.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Writes null for a null list; otherwise it writes an array whose entries are, in list
        /// order, the outputs of the location element handler.
        /// </summary>
        private void ListPostalCodeLocationAdminDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Maintenance.PostalCodeLocationAdminDto> value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
            }
            else
            {
                writer.WriteStartArray();
                // With two locations, count is 2, the handler runs for indexes 0 and 1, and the
                // output is the opening bracket, two element values, then the closing bracket.
                int count = value.Count;
                for (int i = 0; i < count; i++)
                {
                    PostalCodeLocationAdminDtoSerializeHandler(writer, value[i]);
                }

                writer.WriteEndArray();
            }
        }

        /// <summary>
        /// Lazily resolves and caches the metadata for List&lt;PriceMultiplierAdminDto&gt;; the
        /// cast holds as long as Options returns metadata for exactly the requested type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Maintenance.PriceMultiplierAdminDto>> ListPriceMultiplierAdminDto => _ListPriceMultiplierAdminDto ?? (_ListPriceMultiplierAdminDto = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Maintenance.PriceMultiplierAdminDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Maintenance.PriceMultiplierAdminDto>)));

        /// <summary>
        /// Builds list metadata for price multipliers, or uses the metadata found by the runtime
        /// converter check, and then tags it with this context.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Maintenance.PriceMultiplierAdminDto>> Create_ListPriceMultiplierAdminDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Maintenance.PriceMultiplierAdminDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Maintenance.PriceMultiplierAdminDto>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Maintenance.PriceMultiplierAdminDto>> objectInfo = new()
                {
                    ObjectCreator = static () => new global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Maintenance.PriceMultiplierAdminDto>(),
                    SerializeHandler = ListPriceMultiplierAdminDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Maintenance.PriceMultiplierAdminDto>, global::Galtaro.Data.Dto.Maintenance.PriceMultiplierAdminDto>(options, objectInfo);
                // Leaving NumberHandling null means any numeric handling comes from the options or
                // from the element metadata, not from the list.
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Writes price multiplier lists element by element in index order; a null list is written
        /// as null and the element handler is never called.
        /// </summary>
        private void ListPriceMultiplierAdminDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Maintenance.PriceMultiplierAdminDto> value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
            }
            else
            {
                writer.WriteStartArray();
                // The loop bound is fixed at this value, so it matches the list's size when
                // writing starts.
                int count = value.Count;
                for (int i = 0; i < count; i++)
                {
                    PriceMultiplierAdminDtoSerializeHandler(writer, value[i]);
                }

                writer.WriteEndArray();
            }
        }

        /// <summary>
        /// Cached accessor for List&lt;ProductFilterAdminDto&gt; metadata; the first read asks
        /// Options, and each later read returns the stored field.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Maintenance.ProductFilterAdminDto>> ListProductFilterAdminDto => _ListProductFilterAdminDto ?? (_ListProductFilterAdminDto = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Maintenance.ProductFilterAdminDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Maintenance.ProductFilterAdminDto>)));

        /// <summary>
        /// Creates the product filter list metadata using the same steps as the other lists:
        /// converter check, collection values, CreateListInfo, origin tag.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Maintenance.ProductFilterAdminDto>> Create_ListProductFilterAdminDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Maintenance.ProductFilterAdminDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Maintenance.ProductFilterAdminDto>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Maintenance.ProductFilterAdminDto>> objectInfo = new()
                {
                    ObjectCreator = static () => new global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Maintenance.ProductFilterAdminDto>(),
                    SerializeHandler = ListProductFilterAdminDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Maintenance.ProductFilterAdminDto>, global::Galtaro.Data.Dto.Maintenance.ProductFilterAdminDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            // Marks the metadata as produced by this context whichever branch created it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// For an empty product filter list, only the opening and closing brackets are written,
        /// because the loop body never runs when count is 0.
        /// </summary>
        private void ListProductFilterAdminDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Maintenance.ProductFilterAdminDto> value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
            }
            else
            {
                writer.WriteStartArray();
                int count = value.Count;
                for (int i = 0; i < count; i++)
                {
                    ProductFilterAdminDtoSerializeHandler(writer, value[i]);
                }

                writer.WriteEndArray();
            }
        }

        /// <summary>
        /// Lazy, cached metadata for List&lt;RelationshipTypeAdminDto&gt;, resolved through
        /// Options.GetTypeInfo on first access.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Maintenance.RelationshipTypeAdminDto>> ListRelationshipTypeAdminDto => _ListRelationshipTypeAdminDto ?? (_ListRelationshipTypeAdminDto = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Maintenance.RelationshipTypeAdminDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Maintenance.RelationshipTypeAdminDto>)));

        /// <summary>
        /// Builds relationship type list metadata bound to the given options, unless the runtime
        /// converter check already provides it.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Maintenance.RelationshipTypeAdminDto>> Create_ListRelationshipTypeAdminDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Maintenance.RelationshipTypeAdminDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Maintenance.RelationshipTypeAdminDto>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Maintenance.RelationshipTypeAdminDto>> objectInfo = new()
                {
                    ObjectCreator = static () => new global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Maintenance.RelationshipTypeAdminDto>(),
                    SerializeHandler = ListRelationshipTypeAdminDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Maintenance.RelationshipTypeAdminDto>, global::Galtaro.Data.Dto.Maintenance.RelationshipTypeAdminDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            // The origin tag is set for both the converter path and the built metadata.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Writes relationship type lists as arrays in index order, or as null when the list itself
        /// is null.
        /// </summary>
        private void ListRelationshipTypeAdminDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Maintenance.RelationshipTypeAdminDto> value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
            }
            else
            {
                writer.WriteStartArray();
                int count = value.Count;
                for (int i = 0; i < count; i++)
                {
                    // Element output is left entirely to the element handler; this method only
                    // adds the surrounding array brackets.
                    RelationshipTypeAdminDtoSerializeHandler(writer, value[i]);
                }

                writer.WriteEndArray();
            }
        }

        /// <summary>
        /// Cached accessor for List&lt;ScheduleGroupAdminDto&gt; metadata. It follows the same
        /// pattern as the accessors above: it reads the backing field, and when that is empty it
        /// fetches the metadata from Options, casts it, stores it, and returns it.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Maintenance.ScheduleGroupAdminDto>> ListScheduleGroupAdminDto => _ListScheduleGroupAdminDto ?? (_ListScheduleGroupAdminDto = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Maintenance.ScheduleGroupAdminDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Maintenance.ScheduleGroupAdminDto>)));
    }
}
