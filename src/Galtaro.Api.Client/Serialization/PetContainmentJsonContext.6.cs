/*
 * Supplies System.Text.Json metadata for the pet containment API client's payloads: DTO types,
 * lists of them and the primitive values they carry. The attributes register which types the
 * context must describe and set camelCase property names with compact output. Each Create_ method
 * returns a JsonTypeInfo for one type. It takes the metadata from the runtime-converter helper
 * when that helper succeeds, and otherwise builds it from a built-in converter, a collection
 * description or an object description. Each public property asks Options for a type's metadata
 * once and keeps the result, so later reads return the same instance.
 */
#nullable disable

namespace Galtaro.Api.Client.Serialization
{
    // Many DTOs are registered as a single type, as List<T> and as IReadOnlyList<T>, so a payload
    // declared with any of those shapes has metadata here. The options attribute below applies to
    // every type in the context, so a property such as PetId is written as petId and output has no
    // line breaks.
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.ProcessDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.PetContainment.ProcessDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.PetContainment.ProcessDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.PetContainment.PetLiteDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.PetContainment.PetLiteDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Api.Client.ShippingCalculationRequest>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Api.Client.ShippingCalculationRequest>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Api.Client.ShippingCalculationRequest))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.RenewBatteryPlanModelDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.PetContainment.SendRenewalNoticesDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Messaging.MessageDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.PetContainment.RenewalNoticeResultDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.PetContainment.RenewalNoticeResultDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.PetListItemDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.PetContainment.PetListItemDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.PetContainment.PetListItemDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.PetContainment.PetDetailDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.CustomFields.CustomFieldLinkDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.CustomFieldLinkDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.CustomFields.CustomFieldLinkDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.CustomFields.CustomFieldValueDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.ReceiverOptionDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.PetContainment.ReceiverOptionDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.PetContainment.ReceiverOptionDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.PetBatteryPlanSummaryDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.PetContainment.PetBatteryPlanSummaryDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.PetContainment.PetBatteryPlanSummaryDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.BatteryPlanListItemDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.PetContainment.BatteryPlanListItemDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.PetContainment.BatteryPlanListItemDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.PetContainment.BatteryPlanDetailDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.PetContainment.ScheduledShipmentDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.PetContainment.ScheduledShipmentDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.Search.AdvancedSearchTokenDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchResultDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRowDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRowDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRowDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.FulfillmentSummaryRowDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.PetContainment.FulfillmentSummaryRowDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.PetContainment.FulfillmentSummaryRowDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.PetContainment.PostFulfillmentDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.PetContainment.FulfillmentPostResultDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.AutoRenewEligibleDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.PetContainment.AutoRenewEligibleDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.PetContainment.AutoRenewEligibleDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.AutoRenewBacklogMonthDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.PetContainment.AutoRenewBacklogMonthDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.PetContainment.AutoRenewBacklogMonthDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.PetContainment.ProcessAutoRenewRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.PetContainment.AutoRenewResultDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.PetContainment.AutoRenewResultLineDto))]
    [global::System.Text.Json.Serialization.JsonSourceGenerationOptionsAttribute(GenerationMode = global::System.Text.Json.Serialization.JsonSourceGenerationMode.Default, PropertyNamingPolicy = global::System.Text.Json.Serialization.JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Text.Json.SourceGeneration", "11.0.15.3018")]
    public partial class PetContainmentJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext
    {
        // Builds List<string> metadata. If the helper call succeeds, its jsonTypeInfo is used
        // unchanged and the whole collection setup below is skipped.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<string>> Create_ListString(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A false result leaves jsonTypeInfo to be built here. A true result means a converter
            // chosen at runtime handles the list instead of ListStringSerializeHandler.
            if (!TryGetTypeInfoForRuntimeCustomConverter(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<string>> jsonTypeInfo))
            {
                // Describes the list as a collection. ObjectCreator supplies the instance that
                // reading fills, and SerializeHandler lets writing skip per-element converter
                // lookup.
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<string>> 
                {
                    // Reading always starts from a new empty list and adds one element per JSON
                    // array item, so an empty JSON array gives a list with Count 0, not null.
                    ObjectCreator = () => new global::System.Collections.Generic.List<string>(),
                    SerializeHandler = ListStringSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions()
                };
                // The second type argument, string, is the element type; reading uses the string
                // metadata for every item in the array.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<string>, string>(options, objectInfo);
                // A null NumberHandling sets no override for this type, so whatever number
                // handling Options carries stays in effect.
                jsonTypeInfo.NumberHandling = null;
            }

            // Set on both branches, so metadata from the runtime-converter helper also names this
            // context as its resolver.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        // Writes the list as one JSON array, element by element. A null list becomes the literal
        // null rather than an empty array; a list holding "a" and null becomes ["a",null], because
        // WriteStringValue writes JSON null for a null string.
        private void ListStringSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<string>? value)
        {
            // This check has to run before value.Count is read, or a null list would throw instead
            // of producing null.
            if (value == null)
            {
                writer.WriteNullValue();
                // Returning here keeps the start and end array tokens from being written around
                // the null.
                return;
            }

            // Opens the array. With zero elements the loop does nothing and the output is [].
            writer.WriteStartArray();
            // Indexing by position walks the list in order, so the JSON array keeps the list's
            // element order.
            for (int i = 0; i < value.Count; i++)
            {
                // Each string is escaped and quoted by the writer. No naming policy applies to
                // values, so the text is written as it stands.
                writer.WriteStringValue(value[i]);
            }

            // Closes the array that WriteStartArray opened. Leaving it out would leave the writer
            // inside an unfinished array and the JSON would be incomplete.
            writer.WriteEndArray();
        }

        // Same pattern as Create_ListString, but for List<int>. Reading parses each array item
        // with the int metadata.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<int>> Create_ListInt32(global::System.Text.Json.JsonSerializerOptions options)
        {
            // When this succeeds, the returned metadata is used as is, and
            // ListInt32SerializeHandler is not attached on that path.
            if (!TryGetTypeInfoForRuntimeCustomConverter(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<int>> jsonTypeInfo))
            {
                // Reading fills the list that ObjectCreator returns. The handler is used for
                // writing.
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<int>> 
                {
                    // A fresh empty List<int> is created on every read, so two reads never share a
                    // list.
                    ObjectCreator = () => new global::System.Collections.Generic.List<int>(),
                    SerializeHandler = ListInt32SerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions()
                };
                // int as the element type means a JSON item that is not a valid Int32, such as 3.5
                // or a value above 2147483647, fails during reading rather than being truncated.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<int>, int>(options, objectInfo);
                // Leaves number handling to Options instead of fixing it for this list.
                jsonTypeInfo.NumberHandling = null;
            }

            // Records this context as the source of the metadata whichever branch produced it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        // Writes a List<int> as a JSON array of numbers. For a list holding 1, 2 and 3 the output
        // is [1,2,3]; a null list gives null.
        private void ListInt32SerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<int>? value)
        {
            // Null is handled before any element is touched, so value.Count is never read on a
            // null list.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            // Starts the array; an empty list ends up as [].
            writer.WriteStartArray();
            // Positional loop over Count, so element order is preserved in the output.
            for (int i = 0; i < value.Count; i++)
            {
                // Each int is written as a bare JSON number, with no quotes.
                writer.WriteNumberValue(value[i]);
            }

            // Ends the array and balances WriteStartArray.
            writer.WriteEndArray();
        }

        /// <summary>
        /// Provides access to a <see cref="global::System.Text.Json.Serialization.Metadata.JsonTypeInfo{T}"/> representation for <see cref="global::System.Collections.Generic.List{T}"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<string>> ListString
        {
            // The first read calls Options.GetTypeInfo and casts the result to the typed form.
            // After that, ??= returns the stored instance. The ??= check is not atomic, so two
            // threads reading at once may each fetch metadata, and the later store wins.
            get => _ListString ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<string>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<string>));
        }

        // DateOnly is a single value, not an object or collection, so its metadata wraps one
        // converter instead of describing properties.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateOnly> Create_DateOnly(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A successful helper result replaces the built-in DateOnly converter below.
            if (!TryGetTypeInfoForRuntimeCustomConverter(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateOnly> jsonTypeInfo))
            {
                // Uses the library's built-in DateOnly converter, which reads and writes the date
                // as a JSON string.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::System.DateOnly>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.DateOnlyConverter);
            }

            // Set after either branch so the metadata always points back to this context.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Provides access to a <see cref="global::System.Text.Json.Serialization.Metadata.JsonTypeInfo{T}"/> representation for <see cref="global::System.DateOnly"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateOnly> DateOnly
        {
            // Caches DateOnly metadata on first use in the same lazy way as ListString.
            get => _DateOnly ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateOnly>)Options.GetTypeInfo(typeof(global::System.DateOnly));
        }

        // Nullable<DateOnly> gets its own metadata. JSON null reads as a value with HasValue
        // false, and a missing value writes as null.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Nullable<global::System.DateOnly>> Create_NullableDateOnly(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A successful helper result is used as is, and the nullable wrapper below is not
            // built.
            if (!TryGetTypeInfoForRuntimeCustomConverter(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Nullable<global::System.DateOnly>> jsonTypeInfo))
            {
                // The wrapper is built around the DateOnly converter that Options supplies. Any
                // date handling set up there therefore also applies to non-null nullable values.
                var converter = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetNullableConverter<global::System.DateOnly>(options);
                // The wrapping converter becomes the single converter for the nullable type.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::System.Nullable<global::System.DateOnly>>(options, converter);
            }

            // Both branches end with the context recorded as resolver.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Provides access to a <see cref="global::System.Text.Json.Serialization.Metadata.JsonTypeInfo{T}"/> representation for <see cref="global::System.Nullable{T}"/> of <see cref="global::System.DateOnly"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Nullable<global::System.DateOnly>> NullableDateOnly
        {
            // Nullable<DateOnly> metadata fetched once from Options and then reused.
            get => _NullableDateOnly ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Nullable<global::System.DateOnly>>)Options.GetTypeInfo(typeof(global::System.Nullable<global::System.DateOnly>));
        }

        // Same shape as Create_DateOnly, using the built-in DateTime converter.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTime> Create_DateTime(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A false result means the built-in converter below is used.
            if (!TryGetTypeInfoForRuntimeCustomConverter(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTime> jsonTypeInfo))
            {
                // The built-in DateTime converter reads and writes the value as a JSON string. It
                // is not written as a number.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::System.DateTime>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.DateTimeConverter);
            }

            // Records the resolver on both branches.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Provides access to a <see cref="global::System.Text.Json.Serialization.Metadata.JsonTypeInfo{T}"/> representation for <see cref="global::System.DateTime"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTime> DateTime
        {
            // Lazily fetched and stored DateTime metadata.
            get => _DateTime ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTime>)Options.GetTypeInfo(typeof(global::System.DateTime));
        }

        // Nullable<DateTime> metadata. It follows the same null-to-HasValue-false mapping as the
        // other nullable types here.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Nullable<global::System.DateTime>> Create_NullableDateTime(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The nullable wrapper is built only when the helper provides no metadata.
            if (!TryGetTypeInfoForRuntimeCustomConverter(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Nullable<global::System.DateTime>> jsonTypeInfo))
            {
                // Wraps whatever DateTime converter Options resolves, so nullable and non-nullable
                // DateTime values are formatted the same way.
                var converter = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetNullableConverter<global::System.DateTime>(options);
                // The converter covers both the null and the non-null case.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::System.Nullable<global::System.DateTime>>(options, converter);
            }

            // Resolver recorded after either branch.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Provides access to a <see cref="global::System.Text.Json.Serialization.Metadata.JsonTypeInfo{T}"/> representation for <see cref="global::System.Nullable{T}"/> of <see cref="global::System.DateTime"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Nullable<global::System.DateTime>> NullableDateTime
        {
            // Fetches and keeps Nullable<DateTime> metadata on first read.
            get => _NullableDateTime ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Nullable<global::System.DateTime>>)Options.GetTypeInfo(typeof(global::System.Nullable<global::System.DateTime>));
        }

        // DateTimeOffset gets its own metadata, separate from DateTime, so the offset part is
        // carried by its own converter.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTimeOffset> Create_DateTimeOffset(global::System.Text.Json.JsonSerializerOptions options)
        {
            // Helper first; the built-in converter is the fallback.
            if (!TryGetTypeInfoForRuntimeCustomConverter(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTimeOffset> jsonTypeInfo))
            {
                // The built-in DateTimeOffset converter reads and writes the value as a JSON
                // string.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::System.DateTimeOffset>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.DateTimeOffsetConverter);
            }

            // Marks this context as the resolver whichever path ran.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Provides access to a <see cref="global::System.Text.Json.Serialization.Metadata.JsonTypeInfo{T}"/> representation for <see cref="global::System.DateTimeOffset"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTimeOffset> DateTimeOffset
        {
            // DateTimeOffset metadata, cached after the first Options lookup.
            get => _DateTimeOffset ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTimeOffset>)Options.GetTypeInfo(typeof(global::System.DateTimeOffset));
        }

        // Nullable<DateTimeOffset>: a JSON null maps to no value, and other values go through the
        // wrapped converter.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Nullable<global::System.DateTimeOffset>> Create_NullableDateTimeOffset(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The wrapper below is built only when the helper does not succeed.
            if (!TryGetTypeInfoForRuntimeCustomConverter(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Nullable<global::System.DateTimeOffset>> jsonTypeInfo))
            {
                // Takes the DateTimeOffset converter from Options and wraps it for the nullable
                // type.
                var converter = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetNullableConverter<global::System.DateTimeOffset>(options);
                // One converter handles both null and present values.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::System.Nullable<global::System.DateTimeOffset>>(options, converter);
            }

            // Resolver set on both branches.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Provides access to a <see cref="global::System.Text.Json.Serialization.Metadata.JsonTypeInfo{T}"/> representation for <see cref="global::System.Nullable{T}"/> of <see cref="global::System.DateTimeOffset"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Nullable<global::System.DateTimeOffset>> NullableDateTimeOffset
        {
            // Lazily resolved Nullable<DateTimeOffset> metadata.
            get => _NullableDateTimeOffset ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Nullable<global::System.DateTimeOffset>>)Options.GetTypeInfo(typeof(global::System.Nullable<global::System.DateTimeOffset>));
        }

        // Guid metadata built on the library's Guid converter, unless the helper supplies metadata
        // first.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Guid> Create_Guid(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A successful helper call skips the built-in Guid converter.
            if (!TryGetTypeInfoForRuntimeCustomConverter(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Guid> jsonTypeInfo))
            {
                // The built-in Guid converter reads and writes the Guid as a JSON string. Text
                // that does not parse as a Guid fails during reading.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::System.Guid>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GuidConverter);
            }

            // Records this context as resolver before returning.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Provides access to a <see cref="global::System.Text.Json.Serialization.Metadata.JsonTypeInfo{T}"/> representation for <see cref="global::System.Guid"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Guid> Guid
        {
            // Guid metadata fetched through Options once, then reused.
            get => _Guid ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Guid>)Options.GetTypeInfo(typeof(global::System.Guid));
        }

        // Nullable<Guid> metadata, so an absent identifier can be written as JSON null.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Nullable<global::System.Guid>> Create_NullableGuid(global::System.Text.Json.JsonSerializerOptions options)
        {
            // Falls through to the wrapper only when the helper provides no metadata.
            if (!TryGetTypeInfoForRuntimeCustomConverter(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Nullable<global::System.Guid>> jsonTypeInfo))
            {
                // Wraps the Guid converter taken from Options, so non-null values are written the
                // same way as plain Guids.
                var converter = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetNullableConverter<global::System.Guid>(options);
                // The wrapper is the only converter attached to the nullable type.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::System.Nullable<global::System.Guid>>(options, converter);
            }

            // Resolver recorded on both branches.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Provides access to a <see cref="global::System.Text.Json.Serialization.Metadata.JsonTypeInfo{T}"/> representation for <see cref="global::System.Nullable{T}"/> of <see cref="global::System.Guid"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Nullable<global::System.Guid>> NullableGuid
        {
            // Nullable<Guid> metadata, stored on first access.
            get => _NullableGuid ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Nullable<global::System.Guid>>)Options.GetTypeInfo(typeof(global::System.Nullable<global::System.Guid>));
        }

        // Builds object metadata for RenewBatteryPlanDto: how to create it, where its property
        // metadata comes from, and a direct writing routine.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ConsumerActions.Models.RenewBatteryPlanDto> Create_RenewBatteryPlanDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // When the helper succeeds, none of the object description below is built.
            if (!TryGetTypeInfoForRuntimeCustomConverter(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ConsumerActions.Models.RenewBatteryPlanDto> jsonTypeInfo))
            {
                // The object description is a set of delegates that are called when needed, not
                // values computed now.
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.ConsumerActions.Models.RenewBatteryPlanDto>
                {
                    // Reading creates the DTO through its parameterless constructor and then sets
                    // properties. The property initializer ignores its argument and calls
                    // RenewBatteryPlanDtoPropInit with the captured options. The constructor
                    // lookup asks reflection for a public or non-public parameterless instance
                    // constructor, and it runs only when that factory is called. Writing goes
                    // through RenewBatteryPlanDtoSerializeHandler.
                    ObjectCreator = () => new global::Galtaro.Data.Dto.ConsumerActions.Models.RenewBatteryPlanDto(),
                    PropertyMetadataInitializer = _ => RenewBatteryPlanDtoPropInit(options),
                    ConstructorAttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.RenewBatteryPlanDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = RenewBatteryPlanDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions()
                };
                // Turns the description into typed object metadata tied to these options.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.ConsumerActions.Models.RenewBatteryPlanDto>(options, objectInfo);
                // No type-level number handling override, so Options decides.
                jsonTypeInfo.NumberHandling = null;
            }

            // Set on both branches so the resolver is known whichever path produced the metadata.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Provides access to a <see cref="global::System.Text.Json.Serialization.Metadata.JsonTypeInfo{T}"/> representation for <see cref="global::Galtaro.Data.Dto.ConsumerActions.Models.RenewBatteryPlanDto"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ConsumerActions.Models.RenewBatteryPlanDto> RenewBatteryPlanDto
        {
            // RenewBatteryPlanDto metadata, fetched from Options on first read and returned from
            // the stored field afterwards.
            get => _RenewBatteryPlanDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ConsumerActions.Models.RenewBatteryPlanDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.RenewBatteryPlanDto));
        }
    }
}
