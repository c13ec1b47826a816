/*
 * Declares the core navigation gates by calling the registry's Gate once per rule, each call
 * pairing one or more navigation keys with the conditions they share. A call can combine a
 * required capability, a permission, an admin or support-agent requirement, an excluded capability
 * or an entity tag group. Conditions a call leaves out keep the parameter defaults of Gate.
 * Register keeps no state of its own and only issues these calls against the registry it is given.
 */
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Security;
using Galtaro.Data.Dto.Tenants.Enums;

namespace Galtaro.Data.Dto.Navigation;

public static class CoreGates
{
    /// <summary>
    /// Registers all core application's navigation gate definitions against the given registry.
    /// </summary>
    public static void Register(INavigationGateRegistry r)
    {
        // The capability is passed positionally as the second argument, so messaging depends on
        // the tenant having SMS.
        r.Gate(["messaging"], CapabilityEnum.SMS);
        // Admin status is required on top of SMS, so template maintenance needs both conditions.
        r.Gate(["maintenance.templates"], CapabilityEnum.SMS, requireAdmin: true);
        r.Gate(["maintenance.channels"], requireAdmin: true);
        r.Gate(["eSignDashboard", "maintenance.eSignatureTemplates"], CapabilityEnum.ESignature);
        r.Gate(["maintenance.meetingScheduler"], CapabilityEnum.MeetingScheduler, requireAdmin: true);
        r.Gate(["opportunities", "entity.pipelines"], CapabilityEnum.OpportunityPipeline);
        // A permission with no capability is passed by name, because the positional slot after the
        // keys takes a capability.
        r.Gate(["corkboard"], permission: PermissionEnum.UseCorkboard);
        // The opportunities and pipelines keys require OpportunityPipeline, while this one
        // excludes it, so a tenant sees one set of keys or the other depending on that single
        // capability.
        r.Gate(["entity.generalInfo.eventPlans"], withoutCapability: CapabilityEnum.OpportunityPipeline);
        r.Gate(["maintenance.pipelines"], CapabilityEnum.OpportunityPipeline, requireAdmin: true);
        r.Gate(["maintenance.prospectSignup"], CapabilityEnum.ProspectSignup, requireAdmin: true);
        r.Gate(["signupReview"], CapabilityEnum.ProspectSignup);
        // Capability and permission are both given positionally here, so the team map needs the
        // LocationTracking capability and the ViewTeamLocations permission.
        r.Gate(["teamMap"], CapabilityEnum.LocationTracking, PermissionEnum.ViewTeamLocations);
        r.Gate(["recurringProcess"], permission: PermissionEnum.RecurringProcessingAccess);
        r.Gate(["commissionProcessing"], permission: PermissionEnum.CommissionProcess);
        r.Gate(["import"], permission: PermissionEnum.ImportData);
        r.Gate(["advancedSearch"], permission: PermissionEnum.AdvancedSearchAccess);
        r.Gate(["maintenance.entityMerge"], permission: PermissionEnum.MergeAccess);
        // The support queue is gated only on the support-agent flag, with no capability or
        // permission attached.
        r.Gate(["support-queue"], requireSupportAgent: true);
        // General maintenance screens share a single admin-only rule, so adding a screen to this
        // list makes it admin-only.
        r.Gate(
            [
                "maintenance",
                "maintenance.users",
                "maintenance.roles",
                "maintenance.customFields",
                "maintenance.fieldTemplates",
                "maintenance.filters",
                "maintenance.systemSettings",
                "maintenance.googleMaps",
                "maintenance.reportPermissions",
            ],
            requireAdmin: true);
        // Reference-data maintenance screens are grouped separately but carry the same admin-only
        // condition as the list above.
        r.Gate(
            [
                "maintenance.products",
                "maintenance.inventoryLocations",
                "maintenance.productCategories",
                "maintenance.productTags",
                "maintenance.taxCodes",
                "maintenance.taxAuthorities",
                "maintenance.accountingClasses",
                "maintenance.paymentMethods",
                "maintenance.commissionPlans",
                "maintenance.employeeCommissions",
                "maintenance.eventStatuses",
                "maintenance.orderTypes",
                "maintenance.orderFulfillmentStatuses",
                "maintenance.orderRoles",
                "maintenance.returnReasons",
                "maintenance.contactTypes",
                "maintenance.addressTypes",
                "maintenance.contactTags",
                "maintenance.eventTypes",
                "maintenance.calendars",
                "maintenance.adornments",
                "maintenance.companies",
                "maintenance.paymentProviders",
                "maintenance.contactLists",
                "maintenance.schedulingLists",
                "maintenance.orderLists",
                "maintenance.productLists",
                "maintenance.postalCodes",
                "maintenance.scheduleGroups",
                "maintenance.eventPlans",
                "maintenance.eventItems",
            ],
            requireAdmin: true);
        // Entity tabs are gated by tag group rather than by capability, so these keys apply to
        // entities in the Customer group.
        r.Gate(
            ["entity.orders", "entity.payments", "entity.equipment", "entity.generalInfo.promotions", "entity.generalInfo.paymentAccounts", "entity.generalInfo.customer"],
            tagGroup: EntityTagGroupEnum.Customer);
        // Vendor-only tabs, such as purchase orders and the vendor info section.
        r.Gate(
            ["entity.purchaseOrders", "entity.generalInfo.vendor"],
            tagGroup: EntityTagGroupEnum.Vendor);
        // Employee-only tabs, such as the time clock and the employee info section.
        r.Gate(
            ["entity.timeClock", "entity.generalInfo.employee"],
            tagGroup: EntityTagGroupEnum.Employee);
    }
}
