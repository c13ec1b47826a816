#nullable disable

#if !BUILDING_SOURCE_GENERATOR_TESTS
using Galtaro.Data.Dto.Acquisition;
using Galtaro.Data.Dto.ConsumerActions.Models;
using Galtaro.Data.Dto.CustomerService;
using Galtaro.Data.Dto.CustomFields;
using Galtaro.Data.Dto.DependantProduct;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Entities.Members;
using Galtaro.Data.Dto.Entities.Orders;
using Galtaro.Data.Dto.Entities.Orders.Details;
using Galtaro.Data.Dto.Entities.Reports.FrequentUsers;
using Galtaro.Data.Dto.Entities.Reports.Itrax;
using Galtaro.Data.Dto.Entities.Reports.Itrax.Revvy;
using Galtaro.Data.Dto.Entities.Reports.PaidLicensing;
using Galtaro.Data.Dto.Entities.ReportSubscription;
using Galtaro.Data.Dto.Entities.Retail;
using Galtaro.Data.Dto.Entities.Search;
using Galtaro.Data.Dto.Entities.Sellables;
using Galtaro.Data.Dto.Entities.Sellables.Sales;
using Galtaro.Data.Dto.Entities.Sellables.Subscriptions;
using Galtaro.Data.Dto.Entities.Webhooks;
using Galtaro.Data.Dto.EntityComponents;
using Galtaro.Data.Dto.EntityFields;
using Galtaro.Data.Dto.Finance;
using Galtaro.Data.Dto.Forms;
using Galtaro.Data.Dto.GatewayProviders;
using Galtaro.Data.Dto.Helpers.Email;
using Galtaro.Data.Dto.Helpers.FileHandling;
using Galtaro.Data.Dto.Helpers.Lists;
using Galtaro.Data.Dto.Jobs;
using Galtaro.Data.Dto.Jobs.JobFieldReport;
using Galtaro.Data.Dto.Jobs.Lookups;
using Galtaro.Data.Dto.Marketing;
using Galtaro.Data.Dto.Microwave;
using Galtaro.Data.Dto.Microwave.Cat5Entity;
using Galtaro.Data.Dto.Microwave.Common;
using Galtaro.Data.Dto.Microwave.Custom;
using Galtaro.Data.Dto.Microwave.Type1Testing;
using Galtaro.Data.Dto.Microwave.Type2MIDAS;
using Galtaro.Data.Dto.Microwave.UI;
using Galtaro.Data.Dto.Micros;
using Galtaro.Data.Dto.OpUsers;
using Galtaro.Data.Dto.PetContainment;
using Galtaro.Data.Dto.PetContainment.Search;
using Galtaro.Data.Dto.Platform;
using Galtaro.Data.Dto.Platform.Enums;
using Galtaro.Data.Dto.Platform.Options;
using Galtaro.Data.Dto.Platform.Serialization;
using Galtaro.Data.Dto.Projects;
using Galtaro.Data.Dto.ProPro;
using Galtaro.Data.Dto.Reports;
using Galtaro.Data.Dto.Reports.ApplicationAlerting;
using Galtaro.Data.Dto.Reports.ByType;
using Galtaro.Data.Dto.Reports.ExportableReports;
using Galtaro.Data.Dto.Reports.Facets;
using Galtaro.Data.Dto.Reports.NumberPoolReports.TmoDailyUsage;
using Galtaro.Data.Dto.Reports.Payers;
using Galtaro.Data.Dto.Reports.ReportMessages;
using Galtaro.Data.Dto.Reports.ReportTables;
using Galtaro.Data.Dto.Reports.Rxr;
using Galtaro.Data.Dto.Services;
using Galtaro.Data.NcalcFuncs;
using Galtaro.Utilities.Helpers;
using Galtaro.Utilities.Helpers.OpUsers;
using Galtaro.Utilities.Helpers.TimeZones;
using Galtaro.Utilities.Results;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
#endif

