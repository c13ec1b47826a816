/*
 * Builds the LookupDescriptor objects that a shared list page uses to show and edit lookup
 * entities, with one public factory per entity. Each factory hands Build<T> its columns, its
 * slide-out fields, its Lookup-Admin list, upsert and delete calls, and a copy function. Build
 * wraps these typed delegates into object-typed ones by casting, so the page only ever handles
 * plain objects. Small field helpers turn typed getters and setters into LookupField entries and
 * coerce whatever value the editor hands back into the property's type, falling back to a default
 * when the type does not match. The Lookup-Admin client is resolved through the service locator
 * each time a delegate runs, not when a descriptor is built.
 */
using Galtaro.Api.Client.Areas.LookupAdmin;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.Maintenance;
using Galtaro.Data.Dto.Shared;
using Galtaro.Data.Dto.Scheduler;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Maintenance.Lookups;

/// <summary>
/// The concrete Lookup maintenance lists, each a descriptor the shared LookupList page renders.
/// One method per entity: the columns it shows, the fields its editing slide-out collects, and the
/// Lookup-Admin calls that back it. Adding an entity is one more of these - no new page or dialog.
/// </summary>
public static class LookupListDescriptors
{
    /// <summary>
    /// Because this property is expression-bodied, each read calls
    /// ServiceLocator.GetRequiredService again. The descriptors below read it only inside their
    /// async delegates. So the client has to be resolvable when the page loads, upserts, deletes or
    /// opens a picker, but not when a factory such as Sources() runs.
    /// </summary>
    private static LookupAdminArea Api => ServiceLocator.GetRequiredService<IGaltaroClient>().GaltaroTenant.LookupAdmin;

    /// <summary>
    /// Returns a deferred loader rather than the items: nothing is fetched until the page calls the
    /// returned function, and each call fetches again. The load argument chooses which Lookup-Admin
    /// list to read, and zeroIsValue decides whether an Id of 0 survives the filter. For ids 0, 4
    /// and -2, the default keeps only 4, while zeroIsValue keeps 0 and 4; negative ids are dropped
    /// either way.
    /// </summary>
    private static Func<Task<List<LookupPickerItem>>> Picker(
        Func<LookupAdminArea, Task<List<NamedLookupDto>>> load, bool zeroIsValue = false)
        => async () =>
        {
            // Api is read here, when the loader runs, not when the field was built, so a
            // descriptor built earlier still asks the locator for the client at picker-open time.
            var items = await load(Api);
            // Only Id and Name are carried into the picker items, and the order is whatever the
            // list call returned. ToList materialises the result so the filter runs once per load.
            return items.Where(x => x.Id > 0 || (zeroIsValue && x.Id == 0))
                .Select(x => new LookupPickerItem(x.Id, x.Name)).ToList();
        };

    // A required name field, used by the name-only lookups and the richer ones alike.
    private static LookupField NameField<T>(Func<T, string> get, Action<T, string> set, string label = "Name", int max = 50)
        => new() { Label = label, Required = true, MaxLength = max, GetValue = o => get((T)o), SetValue = (o, v) => set((T)o, v as string ?? string.Empty) };

    /// <summary>
    /// Unlike NameField, this field is not Required. Its setter uses v as string with no fallback,
    /// so a non-string value is stored as null rather than as an empty string. The multiline flag
    /// only switches Kind between Multiline and Text. MaxLength defaults to 100, though every use
    /// in this file passes 255 or 200.
    /// </summary>
    private static LookupField TextField<T>(string label, Func<T, string> get, Action<T, string> set, int max = 100, bool multiline = false)
        => new()
           {
               Label = label,
               Kind = multiline ? LookupFieldKind.Multiline : LookupFieldKind.Text,
               MaxLength = max,
               GetValue = o => get((T)o),
               SetValue = (o, v) => set((T)o, v as string),
           };

    /// <summary>
    /// Every picker field is Required. Its PickerItemsAsync comes from Picker with the same
    /// zeroIsValue flag, so the items offered and the value read back agree on whether 0 counts.
    /// The setter stores 0 for anything that is not a boxed int, null included. In this file only
    /// the Sources "Source Type" field passes true for zeroIsValue.
    /// </summary>
    private static LookupField PickerField<T>(string label, Func<LookupAdminArea, Task<List<NamedLookupDto>>> load, Func<T, int> get, Action<T, int> set, bool zeroIsValue = false)
        => new()
           {
               Label = label,
               Kind = LookupFieldKind.Picker,
               Required = true,
               PickerItemsAsync = Picker(load, zeroIsValue),
               GetValue = o =>
                          {
                              // The typed getter reads the id straight from the DTO being edited,
                              // before it is boxed or mapped to null below.
                              var id = get((T)o);
                              // The || operator binds tighter than ?:, so this reads (id > 0 ||
                              // zeroIsValue) ? id : null. With zeroIsValue false, an id of 0
                              // yields null, so an unset reference reads as no value rather than
                              // as item 0. With zeroIsValue true, 0 is returned as a real value,
                              // matching the 0 item that Picker kept.
                              return id > 0 || zeroIsValue ? (object)id : null;
                          },
               SetValue = (o, v) => set((T)o, v is int i ? i : 0),
           };

