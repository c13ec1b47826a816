/*
 * Supplies System.Text.Json metadata and direct writers for invoice and new-order DTOs, plus a
 * writer for an order fulfillment status history entry. Each public property lazily asks Options
 * for the type's info, and that request lands in the matching Create_ method on first use. Create_
 * either adopts a custom converter registered on the options or builds object metadata from a
 * parameterless constructor, a property initializer and a serialize handler. The serialize
 * handlers write fixed property names and call one another for nested objects, so the writer for a
 * parent leads into the writers for its children.
 */
#nullable enable
namespace Galtaro.Api.Client.Serialization;

using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto.Agui;
using Galtaro.Data.Dto.AutoDispatch;
using Galtaro.Data.Dto.BackgroundProcess;
using Galtaro.Data.Dto.Base;
using Galtaro.Data.Dto.ComboMeal;
using Galtaro.Data.Dto.Commissions;
using Galtaro.Data.Dto.Common;
using Galtaro.Data.Dto.DietNutrition;
using Galtaro.Data.Dto.Display;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Entities.Processing.Drafts;
using Galtaro.Data.Dto.Entities.Search;
using Galtaro.Data.Dto.Entities.SlackIntegration;
using Galtaro.Data.Dto.Entities.TwilioIntegration;
using Galtaro.Data.Dto.Hardware;
using Galtaro.Data.Dto.Kds;
using Galtaro.Data.Dto.LabelPrinting;
using Galtaro.Data.Dto.Maintenance.Models;
using Galtaro.Data.Dto.MaintenanceSchedules;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Orders.Actions;
using Galtaro.Data.Dto.Orders.Consumables;
using Galtaro.Data.Dto.Orders.Fulfillment;
using Galtaro.Data.Dto.Orders.Ingredient;
using Galtaro.Data.Dto.Orders.Return;
using Galtaro.Data.Dto.Orders.Search;
using Galtaro.Data.Dto.Orders.ServiceId;
using Galtaro.Data.Dto.Orders.SO_Extension;
using Galtaro.Data.Dto.Orders.SO_Extension.Supply;
using Galtaro.Data.Dto.Organization;
using Galtaro.Data.Dto.Payments;
using Galtaro.Data.Dto.PetContainment;
using Galtaro.Data.Dto.PreSales.Estimates;
using Galtaro.Data.Dto.PreSales.Estimates.EstimateEventOrders;
using Galtaro.Data.Dto.PreSales.Estimates.Import;
using Galtaro.Data.Dto.PreSales.Estimates.QuoteItems;
using Galtaro.Data.Dto.PreSales.Quotes;
using Galtaro.Data.Dto.ProfitChampion;
using Galtaro.Data.Dto.Products;
using Galtaro.Data.Dto.Products.BOM;
using Galtaro.Data.Dto.Products.Tags;
using Galtaro.Data.Dto.Purchasing.PurchaseOrders;
using Galtaro.Data.Dto.Purchasing.PurchaseOrders.GoodsReceipt;
using Galtaro.Data.Dto.PurchasingMobile;
using Galtaro.Data.Dto.Rentals.Events;
using Galtaro.Data.Dto.Resources;
using Galtaro.Data.Dto.ResourceScheduling;
using Galtaro.Data.Dto.Sales.Leads;
using Galtaro.Data.Dto.Security;
using Galtaro.Data.Dto.Slots;
using Galtaro.Data.Dto.Timecards;
using Galtaro.Data.Dto.Warehouse;
using Galtaro.Data.Dto.WeightLogs;

public partial class OrderJsonContext : JsonSerializerContext
{
  /// <summary>
  /// Typed entry point for InvoiceDto, passed to JsonSerializer calls as the type info argument.
  /// </summary>
  public JsonTypeInfo<InvoiceDto> InvoiceDto
  {
    // The first read resolves the info through Options and stores it, so later reads skip the
    // lookup and always return the same instance.
    get => _InvoiceDto ??= (JsonTypeInfo<InvoiceDto>)Options.GetTypeInfo(typeof(InvoiceDto));
  }

