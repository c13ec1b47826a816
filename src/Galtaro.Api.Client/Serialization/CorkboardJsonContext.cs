/*
 * Holds System.Text.Json contract metadata for the corkboard data-transfer types and for the
 * primitives and lists around them, so the serializer can read and write those types through this
 * context. Each type has a nullable cache field and a public property that, on first read, asks
 * the context's Options for the type's metadata and keeps the result. The private Create_ methods
 * build that metadata: they take what TryGetTypeInfoForRuntimeCustomConverter hands back when it
 * succeeds, otherwise they assemble a converter or a collection description, and then they mark
 * this context as OriginatingResolver. For lists, a serialize handler writes the JSON array by
 * passing each element to the element type's handler.
 */
#pragma warning disable CS0162 // Unreachable code detected
#pragma warning disable CS0164 // This label has not been referenced
#pragma warning disable CS0219 // Variable is assigned but its value is never used
#pragma warning disable IL2026 // Suppress ILLink warnings for JSON serialization
#pragma warning disable IL3050 // Suppress AOT warnings for JSON serialization

namespace Galtaro.Api.Client.Serialization
{
    // CamelCase naming turns a property such as CreatedAt into the JSON key createdAt.
    // WriteIndented=false writes compact output with no added whitespace or line breaks. Each
    // JsonSerializable attribute names a type that can be given to the serializer as a root value
    // through this context. Lists are named separately because a List of a DTO is a different root
    // type from the DTO itself. The class is partial and also implements IJsonTypeInfoResolver, so
    // it can be handed to serializer options as a resolver.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Text.Json.SourceGeneration", "11.0.15.3018")]
    [global::System.Text.Json.Serialization.JsonSourceGenerationOptions(GenerationMode=global::System.Text.Json.Serialization.JsonSourceGenerationMode.Default, PropertyNamingPolicy=global::System.Text.Json.Serialization.JsonKnownNamingPolicy.CamelCase, WriteIndented=false)]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Corkboard.CorkboardDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Corkboard.CorkboardFolderDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardFolderDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Corkboard.CorkboardCardDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardCardDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Corkboard.CorkboardCardDetailDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Corkboard.CorkboardCardSaveDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Corkboard.CorkboardCardLayoutDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardCardLayoutDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Corkboard.CorkboardDoneDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Corkboard.CorkboardSnoozeDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Corkboard.CorkboardSendDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Corkboard.CorkboardShareDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Corkboard.CorkboardNoteSaveDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Corkboard.CorkboardNoteDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardNoteDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Corkboard.CorkboardUserDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardUserDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Corkboard.CorkboardPinnedDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Corkboard.CorkboardBadgeDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Corkboard.CorkboardChangedDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Corkboard.CorkboardPreferencesDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Corkboard.CorkboardLinkDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardLinkDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Corkboard.CorkboardLinkSaveDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Corkboard.CorkboardMorningSummaryDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Corkboard.CorkboardMorningSenderDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Corkboard.CorkboardMorningCardDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Corkboard.CorkboardMorningSummaryPreferenceDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Corkboard.CorkboardCardKindEnum))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Corkboard.CorkboardAuthorKindEnum))]
    public partial class CorkboardJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        // Cache for the bool metadata; it stays null until the Boolean property is first read.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<bool>? _Boolean;
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<bool> Boolean
        {
            // Goes through Options rather than calling Create_Boolean directly, so whichever
            // resolver the options hold decides the metadata. The cast narrows the non-generic
            // JsonTypeInfo that GetTypeInfo returns to the typed form. After the first read, ??=
            // returns the stored instance without another lookup.
            get => _Boolean ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<bool>)Options.GetTypeInfo(typeof(bool));
        }

        // Builds bool metadata for the given options; the result is a plain value contract with no
        // properties or elements.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<bool> Create_Boolean(global::System.Text.Json.JsonSerializerOptions options)
        {
            // When the helper reports success, its out value becomes the metadata as is, and the
            // default converter below is never created.
            if (!TryGetTypeInfoForRuntimeCustomConverter<bool>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<bool> jsonTypeInfo))
            {
                // BooleanConverter reads and writes the JSON literals true and false; a string
                // such as "true" is not a bool token for it.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<bool>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.BooleanConverter);
            }
            // Set on both branches, so the metadata returned from either path names this context
            // as its source.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        // Cache for bool? metadata, kept apart from _Boolean because bool and bool? are separate
        // types to the serializer.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<bool?>? _NullableBoolean;
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<bool?> NullableBoolean
        {
            // Same lazy pattern as Boolean: the first read resolves through Options, and later
            // reads return the cached instance.
            get => _NullableBoolean ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<bool?>)Options.GetTypeInfo(typeof(bool?));
        }

        // Builds bool? metadata on top of the bool converter, adding the null case.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<bool?> Create_NullableBoolean(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The runtime-converter check comes first here too, so a converter returned by that
            // helper takes precedence over the nullable wrapper.
            if (!TryGetTypeInfoForRuntimeCustomConverter<bool?>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<bool?> jsonTypeInfo))
            {
                // GetNullableConverter<bool> wraps the bool converter taken from options. For
                // example, a null value is written as null and a value of true as true, and
                // reading a JSON null gives a bool? with no value.
                global::System.Text.Json.Serialization.JsonConverter<bool?> converter6 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetNullableConverter<bool>(options);
                // Wraps the nullable converter as a value contract; bool? is treated as a single
                // value, not an object with members.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<bool?>(options, converter6);
            }
            // Marks this context as the origin whether the metadata came from the helper or from
            // the wrapper above.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        // Cache for the metadata of a list of card DTOs, used when such a list is the root value
        // being serialized.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardCardDto>>? _ListCorkboardCardDto;
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardCardDto>> ListCorkboardCardDto
        {
            // Resolved through Options on first access like the scalar properties; the cast
            // expects the resolver to return metadata typed for List<CorkboardCardDto>.
            get => _ListCorkboardCardDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardCardDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardCardDto>));
        }

        // Describes a List<CorkboardCardDto> as a JSON array: how to create an empty list and how
        // to write a whole list.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardCardDto>> Create_ListCorkboardCardDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A converter returned by this helper replaces the collection description entirely, so
            // ObjectCreator and SerializeHandler below are then not used.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardCardDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardCardDto>> jsonTypeInfo))
            {
                // ObjectCreator gives the reader an empty list to fill, and SerializeHandler is
                // the one-pass writer defined below. The empty JsonPolymorphismOptions declares no
                // derived types, so elements are handled only as CorkboardCardDto.
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardCardDto>> collectionInfo3 = new()
                {
                    ObjectCreator = () => new global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardCardDto>(),
                    SerializeHandler = ListCorkboardCardDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                };
                // CreateListInfo takes the list type and its element type, so each array element
                // is read as a CorkboardCardDto.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardCardDto>, global::Galtaro.Data.Dto.Corkboard.CorkboardCardDto>(options, collectionInfo3);
                // Null means the list sets no number handling of its own and takes what the
                // options specify.
                jsonTypeInfo.NumberHandling = null;
            }
            // Marks this context as origin on both branches, matching the scalar Create_ methods.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        // Writes a whole card list to the writer without looking up metadata again for each
        // element.
        private void ListCorkboardCardDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardCardDto>? value)
        {
            // A null list becomes the JSON literal null, not an empty array, so readers can tell a
            // missing list from an empty one.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }
            // An empty list falls through the loop and produces [] from this call and
            // WriteEndArray.
            writer.WriteStartArray();
            // Indexing over Count keeps the list order in the array. Utf8JsonWriter adds the
            // separating commas itself, so two cards give [card,card].
            for (int i = 0; i < value.Count; i++)
            {
                // Each element goes to the card DTO handler, which also receives any null element
                // as it is.
                this.CorkboardCardDtoSerializeHandler(writer, value[i]);
            }
            // Closes the array opened above; skipping it would leave the writer with an unclosed
            // array.
            writer.WriteEndArray();
        }
        // Cache for metadata of a list of card layout DTOs.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardCardLayoutDto>>? _ListCorkboardCardLayoutDto;
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardCardLayoutDto>> ListCorkboardCardLayoutDto
        {
            // Resolved lazily through Options and cast to the typed list metadata, like the other
            // list properties.
            get => _ListCorkboardCardLayoutDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardCardLayoutDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardCardLayoutDto>));
        }

        // Builds array metadata for card layout lists, in the same shape as the card list builder.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardCardLayoutDto>> Create_ListCorkboardCardLayoutDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // Metadata supplied by the runtime-converter helper wins here, and the default array
            // description below is then not built.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardCardLayoutDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardCardLayoutDto>> jsonTypeInfo))
            {
                // The creator starts deserialization from an empty layout list, and the handler
                // below writes it; no polymorphic element types are declared.
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardCardLayoutDto>> collectionInfo5 = new()
                {
                    ObjectCreator = () => new global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardCardLayoutDto>(),
                    SerializeHandler = ListCorkboardCardLayoutDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                };
                // The element type argument is CorkboardCardLayoutDto, so array items are read as
                // layout DTOs.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardCardLayoutDto>, global::Galtaro.Data.Dto.Corkboard.CorkboardCardLayoutDto>(options, collectionInfo5);
                // Number handling is left unset on the list, so settings from the options apply.
                jsonTypeInfo.NumberHandling = null;
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        // Writes a layout list as one JSON array, using the layout DTO handler for each entry.
        private void ListCorkboardCardLayoutDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardCardLayoutDto>? value)
        {
            // Null list becomes JSON null; an empty list still writes [].
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartArray();
            for (int i = 0; i < value.Count; i++)
            {
                // Elements go out in index order, so position in the JSON array matches position
                // in the list.
                this.CorkboardCardLayoutDtoSerializeHandler(writer, value[i]);
            }
            writer.WriteEndArray();
        }
        // Cache for metadata of a list of folder DTOs.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardFolderDto>>? _ListCorkboardFolderDto;
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardFolderDto>> ListCorkboardFolderDto
        {
            // First access resolves through Options; later accesses reuse the stored instance.
            get => _ListCorkboardFolderDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardFolderDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardFolderDto>));
        }

        // Builds folder list metadata; when the helper reports no runtime converter, a default
        // array description is used.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardFolderDto>> Create_ListCorkboardFolderDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A successful helper call returns its own metadata, and the collection setup inside
            // the block is skipped.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardFolderDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardFolderDto>> jsonTypeInfo))
            {
                // The creator yields an empty folder list for reading, and the serialize handler
                // writes folder lists without per-element lookups.
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardFolderDto>> collectionInfo7 = new()
                {
                    ObjectCreator = () => new global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardFolderDto>(),
                    SerializeHandler = ListCorkboardFolderDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                };
                // The element type argument is CorkboardFolderDto, so each array entry is read as
                // a folder DTO.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardFolderDto>, global::Galtaro.Data.Dto.Corkboard.CorkboardFolderDto>(options, collectionInfo7);
                jsonTypeInfo.NumberHandling = null;
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        // Emits null for a null list, otherwise an array of folders in list order.
        private void ListCorkboardFolderDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardFolderDto>? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartArray();
            for (int i = 0; i < value.Count; i++)
            {
                // Each folder is written by the folder DTO handler, which also handles any null
                // entry.
                this.CorkboardFolderDtoSerializeHandler(writer, value[i]);
            }
            writer.WriteEndArray();
        }
        // Cache for metadata of a list of link DTOs.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardLinkDto>>? _ListCorkboardLinkDto;
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardLinkDto>> ListCorkboardLinkDto
        {
            // Lazy, cached lookup through Options, cast to the List<CorkboardLinkDto> metadata
            // type.
            get => _ListCorkboardLinkDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardLinkDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardLinkDto>));
        }

        // Builds link list metadata as an array whose elements are link DTOs.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardLinkDto>> Create_ListCorkboardLinkDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardLinkDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardLinkDto>> jsonTypeInfo))
            {
                // Empty-list creator for reading, one-pass handler for writing, and no declared
                // derived types for elements.
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardLinkDto>> collectionInfo11 = new()
                {
                    ObjectCreator = () => new global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardLinkDto>(),
                    SerializeHandler = ListCorkboardLinkDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                };
                // The element type argument makes each array entry deserialize as a
                // CorkboardLinkDto.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardLinkDto>, global::Galtaro.Data.Dto.Corkboard.CorkboardLinkDto>(options, collectionInfo11);
                jsonTypeInfo.NumberHandling = null;
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        // Writes a link list: JSON null for a null list, otherwise the links in order inside one
        // array.
        private void ListCorkboardLinkDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardLinkDto>? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartArray();
            for (int i = 0; i < value.Count; i++)
            {
                // Delegates each link to the link DTO handler, so every element is written in the
                // same format as a single link.
                this.CorkboardLinkDtoSerializeHandler(writer, value[i]);
            }
            writer.WriteEndArray();
        }
        // Cache for metadata of a list of morning card DTOs.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardMorningCardDto>>? _ListCorkboardMorningCardDto;
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardMorningCardDto>> ListCorkboardMorningCardDto
        {
            // Same pattern as the other list properties: resolved through Options on first read
            // and reused afterwards.
            get => _ListCorkboardMorningCardDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardMorningCardDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardMorningCardDto>));
        }

        // Cache slots for further list, scalar, enum and DTO metadata, one field per type, each
        // null until assigned. The JsonSerializable list names neither
        // List<CorkboardMorningSenderDto> nor List<int>, yet both have slots here.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardMorningSenderDto>>? _ListCorkboardMorningSenderDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardNoteDto>>? _ListCorkboardNoteDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Corkboard.CorkboardUserDto>>? _ListCorkboardUserDto;
        // int, DateTime, their nullable forms, and string are not named by any JsonSerializable
        // attribute, but each still has its own cache slot below.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<int>>? _ListInt32;
        // DateTime and DateTime? use separate slots because the nullable form is a different type
        // to the serializer.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTime>? _DateTime;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTime?>? _NullableDateTime;
        // The two enum types are named as root types by the attributes, and each has its own
        // metadata slot.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Corkboard.CorkboardAuthorKindEnum>? _CorkboardAuthorKindEnum;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Corkboard.CorkboardBadgeDto>? _CorkboardBadgeDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Corkboard.CorkboardCardDetailDto>? _CorkboardCardDetailDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Corkboard.CorkboardCardDto>? _CorkboardCardDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Corkboard.CorkboardCardKindEnum>? _CorkboardCardKindEnum;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Corkboard.CorkboardCardLayoutDto>? _CorkboardCardLayoutDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Corkboard.CorkboardCardSaveDto>? _CorkboardCardSaveDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Corkboard.CorkboardChangedDto>? _CorkboardChangedDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Corkboard.CorkboardDoneDto>? _CorkboardDoneDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Corkboard.CorkboardDto>? _CorkboardDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Corkboard.CorkboardFolderDto>? _CorkboardFolderDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Corkboard.CorkboardLinkDto>? _CorkboardLinkDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Corkboard.CorkboardLinkSaveDto>? _CorkboardLinkSaveDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Corkboard.CorkboardMorningCardDto>? _CorkboardMorningCardDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Corkboard.CorkboardMorningSenderDto>? _CorkboardMorningSenderDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Corkboard.CorkboardMorningSummaryDto>? _CorkboardMorningSummaryDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Corkboard.CorkboardMorningSummaryPreferenceDto>? _CorkboardMorningSummaryPreferenceDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Corkboard.CorkboardNoteDto>? _CorkboardNoteDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Corkboard.CorkboardNoteSaveDto>? _CorkboardNoteSaveDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Corkboard.CorkboardPinnedDto>? _CorkboardPinnedDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Corkboard.CorkboardPreferencesDto>? _CorkboardPreferencesDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Corkboard.CorkboardSendDto>? _CorkboardSendDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Corkboard.CorkboardShareDto>? _CorkboardShareDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Corkboard.CorkboardSnoozeDto>? _CorkboardSnoozeDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Corkboard.CorkboardUserDto>? _CorkboardUserDto;
        // int and int? get separate slots in the same way as bool and bool?.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<int>? _Int32;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<int?>? _NullableInt32;
        // The slot is typed for string? rather than string.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<string?>? _String;
        // Combines Instance with both Public and NonPublic, so a reflection lookup using these
        // flags finds private as well as public instance members but no static ones.
        private const global::System.Reflection.BindingFlags InstanceMemberBindingFlags = global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic;
    }
}
