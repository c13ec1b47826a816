/*
 * Builds System.Text.Json source-generated metadata for AutoRenewResultDto and
 * AutoRenewResultLineDto as part of a partial JsonSerializerContext. Each Create_ method first
 * defers to any converter registered on the options; otherwise it assembles object metadata from a
 * parameterless creator, a lazily run property initializer and a fast-path serialize handler. The
 * property initializer describes every member with typed getters and setters, and these are what
 * the metadata-driven serializer and deserializer use. The fast-path handler writes the same
 * members straight to a Utf8JsonWriter using the context's PropName_ fields, so adding, removing
 * or renaming a member means updating both the initializer and the handler.
 */
#nullable disable annotations

using System;
using System.Buffers;
using System.Collections.Frozen;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Converters;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto.PetContainment;
using Galtaro.Data.Dto.ConsumerActions.Models;
using Galtaro.Data.Dto.PetContainment.Search;

namespace Galtaro.Api.Client.Serialization
{
    public partial class PetContainmentJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PetContainment.AutoRenewResultDto> Create_AutoRenewResultDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // When the options carry a custom converter that handles AutoRenewResultDto, the type
            // info comes back already built around that converter and all the generated metadata
            // below is skipped.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.PetContainment.AutoRenewResultDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PetContainment.AutoRenewResultDto> jsonTypeInfo))
            {
                // PropertyMetadataInitializer captures options rather than being static, so
                // property metadata is built on first use against the same options that own this
                // type info.
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.PetContainment.AutoRenewResultDto> objectInfo = new()
                {
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.PetContainment.AutoRenewResultDto(),
                    PropertyMetadataInitializer = _ => AutoRenewResultDtoPropInit(options),
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PetContainment.AutoRenewResultDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = AutoRenewResultDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions()
                };

                // Turns the collected values into a JsonTypeInfo bound to options; the property
                // array is not built at this point but later through the initializer.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.PetContainment.AutoRenewResultDto>(options, objectInfo);
                // Null leaves number handling to whatever the options specify rather than forcing
                // a per-type setting.
                jsonTypeInfo.NumberHandling = null;
            }

            // Both branches reach this line, so even a converter-backed type info is marked as
            // coming from this context.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Fills exactly six slots in the order the members are written by
        /// AutoRenewResultDtoSerializeHandler: Charged, Declined, NoCard, Errors, TotalCharged,
        /// Lines. Growing the type means enlarging the array and adding an entry here.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] AutoRenewResultDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The array length must equal the number of entries assigned below, or an index will
            // overflow or a null slot will remain.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[6];

