/*
 * Builds the shell's navigation tree by registering one ControlDefinition per screen or folder on
 * an IControlRegistry, all inside one extension method that returns the registry it was given.
 * Each definition carries a string key, a display label and an icon. The icon is a Symbol value, a
 * named path string, or a glyph from the bundled Fluent font file. Screens also carry a factory
 * lambda that builds a control each time it runs. Entries link to each other only through
 * parentKey strings, most often nav.main, nav.entity, nav.settings or a folder key. Most entries
 * registered without a factory are folders that other entries name as their parent.
 */
using Microsoft.UI.Xaml.Controls;
using Galtaro.Shell.Presentation.Administration;
using Galtaro.Shell.Presentation.AdvancedSearch;
using Galtaro.Shell.Presentation.Entity;
using Galtaro.Shell.Presentation.Entity.GeneralInfo;
using Galtaro.Shell.Presentation.Maintenance;
using Galtaro.Shell.Presentation.Messaging;
using Galtaro.Shell.Presentation.Reports;
using Galtaro.Shell.Presentation.RecurringProcess;
using Galtaro.Shell.Presentation.Scheduler;
using Galtaro.Shell.Presentation.TeamMap;
using Galtaro.Shell.Presentation.InventoryPhysical;
using Galtaro.Shell.Models;
using Galtaro.Shell.Presentation.Orders;
using Galtaro.Shell.Presentation.Payments;
using Galtaro.Shell.Presentation.PurchaseOrders;
using Galtaro.Shell.Presentation.Inventory;

namespace Galtaro.Shell.Extensions;

