/*
 * Lists the grantable permissions, each with a fixed integer value and a
 * PermissionNameAttributeDto. That attribute holds two strings: a readable description and a group
 * label such as Events, Orders or Corkboard. The enum holds no logic. Code that reads the
 * attribute can use the label to gather permissions into groups and the description to show each
 * one.
 */
using System;
using System.Linq;
using Galtaro.Data.Dto.Extensions;

namespace Galtaro.Data.Dto.Security
{
    /// <summary>
    /// Values are explicit and set in blocks of ten, so a member keeps its integer however the list
    /// is reordered. Changing a number changes what a cast to int gives for that permission. Gaps
    /// inside blocks, such as 105 to 109 or 207 to 209, are free for new members.
    /// </summary>
    public enum PermissionEnum
    {
        /// <summary>
        /// The 100 to 143 range mixes groups: its Events members sit at 101 to 104, while later
        /// Events members run from 210 to 216. The group label, not the number, tells which group a
        /// permission belongs to.
        /// </summary>
        [PermissionNameAttributeDto("Administer tenants (internal techs)", "Internal")]
        TenantAdminAccess = 100,
        [PermissionNameAttributeDto("Unlock events", "Events")]
        EventUnlock = 101,
        [PermissionNameAttributeDto("Delete events", "Events")]
        EventDelete = 102,
        [PermissionNameAttributeDto("Restore deleted events", "Events")]
        EventRestore = 103,
        [PermissionNameAttributeDto("Edit employee working hours", "Events")]
        EventsEditWorkHours = 104,
        [PermissionNameAttributeDto("Respond to support tickets and send broadcasts", "Support")]
        SupportAgent = 110,
        [PermissionNameAttributeDto("Run physical inventory counts", "Inventory")]
        InventoryPhysicalManage = 120,
        [PermissionNameAttributeDto("View the team location map", "Location Tracking")]
        ViewTeamLocations = 130,
        [PermissionNameAttributeDto("See all conversations", "Messaging")]
        MessagingSeeAll = 140,
        /// <summary>
        /// From 200 on, each block of ten mostly holds one area: 200 to 206 Orders, 210 to 216
        /// Events, 220 to 223 Payments, 240 to 243 Purchase Orders and 270 to 273 Commission.
        /// </summary>
        [PermissionNameAttributeDto("Create and edit sales orders", "Orders")]
        OrdersCreate = 200,
        [PermissionNameAttributeDto("Post sales orders", "Orders")]
        OrdersPost = 201,
        [PermissionNameAttributeDto("Unpost sales orders", "Orders")]
        OrdersUnpost = 202,
        [PermissionNameAttributeDto("Delete sales orders", "Orders")]
        OrdersDelete = 203,
        [PermissionNameAttributeDto("Delete sales orders whose batteries were already sent", "Orders")]
        OrdersDeleteWithSentBatteries = 204,
        [PermissionNameAttributeDto("Override failed post/unpost reasons", "Orders")]
        OrdersPostOverride = 205,
        [PermissionNameAttributeDto("Pick Discontinued or Deleted products on orders", "Orders")]
        OrdersPickInactiveProducts = 206,
        [PermissionNameAttributeDto("Edit events not created by or assigned to you", "Events")]
        EventsEditOther = 210,
        [PermissionNameAttributeDto("Move appointments on the schedule", "Events")]
        EventsMove = 211,
        [PermissionNameAttributeDto("View all employee schedules", "Events")]
        EventsViewAllSchedules = 212,
        [PermissionNameAttributeDto("View calendar appointments across an unlimited date range", "Events")]
        EventsFullDateRange = 213,
        [PermissionNameAttributeDto("Set actual appointment start/end time", "Events")]
        EventsSetStartEnd = 214,
        [PermissionNameAttributeDto("Create new appointments", "Events")]
        EventsCreate = 215,
        [PermissionNameAttributeDto("Change techs' working hours", "Events")]
        WorkHoursEdit = 216,
        [PermissionNameAttributeDto("Post payments to sales orders", "Payments")]
        PaymentsPost = 220,
        [PermissionNameAttributeDto("Edit posted payments", "Payments")]
        PaymentsEdit = 221,
        [PermissionNameAttributeDto("Delete posted payments", "Payments")]
        PaymentsDelete = 222,
        [PermissionNameAttributeDto("Void or refund an online payment", "Payments")]
        PaymentsReverse = 223,
        /// <summary>
        /// InventoryMove at 230 and InventoryPhysicalManage at 120 share the Inventory label
        /// although they sit in different ranges.
        /// </summary>
        [PermissionNameAttributeDto("Move inventory between locations", "Inventory")]
        InventoryMove = 230,
        [PermissionNameAttributeDto("Access and create purchase orders", "Purchase Orders")]
        PurchaseOrdersManage = 240,
        [PermissionNameAttributeDto("Post purchase orders and packing slips", "Purchase Orders")]
        PurchaseOrdersPost = 241,
        [PermissionNameAttributeDto("Unpost purchase orders and packing slips", "Purchase Orders")]
        PurchaseOrdersUnpost = 242,
        [PermissionNameAttributeDto("Delete purchase orders", "Purchase Orders")]
        PurchaseOrdersDelete = 243,
        [PermissionNameAttributeDto("Access Advanced Search", "Search")]
        AdvancedSearchAccess = 250,
        [PermissionNameAttributeDto("Access Recurring Processing", "Processing")]
        RecurringProcessingAccess = 260,
        [PermissionNameAttributeDto("Access Return Processing", "Processing")]
        ReturnProcessingAccess = 261,
        [PermissionNameAttributeDto("Access the merge utility", "Processing")]
        MergeAccess = 262,
        [PermissionNameAttributeDto("View commission data", "Commission")]
        CommissionView = 270,
        [PermissionNameAttributeDto("Change commission data", "Commission")]
        CommissionUpdate = 271,
        [PermissionNameAttributeDto("Process commission payroll", "Commission")]
        CommissionProcess = 272,
        [PermissionNameAttributeDto("Un-stamp commission payroll", "Commission")]
        CommissionUnstamp = 273,
        /// <summary>
        /// ImportData carries the Processing label like 260 to 262, yet it has its own block at
        /// 280.
        /// </summary>
        [PermissionNameAttributeDto("Import data from files", "Processing")]
        ImportData = 280,
        [PermissionNameAttributeDto("Work opportunities", "Sales")]
        ManageOpportunities = 290,
        [PermissionNameAttributeDto("Create new entities", "Entities")]
        EntitiesCreate = 300,
        [PermissionNameAttributeDto("Add pets", "Pet Containment")]
        PetsCreate = 310,
        [PermissionNameAttributeDto("Use the AI assistant", "AI")]
        UseAi = 320,
        [PermissionNameAttributeDto("Use the Corkboard", "Corkboard")]
        UseCorkboard = 330,
        [PermissionNameAttributeDto("View other users' Corkboards", "Corkboard")]
        ViewOthersCorkboards = 331,
        [PermissionNameAttributeDto("Pin records to the Corkboard", "Corkboard")]
        CorkboardAdd = 332,
        /// <summary>
        /// CorkboardSchedule, 333, is the highest value; the Corkboard block 330 to 333 holds four
        /// members with one shared label.
        /// </summary>
        [PermissionNameAttributeDto("Schedule Corkboard cards", "Corkboard")]
        CorkboardSchedule = 333
    }
}