            // PropertyName holds the CLR name, and JsonPropertyName is null, so the options'
            // naming policy, if any, decides the JSON key.
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int> __info0 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PetContainment.AutoRenewResultDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PetContainment.AutoRenewResultDto)obj).Charged,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PetContainment.AutoRenewResultDto)obj).Charged = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Charged",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PetContainment.AutoRenewResultDto).GetProperty("Charged", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(int), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // CreatePropertyInfo binds the values to options; the Getter and Setter lambdas cast
            // the boxed object to AutoRenewResultDto, so they only work on instances of that type.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, __info0);

            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int> __info1 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PetContainment.AutoRenewResultDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PetContainment.AutoRenewResultDto)obj).Declined,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PetContainment.AutoRenewResultDto)obj).Declined = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Declined",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PetContainment.AutoRenewResultDto).GetProperty("Declined", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(int), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, __info1);

            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int> __info2 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PetContainment.AutoRenewResultDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PetContainment.AutoRenewResultDto)obj).NoCard,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PetContainment.AutoRenewResultDto)obj).NoCard = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "NoCard",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PetContainment.AutoRenewResultDto).GetProperty("NoCard", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(int), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, __info2);

            // Errors is described with int, as Charged, Declined and NoCard are; the reflection
            // lookup below also passes typeof(int), so a type change must be made in both places.
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int> __info3 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PetContainment.AutoRenewResultDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PetContainment.AutoRenewResultDto)obj).Errors,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PetContainment.AutoRenewResultDto)obj).Errors = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Errors",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PetContainment.AutoRenewResultDto).GetProperty("Errors", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(int), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, __info3);

            // TotalCharged is the only decimal member and is written with the decimal overload of
            // WriteNumber, which keeps its exact value without going through double.
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<decimal> __info4 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PetContainment.AutoRenewResultDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PetContainment.AutoRenewResultDto)obj).TotalCharged,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PetContainment.AutoRenewResultDto)obj).TotalCharged = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "TotalCharged",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PetContainment.AutoRenewResultDto).GetProperty("TotalCharged", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(decimal), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, __info4);

            // Lines is the only reference-typed member, and its element type has its own metadata
            // through the AutoRenewResultLineDto property further down.
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.PetContainment.AutoRenewResultLineDto>> __info5 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PetContainment.AutoRenewResultDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PetContainment.AutoRenewResultDto)obj).Lines,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PetContainment.AutoRenewResultDto)obj).Lines = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Lines",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PetContainment.AutoRenewResultDto).GetProperty("Lines", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.PetContainment.AutoRenewResultLineDto>), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // The property info is held in a temporary so its nullability flags can be changed
            // before it is stored in the array.
            var __info5_temp = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, __info5);
            // Marking get and set as non-nullable means that, when the options respect nullable
            // annotations, a null Lines is rejected on write and a JSON null for Lines is rejected
            // on read.
            __info5_temp.IsGetNullable = false;
            __info5_temp.IsSetNullable = false;
            properties[5] = __info5_temp;

            return properties;
        }

        /// <summary>
        /// Fast-path writer used instead of metadata-driven serialization; it emits members in a
        /// fixed order with no naming policy or ignore conditions applied at run time, so those
        /// rules live in the PropName_ fields and in this code.
        /// </summary>
        private void AutoRenewResultDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.PetContainment.AutoRenewResultDto? value)
        {
            // A null object is written as a JSON null literal, not as an empty object.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            // Every member is written unconditionally, so default values such as zero counts still
            // appear in the output.
            writer.WriteStartObject();

            // Names come from the context's PropName_ fields, not from the PropertyName strings
            // above, so the two can differ if the naming policy changes.
            writer.WriteNumber(PropName_charged, value.Charged);
            writer.WriteNumber(PropName_declined, value.Declined);
            writer.WriteNumber(PropName_noCard, value.NoCard);
            writer.WriteNumber(PropName_errors, value.Errors);
            // The value has already been written as a number, so there is no string fallback for
            // decimals here.
            writer.WriteNumber(PropName_totalCharged, value.TotalCharged);
            // The property name is written first and the list handler then writes its value, so
            // the writer remains in a valid state for WriteEndObject.
            writer.WritePropertyName(PropName_lines);
            ListAutoRenewResultLineDtoSerializeHandler(writer, value.Lines);

            writer.WriteEndObject();
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract for the given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PetContainment.AutoRenewResultLineDto> AutoRenewResultLineDto => _AutoRenewResultLineDto ?? (_AutoRenewResultLineDto = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PetContainment.AutoRenewResultLineDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.PetContainment.AutoRenewResultLineDto)));

        /// <summary>
        /// Follows the same steps as Create_AutoRenewResultDto: defer to a runtime converter,
        /// otherwise build object metadata from a creator, a property initializer and a serialize
        /// handler, then tag the resolver.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PetContainment.AutoRenewResultLineDto> Create_AutoRenewResultLineDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A converter registered on the options for AutoRenewResultLineDto replaces the
            // generated handling of each element in Lines as well.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.PetContainment.AutoRenewResultLineDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PetContainment.AutoRenewResultLineDto> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.PetContainment.AutoRenewResultLineDto> objectInfo = new()
                {
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.PetContainment.AutoRenewResultLineDto(),
                    PropertyMetadataInitializer = _ => AutoRenewResultLineDtoPropInit(options),
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PetContainment.AutoRenewResultLineDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = AutoRenewResultLineDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions()
                };

                // The result is what the cached AutoRenewResultLineDto property above returns
                // after Options.GetTypeInfo calls back into this context.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.PetContainment.AutoRenewResultLineDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            // The resolver is set on both paths, so callers can tell which context produced this
            // line-item metadata.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