namespace Galtaro.Api.Client.Serialization
{
    /// <summary>
    /// Supplies source-generated serialization metadata for PetContainment DTOs.
    ///
    /// <para>When a new PetContainment DTO needs to be serialised, add its type to the
    /// <see cref="System.Text.Json.Serialization.JsonSerializableAttribute"/> list below.</para>
    /// </summary>
    [JsonSourceGenerationOptions(
        PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
        WriteIndented = false)]
    [JsonSerializable(typeof(IReadOnlyList<ProcessDto>))]
    [JsonSerializable(typeof(List<ProcessDto>))]
    [JsonSerializable(typeof(ProcessDto))]
    [JsonSerializable(typeof(List<PetLiteDto>))]
    [JsonSerializable(typeof(PetLiteDto))]
    [JsonSerializable(typeof(IReadOnlyList<ShippingCalculationRequest>))]
    [JsonSerializable(typeof(List<ShippingCalculationRequest>))]
    [JsonSerializable(typeof(ShippingCalculationRequest))]
    [JsonSerializable(typeof(RenewBatteryPlanModelDto))]
    [JsonSerializable(typeof(SendRenewalNoticesDto))]
    [JsonSerializable(typeof(System.Collections.Generic.List<Galtaro.Data.Dto.Messaging.MessageDto>))]
    [JsonSerializable(typeof(System.Collections.Generic.List<Galtaro.Data.Dto.PetContainment.RenewalNoticeResultDto>))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.PetContainment.RenewalNoticeResultDto))]
    [JsonSerializable(typeof(System.Collections.Generic.IReadOnlyList<PetListItemDto>))]
    [JsonSerializable(typeof(System.Collections.Generic.List<PetListItemDto>))]
    [JsonSerializable(typeof(PetListItemDto))]
    [JsonSerializable(typeof(PetDetailDto))]
    [JsonSerializable(typeof(System.Collections.Generic.IReadOnlyList<CustomFieldLinkDto>))]
    [JsonSerializable(typeof(System.Collections.Generic.List<CustomFieldLinkDto>))]
    [JsonSerializable(typeof(CustomFieldLinkDto))]
    [JsonSerializable(typeof(CustomFieldValueDto))]
    [JsonSerializable(typeof(IReadOnlyList<ReceiverOptionDto>))]
    [JsonSerializable(typeof(List<ReceiverOptionDto>))]
    [JsonSerializable(typeof(ReceiverOptionDto))]
    [JsonSerializable(typeof(IReadOnlyList<PetBatteryPlanSummaryDto>))]
    [JsonSerializable(typeof(List<PetBatteryPlanSummaryDto>))]
    [JsonSerializable(typeof(PetBatteryPlanSummaryDto))]
    [JsonSerializable(typeof(IReadOnlyList<BatteryPlanListItemDto>))]
    [JsonSerializable(typeof(List<BatteryPlanListItemDto>))]
    [JsonSerializable(typeof(BatteryPlanListItemDto))]
    [JsonSerializable(typeof(BatteryPlanDetailDto))]
    [JsonSerializable(typeof(List<ScheduledShipmentDto>))]
    [JsonSerializable(typeof(ScheduledShipmentDto))]
    [JsonSerializable(typeof(AdvancedSearchTokenDto))]
    [JsonSerializable(typeof(AdvancedPetSearchRequestDto))]
    [JsonSerializable(typeof(AdvancedPetSearchResultDto))]
    [JsonSerializable(typeof(IReadOnlyList<AdvancedPetSearchRowDto>))]
    [JsonSerializable(typeof(List<AdvancedPetSearchRowDto>))]
    [JsonSerializable(typeof(AdvancedPetSearchRowDto))]
    // PetContainment.FulfillmentSummary DTOs
    [JsonSerializable(typeof(IReadOnlyList<FulfillmentSummaryRowDto>))]
    [JsonSerializable(typeof(List<FulfillmentSummaryRowDto>))]
    [JsonSerializable(typeof(FulfillmentSummaryRowDto))]
    [JsonSerializable(typeof(PostFulfillmentDto))]
    [JsonSerializable(typeof(FulfillmentPostResultDto))]
    // PetContainment.AutoRenew DTOs
    [JsonSerializable(typeof(IReadOnlyList<AutoRenewEligibleDto>))]
    [JsonSerializable(typeof(List<AutoRenewEligibleDto>))]
    [JsonSerializable(typeof(AutoRenewEligibleDto))]
    [JsonSerializable(typeof(IReadOnlyList<AutoRenewBacklogMonthDto>))]
    [JsonSerializable(typeof(List<AutoRenewBacklogMonthDto>))]
    [JsonSerializable(typeof(AutoRenewBacklogMonthDto))]
    [JsonSerializable(typeof(ProcessAutoRenewRequestDto))]
    [JsonSerializable(typeof(AutoRenewResultDto))]
    [JsonSerializable(typeof(AutoRenewResultLineDto))]
    public partial class PetContainmentJsonContext : JsonSerializerContext
    {
    }
}