  /// <summary>
  /// Builds the InvoiceDto metadata when the options ask for it. A custom converter registered at
  /// runtime wins over the built-in object description.
  /// </summary>
  private JsonTypeInfo<InvoiceDto> Create_InvoiceDto(JsonSerializerOptions options)
  {
    // On success the converter-based info comes back in jsonTypeInfo, and the object setup below
    // is skipped entirely.
    if (!TryGetTypeInfoForRuntimeCustomConverter<InvoiceDto>(options, out JsonTypeInfo<InvoiceDto> jsonTypeInfo))
    {
      // Deserialization creates an empty InvoiceDto and sets properties one by one, because no
      // parameterized constructor is described. The reflection lookups sit inside lambdas, so they
      // run only if attributes are actually requested.
      JsonObjectInfoValues<InvoiceDto> objectInfo = new JsonObjectInfoValues<InvoiceDto>
      {
        ObjectCreator = () => new InvoiceDto(),
        ObjectWithParameterizedConstructorCreator = null,
        PropertyMetadataInitializer = _ => InvoiceDtoPropInit(options),
        ConstructorParameterMetadataInitializer = null,
        ConstructorAttributeProviderFactory = () => typeof(InvoiceDto).GetConstructor(
            System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic,
            null,
            Array.Empty<System.Type>(),
            null),
        SerializeHandler = InvoiceDtoSerializeHandler,
        PolymorphismOptions = new JsonPolymorphismOptions(),
        TypeClassifierFactory = null,
      };

      // An empty JsonPolymorphismOptions declares no derived types, so subclasses are written with
      // only the InvoiceDto members.
      jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<InvoiceDto>(options, objectInfo);
      // Null leaves number handling to whatever the options specify.
      jsonTypeInfo.NumberHandling = null;
    }

    // Both branches record this context as the resolver that produced the info, including the
    // converter path.
    jsonTypeInfo.OriginatingResolver = this;
    return jsonTypeInfo;
  }

  /// <summary>
  /// Describes the three InvoiceDto properties in the same order the serialize handler writes them.
  /// Getters and setters are static casts on the object, so no reflection is needed at run time.
  /// </summary>
  private static JsonPropertyInfo[] InvoiceDtoPropInit(JsonSerializerOptions options)
  {
    var properties = new JsonPropertyInfo[3];

    // JsonPropertyName stays null, so the JSON name comes from PropertyName and the options'
    // naming policy rather than from an attribute.
    JsonPropertyInfoValues<OrderInformationDto> info0 = new JsonPropertyInfoValues<OrderInformationDto>
    {
      IsProperty = true,
      IsPublic = true,
      IsVirtual = false,
      DeclaringType = typeof(InvoiceDto),
      Converter = null,
      Getter = static obj => ((InvoiceDto)obj).OrderInformation,
      Setter = static (obj, value) => ((InvoiceDto)obj).OrderInformation = value,
      IgnoreCondition = null,
      HasJsonInclude = false,
      IsExtensionData = false,
      NumberHandling = null,
      PropertyName = "OrderInformation",
      JsonPropertyName = null,
      AttributeProviderFactory = () => typeof(InvoiceDto).GetProperty("OrderInformation", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(OrderInformationDto), Array.Empty<System.Type>(), null)
    };

    properties[0] = JsonMetadataServices.CreatePropertyInfo<OrderInformationDto>(options, info0);
    // Marking get and set as non-nullable lets the serializer reject a null OrderInformation when
    // the options enforce nullable annotations. Otherwise null passes through.
    properties[0].IsGetNullable = false;
    properties[0].IsSetNullable = false;

    // Same pattern as OrderInformation, typed as a List of OrderItemDto so the list converter
    // handles the elements.
    JsonPropertyInfoValues<List<OrderItemDto>> info1 = new JsonPropertyInfoValues<List<OrderItemDto>>
    {
      IsProperty = true,
      IsPublic = true,
      IsVirtual = false,
      DeclaringType = typeof(InvoiceDto),
      Converter = null,
      Getter = static obj => ((InvoiceDto)obj).OrderItems,
      Setter = static (obj, value) => ((InvoiceDto)obj).OrderItems = value,
      IgnoreCondition = null,
      HasJsonInclude = false,
      IsExtensionData = false,
      NumberHandling = null,
      PropertyName = "OrderItems",
      JsonPropertyName = null,
      AttributeProviderFactory = () => typeof(InvoiceDto).GetProperty("OrderItems", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(List<OrderItemDto>), Array.Empty<System.Type>(), null)
    };

    properties[1] = JsonMetadataServices.CreatePropertyInfo<List<OrderItemDto>>(options, info1);
    properties[1].IsGetNullable = false;
    properties[1].IsSetNullable = false;

    // The third and last entry fills properties[2], matching the array size of 3. Adding a
    // property means growing that array too.
    JsonPropertyInfoValues<List<OrderPaymentDto>> info2 = new JsonPropertyInfoValues<List<OrderPaymentDto>>
    {
      IsProperty = true,
      IsPublic = true,
      IsVirtual = false,
      DeclaringType = typeof(InvoiceDto),
      Converter = null,
      Getter = static obj => ((InvoiceDto)obj).Payments,
      Setter = static (obj, value) => ((InvoiceDto)obj).Payments = value,
      IgnoreCondition = null,
      HasJsonInclude = false,
      IsExtensionData = false,
      NumberHandling = null,
      PropertyName = "Payments",
      JsonPropertyName = null,
      AttributeProviderFactory = () => typeof(InvoiceDto).GetProperty("Payments", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(List<OrderPaymentDto>), Array.Empty<System.Type>(), null)
    };

    properties[2] = JsonMetadataServices.CreatePropertyInfo<List<OrderPaymentDto>>(options, info2);
    properties[2].IsGetNullable = false;
    properties[2].IsSetNullable = false;

    return properties;
  }