    /// <summary>
    /// The pattern v is bool b &amp;&amp; b turns null or any non-bool into false, so a toggle
    /// stores only true or false and never an unset state. No Required flag is set, so the page is
    /// not told the field is mandatory.
    /// </summary>
    private static LookupField ToggleField<T>(string label, Func<T, bool> get, Action<T, bool> set)
        => new()
           {
               Label = label,
               Kind = LookupFieldKind.Toggle,
               GetValue = o => get((T)o),
               SetValue = (o, v) => set((T)o, v is bool b && b),
           };

    /// <summary>
    /// Only a boxed int is kept; null or any other boxed type, such as long or decimal, stores 0. A
    /// caller can narrow further in its setter, as OrderTerms does by clamping Due Days to 0..32767
    /// before casting to short. So 40000 is stored as 32767 and -5 as 0.
    /// </summary>
    private static LookupField NumberField<T>(string label, Func<T, int> get, Action<T, int> set)
        => new()
           {
               Label = label,
               Kind = LookupFieldKind.Number,
               GetValue = o => get((T)o),
               SetValue = (o, v) => set((T)o, v is int i ? i : 0),
           };

    /// <summary>
    /// The type test is exact: a boxed decimal is kept, while null or a boxed int or double stores
    /// 0m. The value handed back for LookupFieldKind.Decimal has to be a decimal for an edit to
    /// stick. This helper backs the prices, costs, discounts and the multiplier percentage below.
    /// </summary>
    private static LookupField DecimalField<T>(string label, Func<T, decimal> get, Action<T, decimal> set)
        => new()
           {
               Label = label,
               Kind = LookupFieldKind.Decimal,
               GetValue = o => get((T)o),
               SetValue = (o, v) => set((T)o, v is decimal d ? d : 0m),
           };

    // Colours are kept as the packed int the backend stores; a value that is not an int is stored as 0.
    private static LookupField ColorField<T>(string label, Func<T, int?> get, Action<T, int> set)
        => new()
           {
               Label = label,
               Kind = LookupFieldKind.Color,
               GetValue = o => get((T)o),
               SetValue = (o, v) => set((T)o, v is int i ? i : 0),
           };

    /// <summary>
    /// MinWidth takes the width argument, which defaults to 160. In every call in this file that
    /// passes editField, it equals the Label of one of the same descriptor's fields, such as
    /// "Source Type", "Sort Order" or "Price". Renaming a field's Label therefore means updating
    /// the matching Col call as well. BindingPath names a DTO property and can differ from the
    /// property the linked field edits, as with PriceText against Price.
    /// </summary>
    private static LookupColumn Col(string header, string path, double width = 160, string editField = null)
        => new() { Header = header, BindingPath = path, MinWidth = width, EditField = editField };

    /// <summary>
    /// Same as Col, but with Kind set to Bool and a narrower default width of 90. It takes no
    /// editField, so none of the bool columns here names a field to edit.
    /// </summary>
    private static LookupColumn BoolCol(string header, string path, double width = 90)
        => new() { Header = header, BindingPath = path, MinWidth = width, Kind = LookupColumnKind.Bool };

    /// <summary>
    /// The new() constraint backs CreateNew, and IHasIntId supplies the Id that GetId returns. Each
    /// factory passes its Lookup-Admin calls as functions of the area rather than bound calls, so
    /// Build can supply Api at call time. Each clone in this file copies the Id and the DTO's
    /// properties, display names such as EntityTypeName included, one by one. A property added to a
    /// DTO has to be added to its clone too, or copies lose it.
    /// </summary>
    private static LookupDescriptor Build<T>(
        string title, string noun,
        IReadOnlyList<LookupColumn> columns, IReadOnlyList<LookupField> fields,
        Func<LookupAdminArea, Task<List<T>>> list,
        Func<LookupAdminArea, T, Task<T>> upsert,
        Func<LookupAdminArea, int, Task> delete,
        Func<T, T> clone) where T : class, IHasIntId, new()
        => new()
           {
               // Every object the page passes back into UpsertAsync, Clone or GetId is cast to T,
               // so it has to be one this descriptor produced; any other type throws
               // InvalidCastException. UpsertAsync returns the object the API sends back rather
               // than the one it was given. DeleteAsync needs only the id. LoadAsync copies the
               // typed list into a new List<object>.
               Title = title,
               ItemNoun = noun,
               Columns = columns,
               Fields = fields,
               LoadAsync = async () => (await list(Api)).Cast<object>().ToList(),
               UpsertAsync = async o => (object)await upsert(Api, (T)o),
               DeleteAsync = id => delete(Api, id),
               CreateNew = () => new T(),
               Clone = o => clone((T)o),
               GetId = o => ((T)o).Id,
           };

