/*
 * Holds the Maintenance hub's layout as fixed static data. Groups lists nine group slots, each
 * built from a heading, a single lowercase word, a sentence and an array of tiles. Each tile is
 * built from a dotted string, a one-line description and an array of extra words. Popular names
 * six of those dotted strings on its own. IsTile reports whether a string is one of the tiles'
 * keys, by looking it up in TileKeys, a case-insensitive set built once from every tile's Key
 * during type initialization.
 */
namespace Galtaro.Data.Dto.Navigation
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Presentation metadata for the Maintenance hub: the groups that hold the tiles, the hub cards,
    /// and the tiles shown as popular.
    /// </summary>
    public static class MaintenanceLayout
    {
        /// <summary>
        /// Nine groups holding 46 tiles, enumerated in the order written here: products 5,
        /// scheduling 7, orders 8, customers 4, messaging 5, accounting 6, security 3, company 5
        /// and fields 3. Every tile's first string starts with maintenance. except the company
        /// group's sandbox, which matches the key SandboxGates registers. Words in the last arrays
        /// are not unique to one tile: merge sits on four tiles, commission on two, and tax rate
        /// and zip each on two. Groups must stay declared above TileKeys, which reads it.
        /// </summary>
        public static IReadOnlyList<MaintenanceGroupSlot> Groups { get; } = new MaintenanceGroupSlot[]
        {
            new MaintenanceGroupSlot(
                "Set up products and pricing",
                "products",
                "What you sell, what it costs, and where it's stocked.",
                new MaintenanceTileSlot[]
                {
                    new MaintenanceTileSlot(
                        "maintenance.products",
                        "What you sell, its price for each company, and how it's stocked",
                        new[] { "item", "sku", "price", "product maintenance", "merge" }),
                    new MaintenanceTileSlot(
                        "maintenance.productCategories",
                        "Which category a product shows under, and in what order",
                        new[] { "category" }),
                    new MaintenanceTileSlot(
                        "maintenance.productTags",
                        "Which tags turn on product behavior like Equipment and Maintenance",
                        new[] { "equipment", "tag" }),
                    new MaintenanceTileSlot(
                        "maintenance.productLists",
                        "Price plans, price levels and multipliers, and saved product filters",
                        new[] { "price plan", "price level", "multiplier", "product filter" }),
                    new MaintenanceTileSlot(
                        "maintenance.inventoryLocations",
                        "Where your stock is kept, for each company",
                        new[] { "warehouse", "stock", "location" }),
                }),

            new MaintenanceGroupSlot(
                "Scheduling and appointments",
                "scheduling",
                "Calendars, appointment types and statuses, and online booking.",
                new MaintenanceTileSlot[]
                {
                    new MaintenanceTileSlot(
                        "maintenance.calendars",
                        "What each calendar shows, and how new appointments start",
                        new[] { "scheduler", "calendar setup" }),
                    new MaintenanceTileSlot(
                        "maintenance.eventTypes",
                        "Your appointment types and their calendar colors",
                        new[] { "appointment type", "event colours", "color", "merge" }),
                    new MaintenanceTileSlot(
                        "maintenance.eventStatuses",
                        "Appointment statuses and their colors",
                        new[] { "appointment status", "status", "merge" }),
                    new MaintenanceTileSlot(
                        "maintenance.schedulingLists",
                        "Event roles, which order role an appointment role becomes, status groups, flexibility and priority",
                        new[] { "event role", "order role mapping", "status group", "flexibility", "priority" }),
                    new MaintenanceTileSlot(
                        "maintenance.scheduleGroups",
                        "Which employees online booking offers for each zip code, and on which days",
                        new[] { "employee postal code", "zip", "territory", "booking", "web scheduler" }),
                    new MaintenanceTileSlot(
                        "maintenance.adornments",
                        "The small badges you can put on an appointment",
                        new[] { "badge", "tile image", "image" }),
                    new MaintenanceTileSlot(
                        "maintenance.meetingScheduler",
                        "Who people can book a meeting with, and the booking link",
                        new[] { "booking link", "meeting", "teams", "zoom" }),
                }),

            new MaintenanceGroupSlot(
                "Orders and payments",
                "orders",
                "Order types and roles, the steps after a sale, and how customers pay.",
                new MaintenanceTileSlot[]
                {
                    new MaintenanceTileSlot(
                        "maintenance.orderTypes",
                        "What kinds of orders you write, how each prices and moves stock, and which roles it starts with",
                        new[] { "order type", "invoice type" }),
                    new MaintenanceTileSlot(
                        "maintenance.orderRoles",
                        "Who can be on an order (Sales Rep, Installer), and which role a commission pays under",
                        new[] { "sales rep", "installer" }),
                    new MaintenanceTileSlot(
                        "maintenance.orderLists",
                        "Payment terms, order and payment categories, and battery shipping charges",
                        new[] { "terms", "order category", "payment category", "net 30" }),
                    new MaintenanceTileSlot(
                        "maintenance.orderFulfillmentStatuses",
                        "The steps an order moves through after the sale, which drive Action Queues",
                        new[] { "fulfillment", "shipping", "workflow", "pending shipment", "order status" }),
                    new MaintenanceTileSlot(
                        "maintenance.pipelines",
                        "The stages an opportunity moves through, and what moves it",
                        new[] { "pipeline", "opportunity", "stage", "sales funnel", "kanban", "workflow rules" }),
                    new MaintenanceTileSlot(
                        "maintenance.returnReasons",
                        "Why an item came back",
                        new[] { "return", "rma" }),
                    new MaintenanceTileSlot(
                        "maintenance.paymentMethods",
                        "The ways customers can pay you",
                        new[] { "cash", "check", "venmo", "financing", "payment type" }),
                    new MaintenanceTileSlot(
                        "maintenance.paymentProviders",
                        "Which card processor (Celero, Cayan) each company charges through",
                        new[] { "credit card", "gateway", "cayan", "celero", "merchant" }),
                }),

            new MaintenanceGroupSlot(
                "Customers and contacts",
                "customers",
                "Lists and forms for the people and companies you work with.",
                new MaintenanceTileSlot[]
                {
                    new MaintenanceTileSlot(
                        "maintenance.contactLists",
                        "Prefixes, person and relationship types, groups, tags, sources, counties and subdivisions",
                        new[] { "prefix", "suffix", "person type", "relationship", "entity group", "entity tag", "source", "promotion", "county", "subdivision", "recurring type" }),
                    new MaintenanceTileSlot(
                        "maintenance.contactTypes",
                        "The kinds of phone numbers and emails you keep",
                        new[] { "phone", "email", "contact medium", "merge" }),
                    new MaintenanceTileSlot(
                        "maintenance.addressTypes",
                        "Billing, shipping and other address kinds",
                        new[] { "billing", "shipping", "address" }),
                    new MaintenanceTileSlot(
                        "maintenance.prospectSignup",
                        "The signup forms new leads fill out",
                        new[] { "lead", "web form", "signup form" }),
                }),

            new MaintenanceGroupSlot(
                "Texts, emails and follow-ups",
                "messaging",
                "Saved messages, text lines and email accounts, and follow-up plans.",
                new MaintenanceTileSlot[]
                {
                    new MaintenanceTileSlot(
                        "maintenance.templates",
                        "Your saved email and text messages",
                        new[] { "email template", "sms template", "message template" }),
                    new MaintenanceTileSlot(
                        "maintenance.channels",
                        "Your text lines and email accounts, and who watches each",
                        new[] { "sms line", "phone number", "twilio", "email", "mailbox", "smtp", "imap", "sendgrid", "gmail", "microsoft 365" }),
                    new MaintenanceTileSlot(
                        "maintenance.contactTags",
                        "Which customers get which text and email campaigns",
                        new[] { "opt in", "opt out", "campaign" }),
                    new MaintenanceTileSlot(
                        "maintenance.eventPlans",
                        "Follow-up plans: what happens how many days after a plan starts",
                        new[] { "follow up", "drip", "plan" }),
                    new MaintenanceTileSlot(
                        "maintenance.eventItems",
                        "The calls, emails, letters and texts a plan schedules",
                        new[] { "event item", "letter", "call", "message" }),
                }),

            new MaintenanceGroupSlot(
                "Taxes, accounting and commission",
                "accounting",
                "Sales tax, zip codes, accounting classes and commission plans.",
                new MaintenanceTileSlot[]
                {
                    new MaintenanceTileSlot(
                        "maintenance.taxCodes",
                        "What tax an order charges, and where the rate comes from",
                        new[] { "sales tax", "tax rate", "ziptax" }),
                    new MaintenanceTileSlot(
                        "maintenance.taxAuthorities",
                        "The state, county and city rates that add up to a tax code",
                        new[] { "jurisdiction", "tax rate" }),
                    new MaintenanceTileSlot(
                        "maintenance.postalCodes",
                        "Each zip code's company, state, territory, cities and counties",
                        new[] { "zip", "postal code", "city", "county" }),
                    new MaintenanceTileSlot(
                        "maintenance.accountingClasses",
                        "Which accounting batch an order goes into",
                        new[] { "quickbooks", "qbo", "class" }),
                    new MaintenanceTileSlot(
                        "maintenance.commissionPlans",
                        "What a commission plan pays, and under which order role",
                        new[] { "commission", "commission levels" }),
                    new MaintenanceTileSlot(
                        "maintenance.employeeCommissions",
                        "Which employees earn which commission plans",
                        new[] { "commission", "payroll" }),
                }),

            new MaintenanceGroupSlot(
                "Users and permissions",
                "security",
                "Who can sign in, and what each person is allowed to do.",
                new MaintenanceTileSlot[]
                {
                    new MaintenanceTileSlot(
                        "maintenance.users",
                        "Who can sign in, their password, and their roles",
                        new[] { "login", "password", "employee" }),
                    new MaintenanceTileSlot(
                        "maintenance.roles",
                        "What each role is allowed to do",
                        new[] { "permission", "group" }),
                    new MaintenanceTileSlot(
                        "maintenance.reportPermissions",
                        "Which roles can run each report",
                        new[] { "report", "permission" }),
                }),

            new MaintenanceGroupSlot(
                "Company settings",
                "company",
                "Your companies, site-wide settings, maps, e-signatures and the practice copy.",
                new MaintenanceTileSlot[]
                {
                    new MaintenanceTileSlot(
                        "maintenance.companies",
                        "Each company's name, invoice address, footer and logo",
                        new[] { "logo", "invoice footer", "company" }),
                    new MaintenanceTileSlot(
                        "maintenance.systemSettings",
                        "Every setting, for a company, a user or the whole site",
                        new[] { "setting", "configuration", "integration" }),
                    new MaintenanceTileSlot(
                        "maintenance.googleMaps",
                        "The Google key behind address suggestions, maps and directions",
                        new[] { "google", "maps", "api key", "address suggestions", "geocoding", "routes" }),
                    new MaintenanceTileSlot(
                        "maintenance.eSignatureTemplates",
                        "The documents customers sign",
                        new[] { "documenso", "signature", "contract" }),
                    new MaintenanceTileSlot(
                        "sandbox",
                        "A practice copy of your data for testing and training",
                        new[] { "test copy", "training" }),
                }),

            new MaintenanceGroupSlot(
                "Custom fields",
                "fields",
                "Extra fields you add, and where they show.",
                new MaintenanceTileSlot[]
                {
                    new MaintenanceTileSlot(
                        "maintenance.customFields",
                        "Extra fields you add to customers, appointments and order items",
                        new[] { "custom field", "user defined" }),
                    new MaintenanceTileSlot(
                        "maintenance.fieldTemplates",
                        "Groups of custom fields that show together",
                        new[] { "template", "custom field template" }),
                    new MaintenanceTileSlot(
                        "maintenance.filters",
                        "Which records get which custom field templates",
                        new[] { "entity filter", "event filter", "order item filter", "match rule" }),
                }),
        };

        /// <summary>
        /// Six strings kept in this order, each equal to the first string of a tile in Groups
        /// (products, users, taxCodes, eventTypes, templates, companies). Nothing in this class
        /// compares them with TileKeys. A string changed in Groups but not here would stay in this
        /// list, so passing each entry to IsTile is the way to confirm it still names a tile.
        /// </summary>
        public static IReadOnlyList<string> Popular { get; } = new[]
        {
            "maintenance.products",
            "maintenance.users",
            "maintenance.taxCodes",
            "maintenance.eventTypes",
            "maintenance.templates",
            "maintenance.companies",
        };

        /// <summary>
        /// Null, empty or whitespace-only input returns false before Trim runs, so Trim never sees
        /// null. Any other input has its surrounding whitespace trimmed and is looked up ignoring
        /// case. For example, " Maintenance.Products " trims to "Maintenance.Products", which
        /// matches a tile key of maintenance.products under OrdinalIgnoreCase and returns true. A
        /// group's own lowercase word, such as products, returns true only if some tile also uses
        /// it as Key.
        /// </summary>
        public static bool IsTile(string key) => !string.IsNullOrWhiteSpace(key) && TileKeys.Contains(key.Trim());

        /// <summary>
        /// Flattens every group's Tiles and collects each Key into a set compared with
        /// OrdinalIgnoreCase. Keys that differ only in case count as one, and a key repeated in two
        /// groups collapses to one entry without error. Static initializers run in textual order,
        /// and this one reads Groups, so it must stay below the Groups property. If it were moved
        /// above, Groups would still be null here, and SelectMany would throw, surfacing as a
        /// TypeInitializationException on first use of the class.
        /// </summary>
        private static readonly HashSet<string> TileKeys = Groups
            .SelectMany(g => g.Tiles)
            .Select(t => t.Key)
            .ToHashSet(StringComparer.OrdinalIgnoreCase);
    }
}