  /// <summary>
  /// Fast path used instead of metadata-driven writing. A null invoice becomes a JSON null, not an
  /// empty object.
  /// </summary>
  private void InvoiceDtoSerializeHandler(Utf8JsonWriter writer, InvoiceDto value)
  {
    if (value == null)
    {
      writer.WriteNullValue();
      return;
    }

    writer.WriteStartObject();

    // Names come from the cached PropName_ values rather than from the naming policy at run time.
    // Renaming a property therefore also requires changing the matching PropName_ value.
    writer.WritePropertyName(PropName_orderInformation);
    // Nested values go straight to their own handlers, so null checks for OrderInformation and the
    // lists are left to those handlers.
    OrderInformationDtoSerializeHandler(writer, value.OrderInformation);
    writer.WritePropertyName(PropName_orderItems);
    ListOrderItemDtoSerializeHandler(writer, value.OrderItems);
    writer.WritePropertyName(PropName_payments);
    ListOrderPaymentDtoSerializeHandler(writer, value.Payments);

    writer.WriteEndObject();
  }

  /// <summary>
  /// Typed entry point for NewOrderRequestDto, cached the same way as InvoiceDto.
  /// </summary>
  public JsonTypeInfo<NewOrderRequestDto> NewOrderRequestDto
  {
    get => _NewOrderRequestDto ??= (JsonTypeInfo<NewOrderRequestDto>)Options.GetTypeInfo(typeof(NewOrderRequestDto));
  }

  /// <summary>
  /// Mirrors Create_InvoiceDto: a runtime custom converter takes priority, otherwise a
  /// default-constructed object with NewOrderRequestDtoPropInit and
  /// NewOrderRequestDtoSerializeHandler.
  /// </summary>
  private JsonTypeInfo<NewOrderRequestDto> Create_NewOrderRequestDto(JsonSerializerOptions options)
  {
    if (!TryGetTypeInfoForRuntimeCustomConverter<NewOrderRequestDto>(options, out JsonTypeInfo<NewOrderRequestDto> jsonTypeInfo))
    {
      JsonObjectInfoValues<NewOrderRequestDto> objectInfo = new JsonObjectInfoValues<NewOrderRequestDto>
      {
        ObjectCreator = () => new NewOrderRequestDto(),
        ObjectWithParameterizedConstructorCreator = null,
        PropertyMetadataInitializer = _ => NewOrderRequestDtoPropInit(options),
        ConstructorParameterMetadataInitializer = null,
        ConstructorAttributeProviderFactory = () => typeof(NewOrderRequestDto).GetConstructor(
            System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic,
            null,
            Array.Empty<System.Type>(),
            null),
        SerializeHandler = NewOrderRequestDtoSerializeHandler,
        PolymorphismOptions = new JsonPolymorphismOptions(),
        TypeClassifierFactory = null,
      };

      jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<NewOrderRequestDto>(options, objectInfo);
      jsonTypeInfo.NumberHandling = null;
    }

    jsonTypeInfo.OriginatingResolver = this;
    return jsonTypeInfo;
  }

  /// <summary>
  /// Writes one history entry as a flat JSON object, or a JSON null for a null entry.
  /// </summary>
  private void OrderFulfillmentStatusHistoryDtoSerializeHandler(Utf8JsonWriter writer, OrderFulfillmentStatusHistoryDto? value)
  {
    if (value == null)
    {
      writer.WriteNullValue();
      return;
    }

    writer.WriteStartObject();

    // Id and CreateUserId are written directly as numbers. The nullable status ids below need a
    // serializer call instead.
    writer.WriteNumber(PropName_id, value.Id);
    writer.WritePropertyName(PropName_fromStatusId);

    // Routing through NullableInt32 writes either the number or a JSON null, so a missing
    // FromStatusId such as null produces "null" rather than omitting the key.
    JsonSerializer.Serialize(writer, value.FromStatusId, NullableInt32);

    writer.WriteString(PropName_fromStatusName, value.FromStatusName);
    writer.WritePropertyName(PropName_toStatusId);

    JsonSerializer.Serialize(writer, value.ToStatusId, NullableInt32);

    writer.WriteString(PropName_toStatusName, value.ToStatusName);
    writer.WriteString(PropName_note, value.Note);
    writer.WritePropertyName(PropName_source);

    // Source goes through the enum's own type info, so any enum converter configured in the
    // options decides whether it appears as a name or a number.
    JsonSerializer.Serialize(writer, value.Source, OrderFulfillmentSourceEnum);

    writer.WriteString(PropName_actionQueueName, value.ActionQueueName);
    // WriteString picks its overload from CreateTime's type, so the value is emitted as a JSON
    // string.
    writer.WriteString(PropName_createTime, value.CreateTime);
    writer.WriteNumber(PropName_createUserId, value.CreateUserId);
    writer.WriteString(PropName_userName, value.UserName);

    writer.WriteEndObject();
  }
}