    // A Lookup-Admin list that is just a name, no other properties. Their edit slide-out is the same
    // single Name field.
    private static LookupDescriptor Named(string title, string noun,
        Func<LookupAdminArea, Task<List<NamedLookupDto>>> list,
        Func<LookupAdminArea, NamedLookupDto, Task<NamedLookupDto>> upsert,
        Func<LookupAdminArea, int, Task> delete, int maxLength = 50)
        => Build<NamedLookupDto>(title, noun,
            [Col("Name", "Name", 220)],
            [NameField<NamedLookupDto>(x => x.Name, (x, v) => x.Name = v, "Name", maxLength)],
            list, upsert, delete,
            s => new NamedLookupDto { Id = s.Id, Name = s.Name });

    // A lookup with a name and a description only - entity group, source type, recurring type.
    private static LookupDescriptor Described(string title, string noun,
        Func<LookupAdminArea, Task<List<DescribedLookupDto>>> list,
        Func<LookupAdminArea, DescribedLookupDto, Task<DescribedLookupDto>> upsert,
        Func<LookupAdminArea, int, Task> delete,
        int nameMax = 50)
        => Build<DescribedLookupDto>(title, noun,
            [Col("Name", "Name", 180), Col("Description", "Description", 260)],
            [
                NameField<DescribedLookupDto>(x => x.Name, (x, v) => x.Name = v, "Name", nameMax),
                TextField<DescribedLookupDto>("Description", x => x.Description, (x, v) => x.Description = v, 255, true),
            ],
            list, upsert, delete,
            s => new DescribedLookupDto { Id = s.Id, Name = s.Name, Description = s.Description });

    /// <summary>
    /// Each factory call builds a new descriptor with fresh column and field lists; nothing is
    /// cached between calls. A Named lookup shows one Name column 220 wide and edits a single
    /// required Name field. Its clone copies only Id and Name. Prefixes keep the default
    /// 50-character limit, as do the suffix and person-type lists that follow.
    /// </summary>
    public static LookupDescriptor PersonPrefixes() => Named("Person Prefixes", "Prefix", a => a.ListPersonPrefixesAsync(), (a, d) => a.UpsertPersonPrefixAsync(d), (a, id) => a.DeletePersonPrefixAsync(id));

    /// <summary>
    /// Same shape as prefixes; only the title, the noun and the three Lookup-Admin calls differ.
    /// </summary>
    public static LookupDescriptor PersonSuffixes() => Named("Person Suffixes", "Suffix", a => a.ListPersonSuffixesAsync(), (a, d) => a.UpsertPersonSuffixAsync(d), (a, id) => a.DeletePersonSuffixAsync(id));

    /// <summary>
    /// Person types close the name-only person lists. The relationship types below need their own
    /// Build call. Their two role names go through NameField, so both are required and capped at 50
    /// characters. Both filter pickers load ListEntityFiltersAsync with zeroIsValue false, so a
    /// filter id of 0 reads as unset.
    /// </summary>
    public static LookupDescriptor PersonTypes() => Named("Person Types", "Person Type", a => a.ListPersonTypesAsync(), (a, d) => a.UpsertPersonTypeAsync(d), (a, id) => a.DeletePersonTypeAsync(id));

