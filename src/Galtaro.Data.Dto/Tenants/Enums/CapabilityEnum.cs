/*
 * Defines capability groups, the capability list and the identity stores. Every CapabilityEnum
 * member carries a CapabilityGroupAttribute naming one CapabilityGroup, so code reading the
 * attribute can sort capabilities into groups such as Brand or Accounting without a separate
 * table. IdentityStoreEnum stands apart as a plain two-way choice with no attribute.
 */
using Galtaro.Data.Dto.Extensions;

namespace Galtaro.Data.Dto.Tenants.Enums
{
    /// <summary>
    /// Group numbers start at 1, so default(CapabilityGroup) is 0 and matches no member.
    /// </summary>
    public enum CapabilityGroup
    {
        Industry = 1,
        Brand = 2,
        PaymentsAndTax = 3,
        Accounting = 4,
        Integrations = 5,
        Features = 6,
        AdminSupport = 7,
        Retired = 8
    }

    /// <summary>
    /// Values are explicit and start at 1, so the default, 0, names no capability. Groups are not
    /// contiguous in number; Brand members are 2, 32, 33 and 34. Group by the attribute, not by
    /// value.
    /// </summary>
    public enum CapabilityEnum
    {
        /// <summary>
        /// B2C is a capability in the Integrations group, separate from IdentityStoreEnum.AzureB2C
        /// below; neither enum refers to the other.
        /// </summary>
        [CapabilityGroupAttribute(CapabilityGroup.Integrations)]
        B2C = 1,
        [CapabilityGroupAttribute(CapabilityGroup.Brand)]
        NorsaTra = 2,
        [CapabilityGroupAttribute(CapabilityGroup.PaymentsAndTax)]
        CeleroWebhook = 3,
        [CapabilityGroupAttribute(CapabilityGroup.PaymentsAndTax)]
        CreditCardProcessing = 4,
        [CapabilityGroupAttribute(CapabilityGroup.Features)]
        Geography = 5,
        [CapabilityGroupAttribute(CapabilityGroup.AdminSupport)]
        GlobalAdmin = 6,
        [CapabilityGroupAttribute(CapabilityGroup.Integrations)]
        LeadPerfection = 7,
        [CapabilityGroupAttribute(CapabilityGroup.Industry)]
        MassageSchool = 8,
        /// <summary>
        /// 9 is skipped, since the values jump from MassageSchool at 8 to PayNow at 10. Casting 9
        /// to CapabilityEnum gives a value with no name.
        /// </summary>
        [CapabilityGroupAttribute(CapabilityGroup.PaymentsAndTax)]
        PayNow = 10,
        [CapabilityGroupAttribute(CapabilityGroup.Industry)]
        PetContainment = 11,
        [CapabilityGroupAttribute(CapabilityGroup.Accounting)]
        QuickBooks = 12,
        [CapabilityGroupAttribute(CapabilityGroup.Accounting)]
        QuickBooksOnline = 13,
        [CapabilityGroupAttribute(CapabilityGroup.Accounting)]
        Sage = 14,
        [CapabilityGroupAttribute(CapabilityGroup.Features)]
        SMS = 15,
        [CapabilityGroupAttribute(CapabilityGroup.Industry)]
        WaterFiltration = 16,
        [CapabilityGroupAttribute(CapabilityGroup.Integrations)]
        WebhookIntake = 17,
        [CapabilityGroupAttribute(CapabilityGroup.AdminSupport)]
        TenantAdministration = 18,
        [CapabilityGroupAttribute(CapabilityGroup.Features)]
        ESignature = 19,
        [CapabilityGroupAttribute(CapabilityGroup.AdminSupport)]
        ReportDesigner = 20,
        [CapabilityGroupAttribute(CapabilityGroup.Features)]
        LocationTracking = 21,
        [CapabilityGroupAttribute(CapabilityGroup.AdminSupport)]
        Sandbox = 22,
        /// <summary>
        /// WebhookAuth is the only member tagged with the Retired group.
        /// </summary>
        [CapabilityGroupAttribute(CapabilityGroup.Retired)]
        WebhookAuth = 23,
        [CapabilityGroupAttribute(CapabilityGroup.Integrations)]
        Birdeye = 24,
        [CapabilityGroupAttribute(CapabilityGroup.Integrations)]
        Dorrodex = 25,
        [CapabilityGroupAttribute(CapabilityGroup.Features)]
        MeetingScheduler = 26,
        [CapabilityGroupAttribute(CapabilityGroup.Features)]
        OrderActions = 27,
        [CapabilityGroupAttribute(CapabilityGroup.Integrations)]
        EmailOrderImport = 28,
        [CapabilityGroupAttribute(CapabilityGroup.Features)]
        ProspectSignup = 29,
        [CapabilityGroupAttribute(CapabilityGroup.PaymentsAndTax)]
        SalesTax = 30,
        [CapabilityGroupAttribute(CapabilityGroup.PaymentsAndTax)]
        ManageAccountsOnFile = 31,
        [CapabilityGroupAttribute(CapabilityGroup.Brand)]
        RenveLor = 32,
        [CapabilityGroupAttribute(CapabilityGroup.Brand)]
        SolroTro = 33,
        [CapabilityGroupAttribute(CapabilityGroup.Brand)]
        SyraZo = 34,
        [CapabilityGroupAttribute(CapabilityGroup.Features)]
        OpportunityPipeline = 35,
        [CapabilityGroupAttribute(CapabilityGroup.Features)]
        AI = 36,
        [CapabilityGroupAttribute(CapabilityGroup.Features)]
        TimeClock = 37,
        [CapabilityGroupAttribute(CapabilityGroup.Features)]
        BroadcastMessages = 38,
        // 39-42 are used by the knowledge-base editor and feed.
        [CapabilityGroupAttribute(CapabilityGroup.AdminSupport)]
        SelfManagedGaltaro = 39,
        [CapabilityGroupAttribute(CapabilityGroup.AdminSupport)]
        SelfManageTrader = 40,
        [CapabilityGroupAttribute(CapabilityGroup.AdminSupport)]
        Dealer = 41,
        [CapabilityGroupAttribute(CapabilityGroup.AdminSupport)]
        KnowledgeBaseManager = 42,
        /// <summary>
        /// A pipeline whose appointment stage tells the customer the technician is on the way.
        /// </summary>
        [CapabilityGroupAttribute(CapabilityGroup.Features)]
        PipelineAppointmentTell = 43
    }

    /// <summary>
    /// GlobalDb is 0, so an unset field or default(IdentityStoreEnum) means GlobalDb; AzureB2C, 1,
    /// is the only other value.
    /// </summary>
    public enum IdentityStoreEnum
    {
        GlobalDb = 0,

        AzureB2C = 1
    }
}
