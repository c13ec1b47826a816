/*
 * Supplies System.Text.Json serialization metadata for two read-only list types, two concrete List
 * types and one account DTO. Each public property caches its JsonTypeInfo on first read by asking
 * Options.GetTypeInfo, and the matching Create_ method builds that metadata. Each Create_ method
 * first lets a runtime custom converter supply the metadata, and otherwise builds it and attaches
 * a handler that writes JSON directly. Collection handlers write the array brackets and hand each
 * element to that element type's handler, so ListConsumerAccountOnFileDto output relies on
 * ConsumerAccountOnFileDtoSerializeHandler. Every Create_ method ends by recording this context as
 * the originating resolver.
 */
#nullable enable
#pragma warning disable CS0162
#pragma warning disable CS8618

namespace Galtaro.Api.Client.Serialization
{
    public partial class ConsumerActionJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Builds the metadata for a read-only list of opt-in details, or takes it from a runtime
        /// custom converter when one is registered for this type.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto>> Create_IReadOnlyListOptInDetailDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // When the helper returns true, its jsonTypeInfo is kept as is and the whole
            // construction block is skipped, so the handler and number handling below apply only
            // to built metadata.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto>>? objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto>>
                {
                    // The target is an interface with no constructor to call, so no creator is
                    // supplied.
                    ObjectCreator = null,
                    SerializeHandler = IReadOnlyListOptInDetailDtoSerializeHandler,
                    TypeClassifierFactory = null,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                };
                // CreateIEnumerableInfo is chosen because the type is only known to be enumerable,
                // with OptInDetailDto as the element type.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateIEnumerableInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto>, global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto>(options, objectInfo);
                // This reset happens only on the built path, not on metadata that came from the
                // converter lookup.
                jsonTypeInfo.NumberHandling = default;
            }

            // Runs on both paths, so metadata from a custom converter is also tagged with this
            // context as its resolver.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Writes the list as a JSON array by delegating each element to
        /// OptInDetailDtoSerializeHandler; element order follows the list's enumerator.
        /// </summary>
        private void IReadOnlyListOptInDetailDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto> value)
        {
            // A null list becomes the JSON literal null rather than an empty array, and no
            // brackets are written.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            // An empty but non-null list still writes the brackets, giving [].
            writer.WriteStartArray();

            foreach (global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto item in value)
            {
                // Element output, including any null element, depends entirely on
                // OptInDetailDtoSerializeHandler.
                OptInDetailDtoSerializeHandler(writer, item);
            }

            writer.WriteEndArray();
        }

        /// <summary>
        /// Caches on first read through ??=, so later reads return the same instance without
        /// another lookup through Options.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<int>> IReadOnlyListInt32 => this._IReadOnlyListInt32 ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<int>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.IReadOnlyList<int>));

        /// <summary>
        /// Same pattern as the opt-in list: converter lookup first, otherwise enumerable metadata
        /// with int elements and a direct writer.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<int>> Create_IReadOnlyListInt32(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.IReadOnlyList<int>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<int>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.IReadOnlyList<int>>? objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.IReadOnlyList<int>>
                {
                    // As with the other interface list, there is no concrete type to construct
                    // here.
                    ObjectCreator = null,
                    SerializeHandler = IReadOnlyListInt32SerializeHandler,
                    TypeClassifierFactory = null,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                };
                // The second type argument, int, is the element type the library uses for each
                // item.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateIEnumerableInfo<global::System.Collections.Generic.IReadOnlyList<int>, int>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Writes the integers as a JSON array of numbers; for a list holding 3 and 7 the output is
        /// [3,7].
        /// </summary>
        private void IReadOnlyListInt32SerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.IReadOnlyList<int> value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            foreach (global::System.Int32 item in value)
            {
                // Each int goes straight to WriteNumberValue, without passing through another
                // type's handler.
                writer.WriteNumberValue(item);
            }

            writer.WriteEndArray();
        }

        /// <summary>
        /// Cached like the other properties; the first read resolves through Options and stores the
        /// cast result in the backing field.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ConsumerActions.Models.ConsumerAccountOnFileDto>> ListConsumerAccountOnFileDto => this._ListConsumerAccountOnFileDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ConsumerActions.Models.ConsumerAccountOnFileDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ConsumerActions.Models.ConsumerAccountOnFileDto>));

        /// <summary>
        /// Builds metadata for a concrete List of account DTOs, or uses a runtime custom converter
        /// when one is found.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ConsumerActions.Models.ConsumerAccountOnFileDto>> Create_ListConsumerAccountOnFileDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ConsumerActions.Models.ConsumerAccountOnFileDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ConsumerActions.Models.ConsumerAccountOnFileDto>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ConsumerActions.Models.ConsumerAccountOnFileDto>>? objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ConsumerActions.Models.ConsumerAccountOnFileDto>>
                {
                    // Unlike the interface lists, a concrete List can be created, so an empty List
                    // is supplied as the creator.
                    ObjectCreator = static () => new global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ConsumerActions.Models.ConsumerAccountOnFileDto>(),
                    SerializeHandler = ListConsumerAccountOnFileDtoSerializeHandler,
                    TypeClassifierFactory = null,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                };
                // CreateListInfo is used because the type is a concrete List, with the account DTO
                // as element type.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ConsumerActions.Models.ConsumerAccountOnFileDto>, global::Galtaro.Data.Dto.ConsumerActions.Models.ConsumerAccountOnFileDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Writes the list as an array whose elements come from
        /// ConsumerAccountOnFileDtoSerializeHandler; two accounts give [ followed by two objects
        /// and ].
        /// </summary>
        private void ListConsumerAccountOnFileDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ConsumerActions.Models.ConsumerAccountOnFileDto> value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            // Walks by index up to Count rather than through an enumerator, visiting elements in
            // index order.
            for (int i = 0; i < value.Count; i++)
            {
                ConsumerAccountOnFileDtoSerializeHandler(writer, value[i]);
            }

            writer.WriteEndArray();
        }

        /// <summary>
        /// Cached on first read like the other properties; later reads return the stored instance.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityContactDto>> ListEntityContactDto => this._ListEntityContactDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityContactDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityContactDto>));

        /// <summary>
        /// Builds List metadata for entity contacts with the same steps as the account list.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityContactDto>> Create_ListEntityContactDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityContactDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityContactDto>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityContactDto>>? objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityContactDto>>
                {
                    // An empty List is the creator the library can call when it needs a new
                    // instance.
                    ObjectCreator = static () => new global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityContactDto>(),
                    SerializeHandler = ListEntityContactDtoSerializeHandler,
                    TypeClassifierFactory = null,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityContactDto>, global::Galtaro.Data.Dto.Entities.EntityContactDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Null list writes null; otherwise each contact is written, in index order, by
        /// EntityContactDtoSerializeHandler.
        /// </summary>
        private void ListEntityContactDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityContactDto> value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            for (int i = 0; i < value.Count; i++)
            {
                // Output for each contact, including a null entry, is decided by
                // EntityContactDtoSerializeHandler.
                EntityContactDtoSerializeHandler(writer, value[i]);
            }

            writer.WriteEndArray();
        }

        /// <summary>
        /// Cached on first read; this metadata is what the account list elements are described by.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ConsumerActions.Models.ConsumerAccountOnFileDto> ConsumerAccountOnFileDto => this._ConsumerAccountOnFileDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ConsumerActions.Models.ConsumerAccountOnFileDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.ConsumerAccountOnFileDto));

        /// <summary>
        /// Builds object metadata for a single account DTO, or uses a runtime custom converter when
        /// one is found.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ConsumerActions.Models.ConsumerAccountOnFileDto> Create_ConsumerAccountOnFileDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.ConsumerActions.Models.ConsumerAccountOnFileDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ConsumerActions.Models.ConsumerAccountOnFileDto> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.ConsumerActions.Models.ConsumerAccountOnFileDto>? objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.ConsumerActions.Models.ConsumerAccountOnFileDto>
                {
                    // Instances are made with the parameterless constructor, and no
                    // parameterized-constructor creator or parameter metadata is given.
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.ConsumerActions.Models.ConsumerAccountOnFileDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => ConsumerAccountOnFileDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    SerializeHandler = ConsumerAccountOnFileDtoSerializeHandler,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.ConsumerAccountOnFileDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Type.EmptyTypes, modifiers: null),
                    TypeClassifierFactory = null,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                };
                // CreateObjectInfo combines the creator, property initializer and handler above
                // into the object's metadata.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.ConsumerActions.Models.ConsumerAccountOnFileDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            // Set after either branch so the returned metadata always names this context as its
            // resolver.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