    // Relationship types: the two roles are text the editor types; the two filters are pickers;
    // the customer reference is a toggle.
    public static LookupDescriptor RelationshipTypes()
        => Build<RelationshipTypeAdminDto>("Relationship Types", "Relationship Type",
            [Col("Name", "Name", 160), Col("Parent Role", "ParentRoleName", 130),
                Col("Child Role", "ChildRoleName", 130), Col("Parent Filter", "ParentEntityFilterName", 150),
                Col("Child Filter", "ChildEntityFilterName", 150), BoolCol("Customer Ref", "IsCustomerReference", 110),
                Col("Description", "Description", 220)],
            [
                NameField<RelationshipTypeAdminDto>(x => x.Name, (x, v) => x.Name = v),
                NameField<RelationshipTypeAdminDto>(x => x.ParentRoleName, (x, v) => x.ParentRoleName = v, "Parent Role"),
                PickerField<RelationshipTypeAdminDto>("Parent Filter", a => a.ListEntityFiltersAsync(), x => x.ParentEntityFilterId, (x, v) => x.ParentEntityFilterId = v, false),
                NameField<RelationshipTypeAdminDto>(x => x.ChildRoleName, (x, v) => x.ChildRoleName = v, "Child Role"),
                PickerField<RelationshipTypeAdminDto>("Child Filter", a => a.ListEntityFiltersAsync(), x => x.ChildEntityFilterId, (x, v) => x.ChildEntityFilterId = v, false),
                ToggleField<RelationshipTypeAdminDto>("Customer Ref", x => x.IsCustomerReference, (x, v) => x.IsCustomerReference = v),
                TextField<RelationshipTypeAdminDto>("Description", x => x.Description, (x, v) => x.Description = v, 255, true),
            ],
            a => a.ListRelationshipTypesAsync(), (a, d) => a.UpsertRelationshipTypeAsync(d), (a, id) => a.DeleteRelationshipTypeAsync(id),
            s => new RelationshipTypeAdminDto
                 {
                     Id = s.Id, Name = s.Name, Description = s.Description, ParentRoleName = s.ParentRoleName, ChildRoleName = s.ChildRoleName,
                     ParentEntityFilterId = s.ParentEntityFilterId, ParentEntityFilterName = s.ParentEntityFilterName, ChildEntityFilterId = s.ChildEntityFilterId,
                     ChildEntityFilterName = s.ChildEntityFilterName, IsCustomerReference = s.IsCustomerReference,
                 });

    /// <summary>
    /// Passes nameMax 100, double the name limit that Described otherwise defaults to. The
    /// description is the shared 255-character multiline field. The entity tags that follow use the
    /// same 100-character limit for their name. Their entity type and tag group pickers both run
    /// with zeroIsValue false.
    /// </summary>
    public static LookupDescriptor EntityGroups() => Described("Entity Groups", "Entity Group", a => a.ListEntityGroupsAsync(), (a, d) => a.UpsertEntityGroupAsync(d), (a, id) => a.DeleteEntityGroupAsync(id), 100);

    // A tag is a name tied to an entity type and a tag group, drawn with a background, border and
    // text colour the slide-out collects.
    public static LookupDescriptor EntityTags()
        => Build<EntityTagAdminDto>("Entity Tags", "Entity Tag",
            [Col("Name", "Name", 160), Col("Entity Type", "EntityTypeName", 130), Col("Tag Group", "EntityTagGroupName", 120)],
            [
                NameField<EntityTagAdminDto>(x => x.Name, (x, v) => x.Name = v, "Name", 100),
                PickerField<EntityTagAdminDto>("Entity Type", a => a.ListEntityTypesAsync(), x => x.EntityTypeId, (x, v) => x.EntityTypeId = v, false),
                PickerField<EntityTagAdminDto>("Tag Group", a => a.ListEntityTagGroupsAsync(), x => x.EntityTagGroupId, (x, v) => x.EntityTagGroupId = v, false),
                ColorField<EntityTagAdminDto>("Background", x => x.BackgroundColor, (x, v) => x.BackgroundColor = v),
                ColorField<EntityTagAdminDto>("Border", x => x.BorderColor, (x, v) => x.BorderColor = v),
                ColorField<EntityTagAdminDto>("Text", x => x.TextColor, (x, v) => x.TextColor = v),
            ],
            a => a.ListEntityTagsAsync(), (a, d) => a.UpsertEntityTagAsync(d), (a, id) => a.DeleteEntityTagAsync(id),
            s => new EntityTagAdminDto
                 {
                     Id = s.Id, Name = s.Name, EntityTypeId = s.EntityTypeId, EntityTypeName = s.EntityTypeName,
                     EntityTagGroupId = s.EntityTagGroupId, EntityTagGroupName = s.EntityTagGroupName,
                     BackgroundColor = s.BackgroundColor, BorderColor = s.BorderColor, TextColor = s.TextColor,
                 });