/// <summary>
/// Static holder for the extension method. It keeps no state of its own, so every effect of
/// AddShellControls lands in the registry passed to it.
/// </summary>
public static class ControlRegistryExtensions
{
    /// <summary>
    /// Registers the whole tree in one pass, then hands back the same registry reference, not a
    /// copy, so startup code can chain further calls. Parent keys are plain strings checked by
    /// nothing at compile time. A misspelled parentKey or a renamed folder key still builds, and
    /// what happens next rests on how Register and the registry resolve parents. When adding an
    /// entry, copy the parent key exactly from the folder's own registration.
    /// </summary>
    public static IControlRegistry AddShellControls(this IControlRegistry registry)
    {
        // Navigation Controls - organize both navigation buttons and content views
        registry.Register(ControlDefinition.FromSymbol("nav.main", "Main", Symbol.Home));        // Main navigation drop down
        // The nav.* entries pass no factory. They only give other entries a key to name as
        // parentKey. nav.entity holds the per-record tabs registered near the end, and
        // nav.settings holds the maintenance folders and several maintenance screens.
        registry.Register(ControlDefinition.FromSymbol("nav.entity", "Entity Nav", Symbol.People));      // Entity navigation drop down
        // nav.settings is also the parent of the sandbox entry, whose key lacks the maintenance.
        // prefix. Grouping entries by key prefix therefore does not match grouping them by parent.
        registry.Register(ControlDefinition.FromSymbol("nav.settings", "Settings Nav", Symbol.Setting)); // Settings navigation drop down
        // From here on, each FromSymbol screen passes its factory as the fourth positional
        // argument. The lambda discards its parameter. Because new sits inside the lambda body,
        // every call of the factory constructs a separate control instance rather than reusing
        // one.
        registry.Register(ControlDefinition.FromSymbol("entity", "Entity", Symbol.People, _ => new EntityControl(), parentKey: "nav.main"));
        registry.Register(ControlDefinition.FromSymbol("scheduler", "Scheduler", Symbol.Calendar, _ => new NativeSchedulerControl(), parentKey: "nav.main"));
        // This entry has no parentKey, unlike the scheduler entry just above it. It is therefore
        // not filed under nav.main, and where it shows up rests on how the registry treats an
        // entry with no parent.
        registry.Register(ControlDefinition.FromSymbol("schedulerMap", "Scheduler Map", Symbol.Map, _ => new SchedulerMapControl()));
        registry.Register(ControlDefinition.FromSymbol("teamMap", "Team Map", Symbol.Map, _ => new TeamMapControl(), parentKey: "nav.main"));
        // The key messaging is separate from maintenance.messaging, which reuses the label
        // Messaging for a settings folder. Any code that finds entries must go by key, because
        // labels repeat.
        registry.Register(ControlDefinition.FromSymbol("messaging", "Messaging", Symbol.VideoChat, _ => new MessagingControl(), parentKey: "nav.main"));
        // Support passes no parentKey, while support-queue below it sits under nav.main. The
        // dashed key support-queue also differs in style from the camelCase keys around it, so
        // lookups must spell it exactly.
        registry.Register(ControlDefinition.FromSymbol("support", "Support", Symbol.Help, _ => new Galtaro.Shell.Presentation.Support.SupportChannelView()));
        registry.Register(ControlDefinition.FromSymbol("advancedSearch", "Advanced Search", Symbol.Zoom, _ => new AdvancedSearchControl(), parentKey: "nav.main"));
        registry.Register(ControlDefinition.FromSymbol("support-queue", "Support Queue", Symbol.Comment, _ => new Galtaro.Shell.Presentation.Support.SupportQueueView(), parentKey: "nav.main"));
        // Controls whose namespaces are not imported at the top are written with fully qualified
        // names, here and below. This builds the same type that a using directive plus a short
        // name would.
        registry.Register(ControlDefinition.FromSymbol("eSignDashboard", "E-Signatures", Symbol.Edit, _ => new Galtaro.Shell.Presentation.ESignature.ESignDashboardControl(), parentKey: "processing"));
        registry.Register(ControlDefinition.FromSymbol("administration", "Administration", Symbol.Admin, _ => new AdministrationControl(), parentKey: "nav.main"));
        // Symbol.Switch is also the icon of maintenance.entityMerge. Icons are not unique across
        // entries, so nothing should identify an entry by its icon.
        registry.Register(ControlDefinition.FromSymbol("inventoryMoves", "Inventory Moves", Symbol.Switch, _ => new InventoryMovesControl(), parentKey: "processing"));
        // Reports sits at the nav.main level. Which roles may run each report is set elsewhere,
        // under maintenance.reportPermissions in the security folder.
        registry.Register(ControlDefinition.FromSymbol("reports", "Reports", Symbol.Library, _ => new ReportsControl(), parentKey: "nav.main"));
        // The key CoreGates gates on the ProspectSignup capability.
        registry.Register(ControlDefinition.FromSymbol("signupReview", "Signup review", Symbol.AddFriend,
            _ => new Galtaro.Shell.Presentation.ProspectSignup.SignupReviewControl(), parentKey: "nav.main"));
        // The key CoreGates gates on the OpportunityPipeline capability.
        registry.Register(ControlDefinition.FromSymbol("opportunities", "Opportunities", Symbol.Shuffle,
            _ => new Galtaro.Shell.Presentation.Opportunities.OpportunityBoardControl(), parentKey: "nav.main"));
        // The key CoreGates gates on the UseCorkboard permission.
        registry.Register(ControlDefinition.FromSymbol("corkboard", "Corkboard", Symbol.Pin,
            _ => new Galtaro.Shell.Presentation.Corkboard.CorkboardControl(), parentKey: "nav.main"));
        // FromPath takes an icon name string in place of a Symbol. isOpenable is named but not
        // trailing, which C# allows only when it sits in its own parameter position, so the lambda
        // after it binds as the fifth positional argument. The lambda is static, so it cannot
        // capture locals. It builds a bare UserControl whose only content is a TextBlock with
        // fixed text, so the Dashboard screen shows just that text.
        registry.Register(ControlDefinition.FromPath("dashboard", "Dashboard", "dashboard", isOpenable: true,
          static _ => new Microsoft.UI.Xaml.Controls.UserControl() { Content = new TextBlock() { Text = "Dashboard View" } }, parentKey: "nav.main"));
        // areas passes neither a factory nor a parentKey, and nothing in this method names it as a
        // parent.
        registry.Register(ControlDefinition.FromSymbol("areas", "Areas", Symbol.Target));
        // Folder for the processing screens. It has no factory, so it opens no screen of its own.
        // Its children (e-signatures, inventory moves, recurring process, physical inventory,
        // commission process, import)
        // refer to it by this key, some of them from earlier lines.
        registry.Register(ControlDefinition.FromSymbol("processing", "Processing", Symbol.Sync, parentKey: "nav.main"));
        // Recurring Process is a child of the processing folder. Per-record recurring data has its
        // own separate entry, entity.recurring, under nav.entity.
        registry.Register(ControlDefinition.FromSymbol("recurringProcess", "Recurring Process", Symbol.RepeatAll, _ => new RecurringProcessControl(), parentKey: "processing"));
        registry.Register(ControlDefinition.FromSymbol("inventoryPhysical", "Physical Inventory", Symbol.Shop, _ => new InventoryPhysicalControl(), parentKey: "processing"));
        registry.Register(ControlDefinition.FromSymbol("commissionProcessing", "Commission Process", Symbol.People, _ => new Galtaro.Shell.Presentation.CommissionProcessing.CommissionProcessingControl(), parentKey: "processing"));
        registry.Register(ControlDefinition.FromSymbol("import", "Import", Symbol.Import, _ => new Galtaro.Shell.Presentation.Import.ImportControl(), parentKey: "processing"));
        // maintenance is a screen with a factory under nav.main. The maintenance.* keys below are
        // not its children, because each names nav.settings or one of that root's folders as
        // parent.
        registry.Register(ControlDefinition.FromSymbol("maintenance", "Maintenance", Symbol.Setting, _ => new MaintenanceControl(), parentKey: "nav.main"));

        // Maintenance nav folders
        registry.Register(ControlDefinition.FromSymbol("maintenance.messaging", "Messaging", Symbol.Mail, parentKey: "nav.settings"));

        // Maintenance controls — nested under the nav.settings folder.
        registry.Register(ControlDefinition.FromSymbol("maintenance.templates", "Templates", Symbol.Document,
            _ => new Galtaro.Shell.Presentation.Maintenance.Messaging.MessageTemplates.MessageTemplatesControl(),
            parentKey: "maintenance.messaging",
            description: "Author and manage email and SMS message templates."));
        // The label Opt-In Tags differs from the key contactTags. This messaging folder also gains
        // eventPlans and eventItems, which are registered much further down.
        registry.Register(ControlDefinition.FromSymbol("maintenance.contactTags", "Opt-In Tags", Symbol.Tag,
            _ => new Galtaro.Shell.Presentation.Maintenance.Messaging.ContactTags.ContactTagsControl(),
            parentKey: "maintenance.messaging",
            description: "Tags that control which contacts receive which message campaigns."));
        // Each screen in a maintenance folder passes a description as a named argument after
        // parentKey. The folder entries themselves pass none.
        registry.Register(ControlDefinition.FromSymbol("maintenance.channels", "Channels", Symbol.Phone,
            _ => new Galtaro.Shell.Presentation.Maintenance.Messaging.Channels.ChannelsControl(),
            parentKey: "maintenance.messaging",
            description: "Configure SMS lines and other outbound communication channels."));

        // E-signature document templates
        registry.Register(ControlDefinition.FromSymbol("maintenance.eSignatureTemplates", "E-Signature Templates", Symbol.Edit,
            _ => new Galtaro.Shell.Presentation.Maintenance.ESignature.ESignTemplatesControl(),
            parentKey: "nav.settings",
            description: "Clone and customize e-signature document templates for your tenant."));

        // Maintenance nav folders
        registry.Register(ControlDefinition.FromSymbol("maintenance.inventory", "Inventory", Symbol.Shop, parentKey: "nav.settings"));

        // Products uses a dedicated control. The locations entry after it reuses the generic
        // LookupEditorControl instead.
        registry.Register(ControlDefinition.FromSymbol("maintenance.products", "Products", Symbol.Tag,
            _ => new Galtaro.Shell.Presentation.Maintenance.Inventory.Products.ProductsControl(),
            parentKey: "maintenance.inventory",
            description: "Create and edit products: catalog details, tags, per-company pricing and inventory settings."));
        // LookupEditorControl is shared by many screens, and the descriptor passed to it decides
        // which list it edits. The descriptor method sits inside the lambda, so it is called each
        // time the factory runs, not once when the entry is registered.
        registry.Register(ControlDefinition.FromSymbol("maintenance.inventoryLocations", "Inventory Locations", Symbol.MapPin,
            _ => new Galtaro.Shell.Presentation.Maintenance.Lookups.LookupEditorControl(
                Galtaro.Shell.Presentation.Maintenance.Lookups.MaintenanceLookupDescriptors.InventoryLocations()),
            parentKey: "maintenance.inventory",
            description: "Warehouses and stock locations, per company."));

        // Maintenance nav folders — Catalog (product taxonomy) and Financial
        // (tax / accounting).
        registry.Register(ControlDefinition.FromSymbol("maintenance.catalog", "Product Catalog", Symbol.AllApps, parentKey: "nav.settings"));
        // Same editor, but the descriptor comes from ProductLookupDescriptors rather than
        // MaintenanceLookupDescriptors. A new lookup screen must call whichever class defines its
        // descriptor.
        registry.Register(ControlDefinition.FromSymbol("maintenance.productTypes", "Product Types", Symbol.List,
            _ => new Galtaro.Shell.Presentation.Maintenance.Lookups.LookupEditorControl(
                Galtaro.Shell.Presentation.Maintenance.Lookups.ProductLookupDescriptors.ProductTypes()),
            parentKey: "maintenance.catalog",
            description: "Classify products by type (e.g. goods vs. services)."));
        registry.Register(ControlDefinition.FromSymbol("maintenance.productCategories", "Product Categories", Symbol.ViewAll,
            _ => new Galtaro.Shell.Presentation.Maintenance.Lookups.LookupEditorControl(
                Galtaro.Shell.Presentation.Maintenance.Lookups.ProductLookupDescriptors.ProductCategories()),
            parentKey: "maintenance.catalog",
            description: "Group products into categories with display ordering."));
        // Product tags get their own control rather than the lookup editor, even though they sit
        // in the same catalog folder as the two lookup screens above.
        registry.Register(ControlDefinition.FromSymbol("maintenance.productTags", "Product Tags", Symbol.Tag,
            _ => new Galtaro.Shell.Presentation.Maintenance.Inventory.ProductTags.ProductTagsControl(),
            parentKey: "maintenance.catalog",
            description: "Color-coded tags that drive product behavior (Equipment, Maintenance, …)."));

        // The Financial folder holds tax codes, tax authorities and accounting classes. It also
        // holds postal codes, which are registered later and point back here by this key.
        registry.Register(ControlDefinition.FromSymbol("maintenance.financial", "Financial", Symbol.Calculator, parentKey: "nav.settings"));
        // Tax codes and tax authorities are two separate screens. Each builds its own editor from
        // a different descriptor, even though the description links a code's rates to its
        // authorities.
        registry.Register(ControlDefinition.FromSymbol("maintenance.taxCodes", "Tax Codes", Symbol.Tag,
            _ => new Galtaro.Shell.Presentation.Maintenance.Lookups.LookupEditorControl(
                Galtaro.Shell.Presentation.Maintenance.Lookups.MaintenanceLookupDescriptors.TaxCodes()),
            parentKey: "maintenance.financial",
            description: "Sales tax codes. Rates roll up from the code's tax authorities; ZipTax keeps imported codes current."));
        registry.Register(ControlDefinition.FromSymbol("maintenance.taxAuthorities", "Tax Authorities", Symbol.Library,
            _ => new Galtaro.Shell.Presentation.Maintenance.Lookups.LookupEditorControl(
                Galtaro.Shell.Presentation.Maintenance.Lookups.MaintenanceLookupDescriptors.TaxAuthorities()),
            parentKey: "maintenance.financial",
            description: "Taxing jurisdictions and their rates."));
        registry.Register(ControlDefinition.FromSymbol("maintenance.accountingClasses", "Accounting Classes", Symbol.Folder,
            _ => new Galtaro.Shell.Presentation.Maintenance.Lookups.LookupEditorControl(
                Galtaro.Shell.Presentation.Maintenance.Lookups.MaintenanceLookupDescriptors.AccountingClasses()),
            parentKey: "maintenance.financial",
            description: "Classes that route orders into accounting batches."));
        // This folder is built with FromFont, which takes a glyph string and a font file URI in
        // place of a Symbol. Unlike the Symbol folders, which pass neither, it passes isOpenable:
        // true without a factory. What opening it does then rests on the registry.
        registry.Register(ControlDefinition.FromFont("maintenance.payments", "Payments", "\uE8C7",
            "ms-appx:///Uno.Fonts.Fluent/Fonts/uno-fluentui-assets.ttf",
            parentKey: "nav.settings", isOpenable: true));
        // Every FromFont call repeats the same font URI string, so moving the font file means
        // editing each call. Here factory is passed by name. In the entity payments entry it goes
        // by position, and both forms bind the same parameter.
        registry.Register(ControlDefinition.FromFont("maintenance.paymentProviders", "Payment Providers", "\uE8C7",
            "ms-appx:///Uno.Fonts.Fluent/Fonts/uno-fluentui-assets.ttf",
            factory: _ => new Galtaro.Shell.Presentation.Maintenance.Payments.PaymentProvidersControl(),
            parentKey: "maintenance.payments",
            description: "Configure Cayan / Celero payment processors per company."));
        registry.Register(ControlDefinition.FromFont("maintenance.paymentMethods", "Payment Methods", "\uE8C7",
            "ms-appx:///Uno.Fonts.Fluent/Fonts/uno-fluentui-assets.ttf",
            factory: _ => new Galtaro.Shell.Presentation.Maintenance.Payments.PaymentMethodsControl(),
            parentKey: "maintenance.payments",
            description: "The ways customers can pay you."));
        // Companies uses a different glyph from the payment entries but the same font file. It
        // sits directly under nav.settings rather than inside a folder.
        registry.Register(ControlDefinition.FromFont("maintenance.companies", "Companies", "\uE825",
            "ms-appx:///Uno.Fonts.Fluent/Fonts/uno-fluentui-assets.ttf",
            factory: _ => new Galtaro.Shell.Presentation.Maintenance.Company.CompanyMaintenanceControl(),
            parentKey: "nav.settings",
            description: "Manage companies: linked entity, short name, invoice address and footer, and the logo."));
        // Maintenance nav folders
        registry.Register(ControlDefinition.FromSymbol("maintenance.workflow", "Workflow", Symbol.Sync, parentKey: "nav.settings"));
        // The Workflow folder gathers the scheduling, pipeline, event, order and return screens.
        // It also gains scheduleGroups, schedulingLists and orderLists, which are registered near
        // the end.
        registry.Register(ControlDefinition.FromSymbol("maintenance.calendars", "Calendars", Symbol.Calendar,
            _ => new Galtaro.Shell.Presentation.Maintenance.Scheduling.CalendarsControl(),
            parentKey: "maintenance.workflow",
            description: "Set up scheduler calendars: event/entity filters, default event types, quick-add, tiles, and resource roles."));
        registry.Register(ControlDefinition.FromSymbol("maintenance.adornments", "Adornments", Symbol.Tag,
            _ => new Galtaro.Shell.Presentation.Maintenance.Scheduling.AdornmentsControl(),
            parentKey: "maintenance.workflow",
            description: "Define scheduler adornment badges (text or image, position, colors) that can be toggled onto appointments."));
        registry.Register(ControlDefinition.FromSymbol("maintenance.meetingScheduler", "Meeting Scheduler", Symbol.Calendar,
            _ => new Galtaro.Shell.Presentation.Maintenance.Scheduling.MeetingSchedulerSettingsControl(),
            parentKey: "maintenance.workflow",
            description: "Who people can book a meeting with, the meeting types, the booking link and the Teams, Zoom and Google Meet connections."));
        // The key CoreGates gates on the OpportunityPipeline capability, for administrators.
        registry.Register(ControlDefinition.FromSymbol("maintenance.pipelines", "Pipelines", Symbol.Shuffle,
            _ => new Galtaro.Shell.Presentation.Maintenance.Pipelines.PipelinesAdminControl(),
            parentKey: "maintenance.workflow",
            description: "The stages an opportunity moves through, and what moves it."));
        // Event statuses use the generic lookup editor. Event types, the next entry, use their own
        // control from the Workflow namespace, so the two are maintained in different code.
        registry.Register(ControlDefinition.FromSymbol("maintenance.eventStatuses", "Event Statuses", Symbol.Flag,
            _ => new Galtaro.Shell.Presentation.Maintenance.Lookups.LookupEditorControl(
                Galtaro.Shell.Presentation.Maintenance.Lookups.MaintenanceLookupDescriptors.EventStatuses()),
            parentKey: "maintenance.workflow",
            description: "Scheduling statuses with colors and status groups."));
        registry.Register(ControlDefinition.FromSymbol("maintenance.eventTypes", "Event Types", Symbol.Calendar,
            _ => new Galtaro.Shell.Presentation.Maintenance.Workflow.EventTypesControl(),
            parentKey: "maintenance.workflow",
            description: "Appointment types with calendar colors and color palettes."));
        // Order types and return reasons both go through LookupEditorControl. Only the descriptor
        // call differs between them.
        registry.Register(ControlDefinition.FromSymbol("maintenance.orderTypes", "Order Types", Symbol.List,
            _ => new Galtaro.Shell.Presentation.Maintenance.Lookups.LookupEditorControl(
                Galtaro.Shell.Presentation.Maintenance.Lookups.MaintenanceLookupDescriptors.OrderTypes()),
            parentKey: "maintenance.workflow",
            description: "Order classifications and their pricing/inventory behavior."));
        registry.Register(ControlDefinition.FromSymbol("maintenance.returnReasons", "Return Reasons", Symbol.Undo,
            _ => new Galtaro.Shell.Presentation.Maintenance.Lookups.LookupEditorControl(
                Galtaro.Shell.Presentation.Maintenance.Lookups.MaintenanceLookupDescriptors.ReturnReasons()),
            parentKey: "maintenance.workflow",
            description: "Reasons recorded when items are returned."));
        // Maintenance nav folders
        registry.Register(ControlDefinition.FromSymbol("maintenance.contact", "Contact", Symbol.ContactInfo, parentKey: "nav.settings"));
        // The contact folder holds contact and address types, the merge screen, signup settings,
        // and the contactLists group registered later.
        registry.Register(ControlDefinition.FromSymbol("maintenance.contactTypes", "Contact Types", Symbol.PhoneBook,
            _ => new Galtaro.Shell.Presentation.Maintenance.Lookups.LookupEditorControl(
                Galtaro.Shell.Presentation.Maintenance.Lookups.MaintenanceLookupDescriptors.ContactTypes()),
            parentKey: "maintenance.contact",
            description: "Phone / email / etc. contact classifications and display formats."));
        registry.Register(ControlDefinition.FromSymbol("maintenance.addressTypes", "Address Types", Symbol.Map,
            _ => new Galtaro.Shell.Presentation.Maintenance.Lookups.LookupEditorControl(
                Galtaro.Shell.Presentation.Maintenance.Lookups.MaintenanceLookupDescriptors.AddressTypes()),
            parentKey: "maintenance.contact",
            description: "Address classifications (billing, shipping, …)."));
        // Merging is filed under the contact folder rather than security, even though the
        // description says it moves and can undo data across records.
        registry.Register(ControlDefinition.FromSymbol("maintenance.entityMerge", "Merge Records", Symbol.Switch,
            _ => new Galtaro.Shell.Presentation.Maintenance.Entities.EntityMergeControl(),
            parentKey: "maintenance.contact",
            description: "Merge duplicate records into the record to keep, with a preview of what moves and an undo."));
        // Signup form settings live here under the contact folder. The screen for reviewing
        // incoming signups is the separate signupReview entry under nav.main.
        registry.Register(ControlDefinition.FromSymbol("maintenance.prospectSignup", "Prospect Signup", Symbol.AddFriend,
            _ => new Galtaro.Shell.Presentation.Maintenance.ProspectSignup.ProspectSignupSettingsControl(),
            parentKey: "maintenance.contact",
            description: "The signup forms new leads fill out."));

        // Maintenance nav folders
        registry.Register(ControlDefinition.FromSymbol("maintenance.security", "Security", Symbol.Permissions, parentKey: "nav.settings"));
        // Users and roles sit in the security folder, together with reportPermissions, which is
        // registered further down.
        registry.Register(ControlDefinition.FromSymbol("maintenance.users", "Users", Symbol.People,
            _ => new Galtaro.Shell.Presentation.Maintenance.Security.Users.UsersControl(),
            parentKey: "maintenance.security",
            description: "Add users, reset credentials, and assign roles."));
        registry.Register(ControlDefinition.FromSymbol("maintenance.roles", "Roles", Symbol.Contact,
            _ => new Galtaro.Shell.Presentation.Maintenance.Security.Roles.RolesControl(),
            parentKey: "maintenance.security",
            description: "Define roles and the permission sets they grant."));
        // Personal settings and tenant-wide system settings are two keys with two controls, and
        // both hang straight off nav.settings. Symbol.Setting is also the icon of nav.settings and
        // of maintenance.
        registry.Register(ControlDefinition.FromSymbol("maintenance.settings", "Settings", Symbol.Setting,
            _ => new Galtaro.Shell.Presentation.Maintenance.Settings.UserSettingsControl(),
            parentKey: "nav.settings",
            description: "Personal preferences for the signed-in user."));
        registry.Register(ControlDefinition.FromSymbol("maintenance.systemSettings", "System Settings", Symbol.Repair,
            _ => new Galtaro.Shell.Presentation.Maintenance.Settings.SystemSettingsControl(),
            parentKey: "nav.settings",
            description: "Configure any tenant setting at company, user, or tenant-wide scope."));
        // This entry holds the Google key. Other entries here that show addresses or directions
        // depend on it only through that setting, not through any link in this registration.
        registry.Register(ControlDefinition.FromSymbol("maintenance.googleMaps", "Google Maps", Symbol.Map,
            _ => new Galtaro.Shell.Presentation.Maintenance.Settings.GoogleMapsKeyControl(),
            parentKey: "nav.settings",
            description: "The Google key behind address suggestions, maps and directions."));
        // Custom fields, field templates and filters are three sibling screens under nav.settings.
        // Each uses its own control from the CustomFields namespace.
        registry.Register(ControlDefinition.FromSymbol("maintenance.customFields", "Custom Fields", Symbol.Edit,
            _ => new Galtaro.Shell.Presentation.Maintenance.CustomFields.CustomFieldsAdminControl(),
            parentKey: "nav.settings",
            description: "Define custom data fields for entities, events, and order items."));
        registry.Register(ControlDefinition.FromSymbol("maintenance.fieldTemplates", "Field Templates", Symbol.List,
            _ => new Galtaro.Shell.Presentation.Maintenance.CustomFields.CustomFieldTemplatesControl(),
            parentKey: "nav.settings",
            description: "Group custom fields into reusable templates."));
        registry.Register(ControlDefinition.FromSymbol("maintenance.filters", "Filters", Symbol.Filter,
            _ => new Galtaro.Shell.Presentation.Maintenance.CustomFields.CustomFieldFiltersControl(),
            parentKey: "nav.settings",
            description: "Control which custom field templates apply to which records."));
        // Its key has no maintenance. prefix, yet it sits under nav.settings. Code that picks
        // maintenance entries by key prefix would miss it.
        registry.Register(ControlDefinition.FromSymbol("sandbox", "Sandbox", Symbol.Copy,
            _ => new Galtaro.Shell.Presentation.Sandbox.SandboxManagementControl(),
            parentKey: "nav.settings",
            description: "Create and manage a disposable, time-limited copy of your site's data."));
        // Maintenance screens under the keys CoreGates gates and MaintenanceLayout lists as tiles,
        // each in the folder of its tile neighbours.
        registry.Register(ControlDefinition.FromSymbol("maintenance.postalCodes", "Postal Codes", Symbol.MapPin,
            _ => new Galtaro.Shell.Presentation.Maintenance.PostalCodes.PostalCodesControl(),
            parentKey: "maintenance.financial",
            description: "Each zip code's company, state, territory, cities and counties."));
        // Schedule groups join the Workflow folder by key even though they are registered after
        // the other workflow screens. Registration order does not set position within a folder
        // unless the registry uses it.
        registry.Register(ControlDefinition.FromSymbol("maintenance.scheduleGroups", "Schedule Groups", Symbol.People,
            _ => new Galtaro.Shell.Presentation.Maintenance.Scheduling.ScheduleGroupsControl(),
            parentKey: "maintenance.workflow",
            description: "Which employees online booking offers for each zip code, and on which days."));
        // Event plans and event items go into the messaging folder. The per-record view of plans
        // is the separate entry entity.generalInfo.eventPlans.
        registry.Register(ControlDefinition.FromSymbol("maintenance.eventPlans", "Event Plans", Symbol.Mail,
            _ => new Galtaro.Shell.Presentation.Maintenance.EventPlans.EventPlansControl(),
            parentKey: "maintenance.messaging",
            description: "Follow-up plans: what happens how many days after a plan starts."));
        registry.Register(ControlDefinition.FromSymbol("maintenance.eventItems", "Event Items", Symbol.List,
            _ => new Galtaro.Shell.Presentation.Maintenance.EventPlans.EventItemsControl(),
            parentKey: "maintenance.messaging",
            description: "The calls, emails, letters and texts a plan schedules."));
        // Report permissions join the security folder here, after users and roles.
        registry.Register(ControlDefinition.FromSymbol("maintenance.reportPermissions", "Report Permissions", Symbol.Permissions,
            _ => new Galtaro.Shell.Presentation.Maintenance.Security.ReportPermissions.ReportPermissionsControl(),
            parentKey: "maintenance.security",
            description: "Which roles can run each report."));
        // The four lookup-list groups share LookupListsControl; ForTile picks the group by key.
        registry.Register(ControlDefinition.FromSymbol("maintenance.contactLists", "Contact Lists", Symbol.List,
            _ => new Galtaro.Shell.Presentation.Maintenance.Lookups.LookupListsControl(
                Galtaro.Shell.Presentation.Maintenance.Lookups.LookupListGroups.ForTile("maintenance.contactLists")!),
            parentKey: "maintenance.contact",
            description: "Prefixes, person and relationship types, groups, tags, sources, counties and subdivisions."));
        // ForTile gets the same string as the entry's key. The ! only silences the nullable
        // warning and adds no runtime check, so a string ForTile does not recognise reaches the
        // constructor as whatever ForTile returned, possibly null.
        registry.Register(ControlDefinition.FromSymbol("maintenance.schedulingLists", "Scheduling Lists", Symbol.List,
            _ => new Galtaro.Shell.Presentation.Maintenance.Lookups.LookupListsControl(
                Galtaro.Shell.Presentation.Maintenance.Lookups.LookupListGroups.ForTile("maintenance.schedulingLists")!),
            parentKey: "maintenance.workflow",
            description: "Event roles, which order role an appointment role becomes, status groups, flexibility and priority."));
        // Same pattern for order lists, placed in the Workflow folder. The key and the ForTile
        // argument must stay identical.
        registry.Register(ControlDefinition.FromSymbol("maintenance.orderLists", "Order Lists", Symbol.List,
            _ => new Galtaro.Shell.Presentation.Maintenance.Lookups.LookupListsControl(
                Galtaro.Shell.Presentation.Maintenance.Lookups.LookupListGroups.ForTile("maintenance.orderLists")!),
            parentKey: "maintenance.workflow",
            description: "Payment terms, order and payment categories, and battery shipping charges."));
        // Product lists join the catalog folder next to product types and categories. The key and
        // the ForTile argument must again stay identical.
        registry.Register(ControlDefinition.FromSymbol("maintenance.productLists", "Product Lists", Symbol.List,
            _ => new Galtaro.Shell.Presentation.Maintenance.Lookups.LookupListsControl(
                Galtaro.Shell.Presentation.Maintenance.Lookups.LookupListGroups.ForTile("maintenance.productLists")!),
            parentKey: "maintenance.catalog",
            description: "Price plans, price levels and multipliers, and saved product filters."));
        // Entity controls
        registry.Register(ControlDefinition.FromSymbol("entity.generalInfo", "General Info", Symbol.ContactInfo, _ => new GeneralInfoControl(), parentKey: "nav.entity"));
        // The key entity.events is labelled Timeline and built by EntityTimelineControl, so search
        // by key, not label. Here factory is named, while the next FromPath call passes it by
        // position right after isOpenable.
        registry.Register(ControlDefinition.FromPath("entity.events", "Timeline", "timeline",
            isOpenable: true, factory: _ => new Galtaro.Shell.Presentation.Entity.Timeline.EntityTimelineControl(), parentKey: "nav.entity"));
        // Same FromPath shape as the dashboard entry: the icon name string, then isOpenable in its
        // own position, then the factory as the fifth argument.
        registry.Register(ControlDefinition.FromPath("entity.orders", "Orders", "price_tag", isOpenable: true,
            _ => new OrdersControl(), parentKey: "nav.entity"));
        // Here the factory is the fifth positional argument and isOpenable is named last. The
        // label Payments and the glyph match maintenance.payments, but the keys differ.
        registry.Register(ControlDefinition.FromFont("entity.payments", "Payments", "\uE8C7", "ms-appx:///Uno.Fonts.Fluent/Fonts/uno-fluentui-assets.ttf",
            _ => new PaymentsControl(), parentKey: "nav.entity", isOpenable: true));
        // Entity tabs that omit isOpenable leave it at whatever default FromSymbol declares.
        registry.Register(ControlDefinition.FromSymbol("entity.recurring", "Recurring", Symbol.RepeatAll,
            _ => new Galtaro.Shell.Presentation.Entity.Recurring.EntityRecurringControl(), parentKey: "nav.entity"));
        registry.Register(ControlDefinition.FromPath("entity.purchaseOrders", "Purchase Orders", "invoice", isOpenable: true,
            _ => new PurchaseOrdersControl(), parentKey: "nav.entity"));
        // The documents tab reuses DocumentControl from the shared Documents namespace rather than
        // a type under Entity.
        registry.Register(ControlDefinition.FromSymbol("entity.documents", "Documents", Symbol.Document,
            _ => new Galtaro.Shell.Presentation.Documents.DocumentControl(), parentKey: "nav.entity"));
        registry.Register(ControlDefinition.FromSymbol("entity.equipment", "Equipment", Symbol.Shop,
            _ => new Galtaro.Shell.Presentation.Entity.Equipment.EntityEquipmentControl(), parentKey: "nav.entity"));
        // The key CoreGates gates on the OpportunityPipeline capability.
        registry.Register(ControlDefinition.FromSymbol("entity.pipelines", "Opportunities", Symbol.Shuffle,
            _ => new Galtaro.Shell.Presentation.Entity.Pipelines.EntityPipelinesControl(), parentKey: "nav.entity"));
        // Entity nav — related details (child controls)
        registry.Register(ControlDefinition.FromSymbol("entity.generalInfo.persons", "Persons", Symbol.Contact, _ => new PersonControl(), parentKey: "entity.generalInfo"));
        // These tabs name entity.generalInfo as parent, so they nest one level below the
        // nav.entity tabs. General Info has a factory, so it is a screen and a parent at once.
        // This entry is labelled Name although its key and control say company.
        registry.Register(ControlDefinition.FromSymbol("entity.generalInfo.company", "Name", Symbol.Contact, _ => new CompanyControl(), parentKey: "entity.generalInfo"));
        registry.Register(ControlDefinition.FromSymbol("entity.generalInfo.addresses", "Addresses", Symbol.MapPin, _ => new AddressControl(), parentKey: "entity.generalInfo"));
        registry.Register(ControlDefinition.FromSymbol("entity.generalInfo.contacts", "Contacts", Symbol.PhoneBook, _ => new ContactControl(), parentKey: "entity.generalInfo"));
        // The custom fields card is a per-record view. Defining the fields themselves happens
        // under maintenance.customFields.
        registry.Register(ControlDefinition.FromSymbol("entity.generalInfo.customFields", "Custom Fields", Symbol.Cut, _ => new CustomFieldsCardControl(), parentKey: "entity.generalInfo"));
        registry.Register(ControlDefinition.FromSymbol("entity.generalInfo.directions", "Directions", Symbol.Map, _ => new DirectionsControl(), parentKey: "entity.generalInfo"));
        registry.Register(ControlDefinition.FromSymbol("entity.generalInfo.eventPlans", "Event Plans", Symbol.Mail, _ => new EventPlanControl(), parentKey: "entity.generalInfo"));
        registry.Register(ControlDefinition.FromSymbol("entity.generalInfo.groups", "Groups", Symbol.Tag, _ => new GroupControl(), parentKey: "entity.generalInfo"));
        // Notes and payment accounts switch to FromFont inside a list of Symbol entries. Notes
        // uses its own glyph, and payment accounts reuse the payment glyph.
        registry.Register(ControlDefinition.FromFont("entity.generalInfo.notes", "Notes", "\uF0E3", "ms-appx:///Uno.Fonts.Fluent/Fonts/uno-fluentui-assets.ttf", _ => new NotesControl(), parentKey: "entity.generalInfo"));
        registry.Register(ControlDefinition.FromFont("entity.generalInfo.paymentAccounts", "Payment Accounts", "\uE8C7", "ms-appx:///Uno.Fonts.Fluent/Fonts/uno-fluentui-assets.ttf", _ => new PaymentAccountControl(), parentKey: "entity.generalInfo"));
        // Labelled Sources while its key and control say promotions. Anything that looks this tab
        // up must use the key.
        registry.Register(ControlDefinition.FromSymbol("entity.generalInfo.promotions", "Sources", Symbol.Tag, _ => new PromotionControl(), parentKey: "entity.generalInfo"));        
        registry.Register(ControlDefinition.FromSymbol("entity.generalInfo.relationships", "Relationships", Symbol.People, _ => new RelationshipControl(), parentKey: "entity.generalInfo"));
        // Customer, vendor and employee are three sibling tabs with separate controls, all under
        // entity.generalInfo.
        registry.Register(ControlDefinition.FromSymbol("entity.generalInfo.customer", "Customer", Symbol.Contact, _ => new CustomerControl(), parentKey: "entity.generalInfo"));
        registry.Register(ControlDefinition.FromSymbol("entity.generalInfo.vendor", "Vendor", Symbol.Shop, _ => new VendorControl(), parentKey: "entity.generalInfo"));
        registry.Register(ControlDefinition.FromSymbol("entity.generalInfo.employee", "Employee", Symbol.Contact, _ => new EmployeeControl(), parentKey: "entity.generalInfo"));
        // Returning the argument lets a caller chain further registrations on the same registry.
        return registry;
    }
}
