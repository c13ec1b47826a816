/*
 * Tells System.Text.Json how to serialize several DTO collections: List wrappers around DTOs, plus
 * read-only lists of DTOs and of integers. Most collection types follow one pattern: a nullable
 * backing field, a public property that on first read asks Options.GetTypeInfo and caches the cast
 * result, a Create_ factory that builds the JsonTypeInfo, and a handler that writes a JSON array.
 * A factory builds from its handler only when no type info comes back from the runtime converter
 * check. Handlers write null for a null collection, otherwise an array whose elements go through
 * the element type's handler on the same writer.
 */
namespace Galtaro.Api.Client.Serialization
{
    public partial class PetContainmentJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Cache for the read-only search-row list metadata; it stays null until
        /// IReadOnlyListAdvancedPetSearchRowDto is first read, and from then on it holds that
        /// instance.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRowDto>>? _IReadOnlyListAdvancedPetSearchRowDto;

        /// <summary>
        /// Get-only, so the value can be assigned only during construction of this context and
        /// never changes afterwards; ShippingCalculationRequest is declared in the global
        /// namespace, not under Galtaro.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::ShippingCalculationRequest> ShippingCalculationRequest { get; }

        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.CustomFields.CustomFieldLinkDto> CustomFieldLinkDto { get; }

        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.EntityContactDto> EntityContactDto { get; }

        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Messaging.Email.EmailAddressDto> EmailAddressDto { get; }

        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Messaging.MessageAttachmentDto> MessageAttachmentDto { get; }

        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PetContainment.ReceiverOptionDto> ReceiverOptionDto { get; }

        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRowDto> AdvancedPetSearchRowDto { get; }

