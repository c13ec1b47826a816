/*
 * Supplies System.Text.Json contract metadata for ScanResultDto and for
 * PagedResult<InventoryMoveListItemDto> as part of InventoryJsonContext. Each Create_ method first
 * lets TryGetTypeInfoForRuntimeCustomConverter supply the type info. Otherwise it builds a
 * JsonObjectInfoValues that ties together a creator, a property-array initializer and a write
 * handler, and then tags the result with this context as its origin. The PropInit methods return
 * one JsonPropertyInfo per member, with typed getter and setter lambdas, so reading and writing
 * need no reflection; reflection is used only inside the attribute-provider lambdas. ScanResultDto
 * is built through its parameterless constructor and then filled through setters. PagedResult is
 * built through a four-argument constructor and has its two decimal totals set afterwards.
 */
#pragma warning disable CS0618, CS3016, IL2026, IL3050

#nullable enable annotations
#nullable disable warnings

// Suppress warnings about [Obsolete] member usage in generated code.
#pragma warning disable CS0612, CS0618

using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto.Inventory;
using Galtaro.Data.Dto.Inventory.Requests;

namespace Galtaro.Api.Client.Serialization
{
    public partial class InventoryJsonContext
    {
        /// <summary>
        /// Builds the ScanResultDto contract from the options it is given; both branches end with
        /// OriginatingResolver set, so callers always receive metadata tagged with this context.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.ScanResultDto> Create_ScanResultDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // When this call returns true, the jsonTypeInfo it produced is kept as is and none of
            // the object metadata below is built, so the member lambdas and the write handler are
            // not attached in that case.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Inventory.ScanResultDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.ScanResultDto> jsonTypeInfo))
            {
                // This record is only a description; CreateObjectInfo turns it into the live
                // JsonTypeInfo, and the property initializer runs when the library asks for the
                // members rather than at this point.
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Inventory.ScanResultDto> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Inventory.ScanResultDto>
                {
                    // Deserialization starts from an empty instance made by the parameterless
                    // constructor, and Resolution and Line are then assigned through their
                    // setters; ObjectWithParameterizedConstructorCreator stays null, so no
                    // constructor arguments are collected.
                    ObjectCreator = () => new global::Galtaro.Data.Dto.Inventory.ScanResultDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => ScanResultDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.Inventory.ScanResultDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = ScanResultDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };
    
                // CreateObjectInfo combines the options with the record above, so settings such as
                // the naming policy come from the options and not from this method.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Inventory.ScanResultDto>(options, objectInfo);
                // A null value here means number handling for the object is taken from the options
                // and not overridden at the type level.
                jsonTypeInfo.NumberHandling = null;
            }
    
            // Set after both branches, so type info that came from the converter lookup is also
            // attributed to this context.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        
        /// <summary>
        /// Fills a fixed two-slot array; the slot order is the order in which the library sees the
        /// members, with Resolution first and Line second.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ScanResultDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The length must equal the number of properties filled below, because any unfilled
            // slot would stay null.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[2];
            