    // Sources: each carries its source type (a picker, where 0 is a valid value), the dates it runs,
    // an inactive switch, a quantity and a cost.
    public static LookupDescriptor Sources()
        => Build<SourceAdminDto>("Sources", "Source",
            [Col("Name", "Name", 180), Col("Type", "PromotionTypeName", 130, "Source Type"),
                Col("Start", "StartDate", 100, "Start Date"), Col("End", "EndDate", 100, "End Date"),
                BoolCol("Inactive", "IsInactive", 90), Col("Quantity", "Quantity", 80), Col("Cost", "Cost", 80)],
            [
                NameField<SourceAdminDto>(x => x.Name, (x, v) => x.Name = v, "Name", 100),
                PickerField<SourceAdminDto>("Source Type", a => a.ListSourceTypesForPickerAsync(), x => x.PromotionTypeId, (x, v) => x.PromotionTypeId = v, true),
                new()
                {
                    Label = "Start Date", Kind = LookupFieldKind.Date, Required = true,
                    GetValue = o => ((SourceAdminDto)o).StartDate,
                    SetValue = (o, v) => { if (v is DateOnly d) ((SourceAdminDto)o).StartDate = d; },
                },
                new()
                {
                    Label = "End Date", Kind = LookupFieldKind.Date, Placeholder = "No end date",
                    GetValue = o => ((SourceAdminDto)o).EndDate,
                    SetValue = (o, v) => ((SourceAdminDto)o).EndDate = v as DateOnly?,
                },
                ToggleField<SourceAdminDto>("Inactive", x => x.IsInactive, (x, v) => x.IsInactive = v),
                NumberField<SourceAdminDto>("Quantity", x => x.Quantity, (x, v) => x.Quantity = v),
                DecimalField<SourceAdminDto>("Cost", x => x.Cost, (x, v) => x.Cost = v),
            ],
            a => a.ListSourcesAsync(), (a, d) => a.UpsertSourceAsync(d), (a, id) => a.DeleteSourceAsync(id),
            s => new SourceAdminDto
                 {
                     Id = s.Id, Name = s.Name, PromotionTypeId = s.PromotionTypeId, PromotionTypeName = s.PromotionTypeName,
                     StartDate = s.StartDate, EndDate = s.EndDate, IsInactive = s.IsInactive, Quantity = s.Quantity, Cost = s.Cost,
                 });

    // The battery shipping price, by quantity. Quantity is the threshold a batch must reach.
    public static LookupDescriptor BatteryShipping()
        => Build<BatteryShippingTierAdminDto>("Battery Shipping", "Shipping Tier",
            [Col("Batteries", "Quantity", 100), Col("Price", "PriceText", 100, "Price")],
            [
                new()
                {
                    // Built inline instead of with NumberField, because NumberField sets neither
                    // Required nor HelpText. The HelpText delegate ignores its argument and always
                    // returns the same sentence. The setter follows NumberField's rule, so a
                    // non-int stores a quantity of 0. The list shows PriceText, while the
                    // slide-out edits the Price decimal, linked through the column's editField
                    // "Price".
                    Label = "Batteries", Kind = LookupFieldKind.Number, Required = true,
                    HelpText = _ => "Applies when at least this many batteries ship on one date.",
                    GetValue = o => ((BatteryShippingTierAdminDto)o).Quantity,
                    SetValue = (o, v) => ((BatteryShippingTierAdminDto)o).Quantity = v is int i ? i : 0,
                },
                DecimalField<BatteryShippingTierAdminDto>("Price", x => x.Price, (x, v) => x.Price = v),
            ],
            a => a.ListBatteryShippingTiersAsync(), (a, d) => a.UpsertBatteryShippingTierAsync(d), (a, id) => a.DeleteBatteryShippingTierAsync(id),
            s => new BatteryShippingTierAdminDto { Id = s.Id, Quantity = s.Quantity, Price = s.Price });

    // Source types - name + description.
    public static LookupDescriptor SourceTypes()
        => Described("Source Types", "Source Type", a => a.ListSourceTypesAsync(), (a, d) => a.UpsertSourceTypeAsync(d), (a, id) => a.DeleteSourceTypeAsync(id), 50);

    // Counties. State is a 2-char field, shown as its own column and editable in the slide-out.
    public static LookupDescriptor Counties()
        => Build<CountyAdminDto>("Counties", "County",
            [Col("State", "State", 80), Col("Name", "Name", 200)],
            [
                NameField<CountyAdminDto>(x => x.State, (x, v) => x.State = v, "State", 2),
                NameField<CountyAdminDto>(x => x.Name, (x, v) => x.Name = v, "Name", 100),
            ],
            a => a.ListCountiesAsync(), (a, d) => a.UpsertCountyAsync(d), (a, id) => a.DeleteCountyAsync(id),
            s => new CountyAdminDto { Id = s.Id, Name = s.Name, State = s.State });

    // Subdivisions - name-only, like the other reference lists.
    public static LookupDescriptor Subdivisions() => Named("Subdivisions", "Subdivision", a => a.ListSubdivisionsAsync(), (a, d) => a.UpsertSubdivisionAsync(d), (a, id) => a.DeleteSubdivisionAsync(id), 41);