        /// <summary>
        /// Writes a read-only list of receiver options as a JSON array. A null list becomes the
        /// literal null rather than [], so "no list" and "empty list" stay distinct in the output.
        /// Each element is passed, in the order the list yields it, to
        /// ReceiverOptionDtoSerializeHandler on the same writer, so the element JSON lands between
        /// the two array tokens.
        /// </summary>
        private void IReadOnlyListReceiverOptionDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.ReceiverOptionDto> value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }
            
            writer.WriteStartArray();
            // Uses foreach because only the interface is known here; an indexed loop would depend
            // on the concrete list's indexer.
            foreach (global::Galtaro.Data.Dto.PetContainment.ReceiverOptionDto element in value)
            {
                ReceiverOptionDtoSerializeHandler(writer, element);
            }
            writer.WriteEndArray();
        }
        /// <summary>
        /// The first read asks Options for the type info and stores the cast result; later reads
        /// return that stored instance without another lookup. The cast holds because GetTypeInfo
        /// is asked for exactly this closed generic type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRowDto>> IReadOnlyListAdvancedPetSearchRowDto => _IReadOnlyListAdvancedPetSearchRowDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRowDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRowDto>));

        /// <summary>
        /// Builds the metadata for a read-only list of search rows. Both branches end with
        /// OriginatingResolver set, so the caller gets an instance tied to this context whichever
        /// way it was produced.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRowDto>> Create_IReadOnlyListAdvancedPetSearchRowDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // When the check hands back a type info through its out parameter, that instance is
            // used unchanged and the metadata below is not built; otherwise jsonTypeInfo is filled
            // in inside this block.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRowDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRowDto>> jsonTypeInfo))
            {
                // No ObjectCreator is supplied because an interface type has no constructor to
                // call; the SerializeHandler below writes the array directly from the list.
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRowDto>> objectInfo = new()
                {
                    ObjectCreator = null,
                    SerializeHandler = IReadOnlyListAdvancedPetSearchRowDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };

                // The element type is passed as the second generic argument, so the resulting info
                // knows its items are AdvancedPetSearchRowDto values.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateIEnumerableInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRowDto>, global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRowDto>(
                    options,
                    objectInfo);
                // Null leaves the type without its own number-handling setting, so whatever the
                // options specify applies.
                jsonTypeInfo.NumberHandling = null;
            }

            // Set after the branch rather than inside it, so a converter-supplied info is also
            // marked as coming from this context.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Same shape as the receiver-option handler: null in gives null out; otherwise each search
        /// row is written through AdvancedPetSearchRowDtoSerializeHandler between the start and end
        /// array tokens. For a list of two rows the output is [ row0-object, row1-object ].
        /// </summary>
        private void IReadOnlyListAdvancedPetSearchRowDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRowDto> value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }
            
            writer.WriteStartArray();
            foreach (global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRowDto element in value)
            {
                AdvancedPetSearchRowDtoSerializeHandler(writer, element);
            }
            writer.WriteEndArray();
        }
        /// <summary>
        /// Lazy caches for the remaining collection types; each is null until its matching property
        /// is read and then holds the resolved metadata.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<int>>? _IReadOnlyListInt32;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::ShippingCalculationRequest>>? _ListShippingCalculationRequest;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.CustomFieldLinkDto>>? _ListCustomFieldLinkDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityContactDto>>? _ListEntityContactDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Messaging.Email.EmailAddressDto>>? _ListEmailAddressDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Messaging.MessageAttachmentDto>>? _ListMessageAttachmentDto;

        /// <summary>
        /// Same lazy pattern as the search-row list: the first read resolves through Options and
        /// caches, and later reads reuse the field.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<int>> IReadOnlyListInt32 => _IReadOnlyListInt32 ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<int>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.IReadOnlyList<int>));

        /// <summary>
        /// Builds metadata for a read-only integer list. The element type int is given to
        /// CreateIEnumerableInfo, and the handler writes the numbers itself rather than going
        /// through a converter per element.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<int>> Create_IReadOnlyListInt32(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.IReadOnlyList<int>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<int>> jsonTypeInfo))
            {
                // The creator is left null here too: the declared type is an interface, so there
                // is nothing concrete to construct.
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.IReadOnlyList<int>> objectInfo = new()
                {
                    ObjectCreator = null,
                    SerializeHandler = IReadOnlyListInt32SerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };

                // Same construction as the search-row list, with int as the element type.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateIEnumerableInfo<global::System.Collections.Generic.IReadOnlyList<int>, int>(
                    options,
                    objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Writes the integer list as a JSON array of numbers. Worked example: [3, 7] produces
        /// [3,7]; an empty list produces []; a null list produces null.
        /// </summary>
        private void IReadOnlyListInt32SerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.IReadOnlyList<int> value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }
            
            writer.WriteStartArray();
            foreach (int element in value)
            {
                // WriteNumberValue emits a bare JSON number, so 7 is written as 7, not as the
                // string "7"; the cast to int changes nothing since element is already an int.
                writer.WriteNumberValue((int)element);
            }
            writer.WriteEndArray();
        }
        /// <summary>
        /// Lazily resolved metadata for a concrete List of shipping requests; as with the other
        /// properties, only the first read triggers Options.GetTypeInfo.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::ShippingCalculationRequest>> ListShippingCalculationRequest => _ListShippingCalculationRequest ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::ShippingCalculationRequest>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<global::ShippingCalculationRequest>));

        /// <summary>
        /// Builds metadata for List&lt;ShippingCalculationRequest&gt;, unless the runtime converter
        /// check already produced an instance.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::ShippingCalculationRequest>> Create_ListShippingCalculationRequest(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<global::ShippingCalculationRequest>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::ShippingCalculationRequest>> jsonTypeInfo))
            {
                // Unlike the read-only variants, a creator is given: it returns a new empty List,
                // which gives the serializer a concrete instance to add items to when reading
                // JSON.
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::ShippingCalculationRequest>> objectInfo = new()
                {
                    ObjectCreator = () => new global::System.Collections.Generic.List<global::ShippingCalculationRequest>(),
                    SerializeHandler = ListShippingCalculationRequestSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };

                // CreateListInfo is used instead of CreateIEnumerableInfo because the declared
                // type is the concrete List, paired with its element type.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<global::ShippingCalculationRequest>, global::ShippingCalculationRequest>(
                    options,
                    objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// The parameter is annotated nullable, matching the null check that writes JSON null
        /// instead of an array.
        /// </summary>
        private void ListShippingCalculationRequestSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<global::ShippingCalculationRequest>? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }
            
            writer.WriteStartArray();
            // Walks the list by index from 0 to Count - 1, so a list of two requests writes
            // value[0] and then value[1], in insertion order, each through
            // ShippingCalculationRequestSerializeHandler.
            for (int i = 0; i < value.Count; i++)
            {
                ShippingCalculationRequestSerializeHandler(writer, value[i]);
            }
            writer.WriteEndArray();
        }
        /// <summary>
        /// Cached metadata for the custom-field link list; the first read stores what Options
        /// returns.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.CustomFieldLinkDto>> ListCustomFieldLinkDto => _ListCustomFieldLinkDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.CustomFieldLinkDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.CustomFieldLinkDto>));

        /// <summary>
        /// Same flow as the shipping-request factory: the runtime converter check first, then
        /// List-specific metadata with a creator and a handler, then OriginatingResolver.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.CustomFieldLinkDto>> Create_ListCustomFieldLinkDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.CustomFieldLinkDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.CustomFieldLinkDto>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.CustomFieldLinkDto>> objectInfo = new()
                {
                    ObjectCreator = () => new global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.CustomFieldLinkDto>(),
                    SerializeHandler = ListCustomFieldLinkDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };

                // The second generic argument ties the list info to CustomFieldLinkDto as its
                // element type.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.CustomFieldLinkDto>, global::Galtaro.Data.Dto.CustomFields.CustomFieldLinkDto>(
                    options,
                    objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// A null list becomes null; otherwise an array with one CustomFieldLinkDto entry per
        /// position, so a three-item list gives a three-element array.
        /// </summary>
        private void ListCustomFieldLinkDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.CustomFieldLinkDto>? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }
            
            writer.WriteStartArray();
            for (int i = 0; i < value.Count; i++)
            {
                CustomFieldLinkDtoSerializeHandler(writer, value[i]);
            }
            writer.WriteEndArray();
        }
        /// <summary>
        /// Cached metadata for the entity contact list, resolved through Options once and reused
        /// after that.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityContactDto>> ListEntityContactDto => _ListEntityContactDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityContactDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityContactDto>));

        /// <summary>
        /// The creator returns an empty list for reading; the handler below writes existing lists.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityContactDto>> Create_ListEntityContactDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityContactDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityContactDto>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityContactDto>> objectInfo = new()
                {
                    ObjectCreator = () => new global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityContactDto>(),
                    SerializeHandler = ListEntityContactDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityContactDto>, global::Galtaro.Data.Dto.Entities.EntityContactDto>(
                    options,
                    objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Writes entity contacts by index, each through EntityContactDtoSerializeHandler; an empty
        /// list gives [] because the loop body never runs.
        /// </summary>
        private void ListEntityContactDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityContactDto>? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }
            
            writer.WriteStartArray();
            for (int i = 0; i < value.Count; i++)
            {
                EntityContactDtoSerializeHandler(writer, value[i]);
            }
            writer.WriteEndArray();
        }
        /// <summary>
        /// Cached metadata for the email address list, filled on the first read.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Messaging.Email.EmailAddressDto>> ListEmailAddressDto => _ListEmailAddressDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Messaging.Email.EmailAddressDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Messaging.Email.EmailAddressDto>));

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Messaging.Email.EmailAddressDto>> Create_ListEmailAddressDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // As in the other factories, an instance from the converter check is used as is, and
            // only its OriginatingResolver is changed.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Messaging.Email.EmailAddressDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Messaging.Email.EmailAddressDto>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Messaging.Email.EmailAddressDto>> objectInfo = new()
                {
                    ObjectCreator = () => new global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Messaging.Email.EmailAddressDto>(),
                    SerializeHandler = ListEmailAddressDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Messaging.Email.EmailAddressDto>, global::Galtaro.Data.Dto.Messaging.Email.EmailAddressDto>(
                    options,
                    objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Writes email addresses as a JSON array, or null when the list itself is null.
        /// </summary>
        private void ListEmailAddressDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Messaging.Email.EmailAddressDto>? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }
            
            writer.WriteStartArray();
            // The index loop relies on Count and the indexer; each entry is passed to
            // EmailAddressDtoSerializeHandler in list order.
            for (int i = 0; i < value.Count; i++)
            {
                EmailAddressDtoSerializeHandler(writer, value[i]);
            }
            writer.WriteEndArray();
        }
        /// <summary>
        /// Cached metadata for the message attachment list; like the other properties, it casts
        /// what Options.GetTypeInfo returns for List&lt;MessageAttachmentDto&gt; and stores it in
        /// _ListMessageAttachmentDto.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Messaging.MessageAttachmentDto>> ListMessageAttachmentDto => _ListMessageAttachmentDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Messaging.MessageAttachmentDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Messaging.MessageAttachmentDto>));
    }
}