            // Describes Resolution as a public, non-virtual instance property. Converter and
            // NumberHandling are null, so the converter and number handling for ScanResolutionDto
            // come from the options.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Galtaro.Data.Dto.Inventory.ScanResolutionDto>
            {
                // The AttributeProviderFactory below is a lambda, so its GetProperty reflection
                // lookup runs only if something asks for the member's attributes.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Inventory.ScanResultDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Inventory.ScanResultDto)obj).Resolution,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Inventory.ScanResultDto)obj).Resolution = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Resolution",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.Inventory.ScanResultDto).GetProperty("Resolution", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(global::Galtaro.Data.Dto.Inventory.ScanResolutionDto), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };
            
            // Resolution is declared non-nullable for both reading and writing. The library
            // applies these two flags only when the options respect nullable annotations; in that
            // mode a null Resolution is rejected instead of being written or assigned.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Galtaro.Data.Dto.Inventory.ScanResolutionDto>(options, info0);
            // Only the Resolution slot gets these flags; Line's info keeps the library defaults.
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;
            
            // Describes Line in the same way as Resolution, with typed lambdas that cast the boxed
            // owner to ScanResultDto before reading or assigning the property.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Galtaro.Data.Dto.Inventory.InventoryPhysicalScanDto>
            {
                // PropertyName is the member name; JsonPropertyName is null, so the name used on
                // the wire by this metadata comes from the options' naming policy.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Inventory.ScanResultDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Inventory.ScanResultDto)obj).Line,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Inventory.ScanResultDto)obj).Line = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Line",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.Inventory.ScanResultDto).GetProperty("Line", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(global::Galtaro.Data.Dto.Inventory.InventoryPhysicalScanDto), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };

            // Line is left with the default nullability flags, unlike Resolution.
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Galtaro.Data.Dto.Inventory.InventoryPhysicalScanDto>(options, info1);
            
            // The array is returned as built; the library takes ownership and resolves it into the
            // type's property list.
            return properties;
        }
        
        /// <summary>
        /// Writes ScanResultDto directly to the writer, without going through the property
        /// metadata. It is attached as SerializeHandler only when the custom-converter lookup did
        /// not supply the type info.
        /// </summary>
        private void ScanResultDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Inventory.ScanResultDto? value)
        {
            // A null reference becomes a JSON null literal, and no object braces are written.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }
            
            // The two members are always written in a fixed order, Resolution then Line, each
            // named by the PropName_ fields rather than by a lookup through the property metadata.
            writer.WriteStartObject();
            
            writer.WritePropertyName(PropName_resolution);
            // Delegates to ScanResolutionDtoSerializeHandler, which receives the value as is,
            // including a null Resolution.
            ScanResolutionDtoSerializeHandler(writer, value.Resolution);
            writer.WritePropertyName(PropName_line);
            // Delegates to InventoryPhysicalScanDtoSerializeHandler for the nested Line value; a
            // null value is passed through unchanged.
            InventoryPhysicalScanDtoSerializeHandler(writer, value.Line);
            
            // Closes the object opened above. Every path that writes the start also reaches this
            // line, so the writer's nesting stays balanced.
            writer.WriteEndObject();
        }
        
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>> PagedResultInventoryMoveListItemDto
        {
            // The first read asks Options.GetTypeInfo for the type and stores the cast result in
            // _PagedResultInventoryMoveListItemDto; later reads return that stored instance
            // without consulting the options again.
            get => _PagedResultInventoryMoveListItemDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>));
        }
        
        /// <summary>
        /// Builds the contract for PagedResult&lt;InventoryMoveListItemDto&gt;. It follows the same
        /// decision as Create_ScanResultDto, but object creation goes through a constructor that
        /// takes arguments.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>> Create_PagedResultInventoryMoveListItemDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // If the converter lookup supplies the type info, the constructor delegate and the
            // property metadata below are never used for this type.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>> jsonTypeInfo))
            {
                // The record sets a constructor-with-arguments creator and a constructor-parameter
                // initializer together. PagedResultInventoryMoveListItemDtoCtorParamInit describes
                // the parameters whose values end up in the args array.
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>>
                {
                    // ObjectCreator is null because no parameterless path is used. Instead, args
                    // holds the values gathered from JSON in constructor-parameter order. For
                    // example, args {list, 2, 50, 120} calls new PagedResult(list, 2, 50, 120).
                    // Each int cast unboxes a value, so every slot must hold an int or a list of
                    // the exact types shown.
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>((global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>)args[0], (int)args[1], (int)args[2], (int)args[3]),
                    PropertyMetadataInitializer = _ => PagedResultInventoryMoveListItemDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = PagedResultInventoryMoveListItemDtoCtorParamInit,
                    ConstructorAttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, new global::System.Type[]{typeof(global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>), typeof(int), typeof(int), typeof(int)}, modifiers: null),
                    SerializeHandler = PagedResultInventoryMoveListItemDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };
    
                // The result carries both the constructor path and the property list. GrandTotal
                // and GrandBalance have no constructor slot, so they are assigned through their
                // setters after the instance exists.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>>(options, objectInfo);
                // Left null so number handling, including for the decimal totals, is decided by
                // the options.
                jsonTypeInfo.NumberHandling = null;
            }
    
            // Tags the result with this context in both branches, the same way
            // Create_ScanResultDto does.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        
        /// <summary>
        /// Returns the six members of the paged result in a fixed order: Items, Page, PageSize,
        /// TotalCount, GrandTotal, GrandBalance. The getters read the properties directly, while
        /// the setters go through the __GenericAccessors_PagedResultInventoryMoveListItemDto_0
        /// helper.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] PagedResultInventoryMoveListItemDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // Six slots, matching info0 to info5 below. Adding or removing a member means changing
            // this length and the indices together.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[6];
            
            // Items is typed as ImmutableList of move items, so the list converter comes from the
            // options; Converter is null here.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>>
            {
                // The setter below hands the cast owner and value to
                // __set_PagedResultInventoryMoveListItemDto_Items instead of assigning the
                // property inline.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>)obj).Items,
                Setter = static (obj, value) => __GenericAccessors_PagedResultInventoryMoveListItemDto_0<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>.__set_PagedResultInventoryMoveListItemDto_Items((global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Items",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>).GetProperty("Items", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };
            
            // Items is marked non-nullable in both directions, so when nullable annotations are
            // respected, a null list is rejected both when read and when written.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>>(options, info0);
            // Of the six members, only Items gets explicit nullability flags; the int and decimal
            // members are value types and cannot hold null.
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;
            
            // Page is an int member whose setter, like the rest, is routed through the generic
            // accessor helper.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                // Number handling is null, so whether Page may be read from a quoted string
                // depends on the options.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>)obj).Page,
                Setter = static (obj, value) => __GenericAccessors_PagedResultInventoryMoveListItemDto_0<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>.__set_PagedResultInventoryMoveListItemDto_Page((global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Page",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>).GetProperty("Page", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(int), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };

            // The Page slot is index 1; the array order here does not have to match the
            // constructor's parameter order.
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info1);
            
            // PageSize follows the same pattern as Page: an int property with a direct getter and
            // a setter routed through the helper.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                // The attribute provider looks up PageSize with return type int, so the lookup
                // matches only a property of that name and type.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>)obj).PageSize,
                Setter = static (obj, value) => __GenericAccessors_PagedResultInventoryMoveListItemDto_0<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>.__set_PagedResultInventoryMoveListItemDto_PageSize((global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "PageSize",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(int), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };

            // Stored at index 2, after Page.
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info2);
            
            // TotalCount is the last of the three int members and follows the same getter and
            // setter pattern.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                // The NonPublic flag in the lookup below lets the attribute provider find the
                // property even when its accessors are not public.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>)obj).TotalCount,
                Setter = static (obj, value) => __GenericAccessors_PagedResultInventoryMoveListItemDto_0<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>.__set_PagedResultInventoryMoveListItemDto_TotalCount((global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "TotalCount",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>).GetProperty("TotalCount", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(int), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };

            // Stored at index 3. The decimal members follow from index 4 onward.
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info3);
            
            // GrandTotal is a decimal with no place in the four-argument constructor, so during
            // deserialization its value reaches the object only through the setter below.
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<decimal>
            {
                // Number handling is null, so reading a decimal from a quoted string depends on
                // the options.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>)obj).GrandTotal,
                Setter = static (obj, value) => __GenericAccessors_PagedResultInventoryMoveListItemDto_0<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>.__set_PagedResultInventoryMoveListItemDto_GrandTotal((global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "GrandTotal",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>).GetProperty("GrandTotal", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(decimal), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };

            // Stored at index 4.
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<decimal>(options, info4);
            
            // GrandBalance mirrors GrandTotal: it is a decimal that is not a constructor argument
            // and is set after construction.
            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<decimal>
            {
                // The setter casts the boxed owner to PagedResult<InventoryMoveListItemDto> before
                // the helper call, so passing any other object type fails with an invalid cast.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>)obj).GrandBalance,
                Setter = static (obj, value) => __GenericAccessors_PagedResultInventoryMoveListItemDto_0<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>.__set_PagedResultInventoryMoveListItemDto_GrandBalance((global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "GrandBalance",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>).GetProperty("GrandBalance", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(decimal), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };

            // Fills the last slot, index 5, so every entry of the six-element array is non-null
            // when it is returned.
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<decimal>(options, info5);
            
            // The completed array is handed back to the library, which uses it for property reads
            // and writes and to match JSON members to the constructor parameters.
            return properties;
        }
    }
}