    // Recurring types - name + description.
    public static LookupDescriptor RecurringTypes() => Described("Recurring Types", "Recurring Type", a => a.ListRecurringTypesAsync(), (a, d) => a.UpsertRecurringTypeAsync(d), (a, id) => a.DeleteRecurringTypeAsync(id), 16);

    // Event roles. The entity filter is a picker; the two switches decide whether the role allows
    // orders and whether it shows as a field on events.
    public static LookupDescriptor EventRoles()
        => Build<EventRoleAdminDto>("Event Roles", "Event Role",
            [Col("Name", "Name", 160), Col("Entity Filter", "EntityFilterName", 160),
                BoolCol("Allows Orders", "AllowOrders", 110), BoolCol("Field on Event", "ShowOnNewEvent", 110)],
            [
                NameField<EventRoleAdminDto>(x => x.Name, (x, v) => x.Name = v),
                PickerField<EventRoleAdminDto>("Entity Filter", a => a.ListEntityFiltersAsync(), x => x.EntityFilterId, (x, v) => x.EntityFilterId = v, false),
                ToggleField<EventRoleAdminDto>("Allows Orders", x => x.AllowOrders, (x, v) => x.AllowOrders = v),
                ToggleField<EventRoleAdminDto>("Show as a field on events", x => x.ShowOnNewEvent, (x, v) => x.ShowOnNewEvent = v),
            ],
            a => a.ListEventRolesAsync(), (a, d) => a.UpsertEventRoleAsync(d), (a, id) => a.DeleteEventRoleAsync(id),
            s => new EventRoleAdminDto
                 {
                     Id = s.Id, Name = s.Name, EntityFilterId = s.EntityFilterId, EntityFilterName = s.EntityFilterName,
                     AllowOrders = s.AllowOrders, ShowOnNewEvent = s.ShowOnNewEvent,
                 });

    // The event role -> order role mapping.
    public static LookupDescriptor OrderRoleMappings()
        => Build<EventRoleOrderRoleAdminDto>("Order Role Mappings", "Order Role Mapping",
            [Col("Event Role", "EventRoleName", 180), Col("Order Role", "OrderRoleName", 180)],
            [
                PickerField<EventRoleOrderRoleAdminDto>("Event Role", a => a.ListEventRolesForPickerAsync(), x => x.EventRoleId, (x, v) => x.EventRoleId = v, false),
                PickerField<EventRoleOrderRoleAdminDto>("Order Role", a => a.ListOrderRolesAsync(), x => x.OrderRoleId, (x, v) => x.OrderRoleId = v, false),
            ],
            a => a.ListEventRoleOrderRolesAsync(), (a, d) => a.UpsertEventRoleOrderRoleAsync(d), (a, id) => a.DeleteEventRoleOrderRoleAsync(id),
            s => new EventRoleOrderRoleAdminDto { Id = s.Id, EventRoleId = s.EventRoleId, EventRoleName = s.EventRoleName, OrderRoleId = s.OrderRoleId, OrderRoleName = s.OrderRoleName });

    // Event status groups - each belonging to a stage, with a sort order and a description.
    public static LookupDescriptor EventStatusGroups()
        => Build<EventStatusGroupAdminDto>("Event Status Groups", "Event Status Group",
            [Col("Name", "Name", 160), Col("Stage", "LadsiName", 120), Col("Sort", "SortOrder", 60, "Sort Order"), Col("Description", "Description", 220)],
            [
                NameField<EventStatusGroupAdminDto>(x => x.Name, (x, v) => x.Name = v),
                PickerField<EventStatusGroupAdminDto>("Stage", a => a.ListLadsisAsync(), x => x.LadsiId, (x, v) => x.LadsiId = v, false),
                NumberField<EventStatusGroupAdminDto>("Sort Order", x => x.SortOrder, (x, v) => x.SortOrder = v),
                TextField<EventStatusGroupAdminDto>("Description", x => x.Description, (x, v) => x.Description = v, 200, true),
            ],
            a => a.ListEventStatusGroupsAdminAsync(), (a, d) => a.UpsertEventStatusGroupAsync(d), (a, id) => a.DeleteEventStatusGroupAsync(id),
            s => new EventStatusGroupAdminDto { Id = s.Id, Name = s.Name, Description = s.Description, LadsiId = s.LadsiId, LadsiName = s.LadsiName, SortOrder = s.SortOrder });

    // A flexibility is a name, a colour, and how the optimizer may move it on a re-run: hold the day, or let
    // the wait list have it sooner. The rule is a fixed set, so it is a picker, not a number to type.
    public static LookupDescriptor Flexibilities()
        => Build<EventFlexibilityAdminDto>("Flexibilities", "Flexibility",
            [Col("Name", "Name", 200), Col("Optimizer", "OptimizerRuleText", 180, "Optimizer may move it")],
            [
                NameField<EventFlexibilityAdminDto>(x => x.Name, (x, v) => x.Name = v),
                ColorField<EventFlexibilityAdminDto>("Color", x => x.Color, (x, v) => x.Color = v),
                new()
                {
                    Label = "Optimizer may move it", Kind = LookupFieldKind.Picker, Required = true,
                    HelpText = _ => "Re-optimize keeps each appointment on its day, within this rule. "
                                  + "Wait list for sooner may also move it to an earlier day.",
                    PickerItemsAsync = () => Task.FromResult(Enum.GetValues<FlexibilityOptimizerRule>()
                        .Select(r => new LookupPickerItem((int)r, FlexibilityOptimizerRules.Label(r))).ToList()),
                    GetValue = o => (int)((EventFlexibilityAdminDto)o).OptimizerRule.GetValueOrDefault(),
                    SetValue = (o, v) => ((EventFlexibilityAdminDto)o).OptimizerRule
                                  = (FlexibilityOptimizerRule)(byte)(v is int i ? i : 0),
                },
            ],
            a => a.ListEventFlexibilitiesAsync(), (a, d) => a.UpsertEventFlexibilityAsync(d), (a, id) => a.DeleteEventFlexibilityAsync(id),
            s => new EventFlexibilityAdminDto { Id = s.Id, Name = s.Name, Color = s.Color, OptimizerRule = s.OptimizerRule });

    // Skills - a name, a description, an active switch and a sort order.
    public static LookupDescriptor Skills()
        => Build<SkillDto>("Skills", "Skill",
            [Col("Name", "Name", 200), Col("Description", "Description", 240), BoolCol("Active", "IsActive", 90), Col("Sort", "SortOrder", 80, "Sort Order")],
            [
                NameField<SkillDto>(x => x.Name, (x, v) => x.Name = v),
                TextField<SkillDto>("Description", x => x.Description, (x, v) => x.Description = v, 200, true),
                ToggleField<SkillDto>("Active", x => x.IsActive, (x, v) => x.IsActive = v),
                NumberField<SkillDto>("Sort Order", x => x.SortOrder, (x, v) => x.SortOrder = v),
            ],
            a => a.ListSkillsAsync(), (a, d) => a.UpsertSkillAsync(d), (a, id) => a.DeleteSkillAsync(id),
            s => new SkillDto { Id = s.Id, Name = s.Name, Description = s.Description, IsActive = s.IsActive, SortOrder = s.SortOrder });

    // Priorities - name-only.
    public static LookupDescriptor Priorities() => Named("Priorities", "Priority", a => a.ListPrioritiesAsync(), (a, d) => a.UpsertPriorityAsync(d), (a, id) => a.DeletePriorityAsync(id), 32);

    // Terms - a payment term, with its due days, the early-payment discount and a charge.
    public static LookupDescriptor OrderTerms()
        => Build<OrderTermAdminDto>("Terms", "Term",
            [Col("Name", "Name", 160), Col("Due Days", "DueDays", 80), Col("Discount %", "DiscountPercent", 90),
                Col("Discount Days", "DiscountDays", 100), Col("Discount", "Discount", 80), Col("Charge", "Charge", 80)],
            [
                NameField<OrderTermAdminDto>(x => x.Name, (x, v) => x.Name = v),
                NumberField<OrderTermAdminDto>("Due Days", x => x.DueDays, (x, v) => x.DueDays = (short)Math.Clamp(v, 0, 32767)),
                DecimalField<OrderTermAdminDto>("Discount %", x => x.DiscountPercent, (x, v) => x.DiscountPercent = v),
                NumberField<OrderTermAdminDto>("Discount Days", x => x.DiscountDays, (x, v) => x.DiscountDays = v),
                DecimalField<OrderTermAdminDto>("Discount", x => x.Discount, (x, v) => x.Discount = v),
                DecimalField<OrderTermAdminDto>("Charge", x => x.Charge, (x, v) => x.Charge = v),
            ],
            a => a.ListOrderTermsAsync(), (a, d) => a.UpsertOrderTermAsync(d), (a, id) => a.DeleteOrderTermAsync(id),
            s => new OrderTermAdminDto
                 {
                     Id = s.Id, Name = s.Name, DueDays = s.DueDays, DiscountPercent = s.DiscountPercent,
                     DiscountDays = s.DiscountDays, Discount = s.Discount, Charge = s.Charge,
                 });

    // Order and payment categories, price plans and price levels - name-only lists.
    public static LookupDescriptor OrderCategories() => Named("Order Categories", "Order Category", a => a.ListOrderCategoriesAsync(), (a, d) => a.UpsertOrderCategoryAsync(d), (a, id) => a.DeleteOrderCategoryAsync(id), 50);
    /// <summary>
    /// Uses the same 50-character name limit as the order categories just above.
    /// </summary>
    public static LookupDescriptor PaymentCategories() => Named("Payment Categories", "Payment Category", a => a.ListPaymentCategoriesAsync(), (a, d) => a.UpsertPaymentCategoryAsync(d), (a, id) => a.DeletePaymentCategoryAsync(id), 50);
    /// <summary>
    /// Names may run to 100 characters. ListPricePlansAdminAsync is also the call the Price Plan
    /// picker in PriceMultipliers loads through Picker. So that picker offers this same list, minus
    /// any plan whose Id is 0 or below.
    /// </summary>
    public static LookupDescriptor PricePlans() => Named("Price Plans", "Price Plan", a => a.ListPricePlansAdminAsync(), (a, d) => a.UpsertPricePlanAsync(d), (a, id) => a.DeletePricePlanAsync(id), 100);
    /// <summary>
    /// Price level names are capped at 32 characters. ListPriceLevelsAsync also feeds the Price
    /// Level picker of PriceMultipliers, with zeroIsValue false. So a level with Id 0 can appear in
    /// this list but cannot be picked there.
    /// </summary>
    public static LookupDescriptor PriceLevels() => Named("Price Levels", "Price Level", a => a.ListPriceLevelsAsync(), (a, d) => a.UpsertPriceLevelAsync(d), (a, id) => a.DeletePriceLevelAsync(id), 32);

    // A multiplier for a price plan and price level, as a percentage.
    public static LookupDescriptor PriceMultipliers()
        => Build<PriceMultiplierAdminDto>("Price Multipliers", "Price Multiplier",
            [Col("Price Plan", "PricePlanName", 160), Col("Price Level", "PriceLevelName", 140), Col("Multiplier %", "MultiplierPercent", 100)],
            [
                PickerField<PriceMultiplierAdminDto>("Price Plan", a => a.ListPricePlansAdminAsync(), x => x.PricePlanId, (x, v) => x.PricePlanId = v, false),
                PickerField<PriceMultiplierAdminDto>("Price Level", a => a.ListPriceLevelsAsync(), x => x.PriceLevelId, (x, v) => x.PriceLevelId = v, false),
                DecimalField<PriceMultiplierAdminDto>("Multiplier %", x => x.MultiplierPercent, (x, v) => x.MultiplierPercent = v),
            ],
            a => a.ListPriceMultipliersAsync(), (a, d) => a.UpsertPriceMultiplierAsync(d), (a, id) => a.DeletePriceMultiplierAsync(id),
            s => new PriceMultiplierAdminDto { Id = s.Id, PricePlanId = s.PricePlanId, PricePlanName = s.PricePlanName, PriceLevelId = s.PriceLevelId, PriceLevelName = s.PriceLevelName, MultiplierPercent = s.MultiplierPercent });

    // A product filter - a name with a product category, status and type.
    public static LookupDescriptor ProductFilters()
        => Build<ProductFilterAdminDto>("Product Filters", "Product Filter",
            [Col("Name", "Name", 160), Col("Category", "ProductCategoryName", 140), Col("Status", "ProductStatusName", 120), Col("Type", "ProductTypeName", 120)],
            [
                NameField<ProductFilterAdminDto>(x => x.Name, (x, v) => x.Name = v),
                PickerField<ProductFilterAdminDto>("Category", a => a.ListProductCategoriesForPickerAsync(), x => x.ProductCategoryId, (x, v) => x.ProductCategoryId = v, false),
                PickerField<ProductFilterAdminDto>("Status", a => a.ListProductStatusesForPickerAsync(), x => x.ProductStatusId, (x, v) => x.ProductStatusId = v, false),
                PickerField<ProductFilterAdminDto>("Type", a => a.ListProductTypesForPickerAsync(), x => x.ProductTypeId, (x, v) => x.ProductTypeId = v, false),
            ],
            a => a.ListProductFiltersAsync(), (a, d) => a.UpsertProductFilterAsync(d), (a, id) => a.DeleteProductFilterAsync(id),
            s => new ProductFilterAdminDto { Id = s.Id, Name = s.Name, ProductCategoryId = s.ProductCategoryId, ProductCategoryName = s.ProductCategoryName, ProductStatusId = s.ProductStatusId, ProductStatusName = s.ProductStatusName, ProductTypeId = s.ProductTypeId, ProductTypeName = s.ProductTypeName });
}
