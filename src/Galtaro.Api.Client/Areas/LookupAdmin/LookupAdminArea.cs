using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Events;
using Galtaro.Data.Dto.Shared;
using Galtaro.Data.Dto.Taxes;

namespace Galtaro.Api.Client.Areas.LookupAdmin;

/// <summary>
/// Client for lookup/config maintenance backends: the event-status-group list the
/// calendar's "group by" consumes, and the simple NamedLookupDto lookup family.
/// </summary>
public class LookupAdminArea(IAuthenticatedWebClient client)
    : GaltaroTenantAreaBase(client, "lookup-admin")
{
    /// <summary>Event status groups for the maintenance list and the calendar's "group by".</summary>
    public Task<List<NamedLookupDto>?> ListEventStatusGroupsAsync()
        => GetAsync<List<NamedLookupDto>>("event-status-groups");

    /// <summary>Contact mediums (email, phone, fax, …) — the maintenance list and contact-form lookup.</summary>
    public Task<List<NamedLookupDto>?> ListContactMediumsAsync()
        => GetAsync<List<NamedLookupDto>>("contact-mediums");

    /// <summary>Which contact types each standard system column maps to — the form's usage line.</summary>
    public Task<List<NamedLookupDto>?> ListContactTypeMappingsAsync()
        => GetAsync<List<NamedLookupDto>>("contact-type-mappings");

    /// <summary>Address system types — the maintenance list and address-form lookup.</summary>
    public Task<List<NamedLookupDto>?> ListAddressSystemTypesAsync()
        => GetAsync<List<NamedLookupDto>>("address-system-types");

    /// <summary>Manage the tax-code lookup table (a user may maintain only their own).</summary>
    public Task<List<TaxCodeDto>?> ListTaxCodesAsync() => GetAsync<List<TaxCodeDto>>("tax-codes");
    /// <summary>
    /// Create and update share one POST route and one method. The backend decides which to do from
    /// the DTO, so the caller always sends the whole row. The returned DTO is the saved row; a
    /// caller that keeps editing should use it rather than the one it sent.
    /// </summary>
    public Task<TaxCodeDto?> UpsertTaxCodeAsync(TaxCodeDto dto) => PostAsync<TaxCodeDto>("tax-codes", dto);
    /// <summary>
    /// The id is an int interpolated straight into the path, so it needs no escaping. Whether a
    /// referenced code can be deleted is the backend's decision, not this method's.
    /// </summary>
    public Task DeleteTaxCodeAsync(int id) => DeleteAsync($"tax-codes/{id}");

    /// <summary>Manage the tax-authority lookup table.</summary>
    public Task<List<TaxAuthorityDto>?> ListTaxAuthoritiesAsync() => GetAsync<List<TaxAuthorityDto>>("tax-authorities");
    /// <summary>
    /// Same single-route upsert as tax codes: insert versus update is decided server-side from the
    /// DTO, and the reply is the saved row.
    /// </summary>
    public Task<TaxAuthorityDto?> UpsertTaxAuthorityAsync(TaxAuthorityDto dto) => PostAsync<TaxAuthorityDto>("tax-authorities", dto);
    /// <summary>
    /// The int id goes straight into the path. Any refusal comes back from the service, not from
    /// this client.
    /// </summary>
    public Task DeleteTaxAuthorityAsync(int id) => DeleteAsync($"tax-authorities/{id}");

    /// <summary>Manage the accounting-class lookup table.</summary>
    public Task<List<Galtaro.Data.Dto.Orders.AccountingClassDto>?> ListAccountingClassesAsync()
        => GetAsync<List<Galtaro.Data.Dto.Orders.AccountingClassDto>>("accounting-classes");
    /// <summary>
    /// The DTO type is fully qualified because only the Events, Shared and Taxes DTO namespaces are
    /// imported at the top of this file. Importing the Orders namespace as well would let the
    /// Orders-family methods here be written shorter.
    /// </summary>
    public Task<Galtaro.Data.Dto.Orders.AccountingClassDto?> UpsertAccountingClassAsync(Galtaro.Data.Dto.Orders.AccountingClassDto dto)
        => PostAsync<Galtaro.Data.Dto.Orders.AccountingClassDto>("accounting-classes", dto);
    /// <summary>
    /// Same delete-by-int-id pattern as the other lookups in this area. Nothing is checked on the
    /// client before the request goes out.
    /// </summary>
    public Task DeleteAccountingClassAsync(int id) => DeleteAsync($"accounting-classes/{id}");

    /// <summary>Manage the order-fulfillment-statuses lookup table.</summary>
    public Task<List<Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusDto>?> ListOrderFulfillmentStatusesAsync()
        => GetAsync<List<Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusDto>>("order-fulfillment-statuses");
    /// <summary>
    /// One POST route serves both create and update, as it does for the rest of the lookup family.
    /// The fully qualified name stands in for a missing using for the Fulfillment namespace.
    /// </summary>
    public Task<Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusDto?> UpsertOrderFulfillmentStatusAsync(Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusDto dto)
        => PostAsync<Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusDto>("order-fulfillment-statuses", dto);
    /// <summary>
    /// The id is interpolated without escaping, which holds only because it is an int. A string key
    /// here would need Uri.EscapeDataString, as the postal-code search does.
    /// </summary>
    public Task DeleteOrderFulfillmentStatusAsync(int id) => DeleteAsync($"order-fulfillment-statuses/{id}");

    /// <summary>Manage the commission-types lookup table.</summary>
    public Task<List<Galtaro.Data.Dto.Orders.CommissionTypeDto>?> ListCommissionTypesAsync()
        => GetAsync<List<Galtaro.Data.Dto.Orders.CommissionTypeDto>>("commission-types");
    /// <summary>
    /// Single-route upsert again: the caller sends the full row and gets back the saved one.
    /// </summary>
    public Task<Galtaro.Data.Dto.Orders.CommissionTypeDto?> UpsertCommissionTypeAsync(Galtaro.Data.Dto.Orders.CommissionTypeDto dto)
        => PostAsync<Galtaro.Data.Dto.Orders.CommissionTypeDto>("commission-types", dto);
    /// <summary>
    /// Deletes by int id through the shared DeleteAsync, so failures surface the same way as for
    /// every other maintenance delete in this area.
    /// </summary>
    public Task DeleteCommissionTypeAsync(int id) => DeleteAsync($"commission-types/{id}");

    /// <summary>Active employees (id + name), for the employee pickers.</summary>
    public Task<List<Galtaro.Data.Dto.Shared.NamedLookupDto>?> ListEmployeesAsync()
        => GetAsync<List<Galtaro.Data.Dto.Shared.NamedLookupDto>>("employees");

    /// <summary>Order roles (id + name), for the order-role pickers.</summary>
    public Task<List<Galtaro.Data.Dto.Shared.NamedLookupDto>?> ListOrderRolesAsync()
        => GetAsync<List<Galtaro.Data.Dto.Shared.NamedLookupDto>>("order-roles");

    /// <summary>The fixed entity-filter constants the backend can price by, for pickers.</summary>
    public Task<List<Galtaro.Data.Dto.Shared.NamedLookupDto>?> ListEntityFiltersAsync()
        => GetAsync<List<Galtaro.Data.Dto.Shared.NamedLookupDto>>("entity-filters");

    /// <summary>Full order-role rows for the maintenance grid.</summary>
    public Task<List<Galtaro.Data.Dto.Orders.OrderRoleAdminDto>?> ListOrderRolesFullAsync()
        => GetAsync<List<Galtaro.Data.Dto.Orders.OrderRoleAdminDto>>("order-roles/full");

    /// <summary>Save an order role (null Id inserts).</summary>
    public Task<Galtaro.Data.Dto.Orders.OrderRoleAdminDto?> UpsertOrderRoleAsync(Galtaro.Data.Dto.Orders.OrderRoleAdminDto dto)
        => PostAsync<Galtaro.Data.Dto.Orders.OrderRoleAdminDto>("order-roles", dto);

    /// <summary>Delete an order role.</summary>
    public Task DeleteOrderRoleAsync(int id) => DeleteAsync($"order-roles/{id}");

    /// <summary>Products (id + name), for the product-typed parameter picker.</summary>
    public Task<List<Galtaro.Data.Dto.Shared.NamedLookupDto>?> ListProductsAsync()
        => GetAsync<List<Galtaro.Data.Dto.Shared.NamedLookupDto>>("products");

    /// <summary>
    /// Commission plans list. Returns maintenance-shaped rows (the plan fields are
    /// flat on <see cref="Galtaro.Data.Dto.Orders.CommissionDto"/>); the "plans" route
    /// lives under lookup-admin.
    /// </summary>
    public Task<List<Galtaro.Data.Dto.Orders.CommissionDto>?> ListCommissionPlansAsync()
        => GetAsync<List<Galtaro.Data.Dto.Orders.CommissionDto>>("commission-plans");

    /// <summary>
    /// Create (null Id) or update a commission plan. Sends only the editable columns;
    /// returns the saved plan's plan-shaped view.
    /// </summary>
    public Task<Galtaro.Data.Dto.Orders.CommissionDto?> UpsertCommissionPlanAsync(Galtaro.Data.Dto.Orders.CommissionDto dto)
        => PostAsync<Galtaro.Data.Dto.Orders.CommissionDto>("commission-plans", dto);

    /// <summary>
    /// Delete a commission plan. The service 400s if plan rows still exist; surfaced
    /// via <see cref="EnsureSuccessOrThrow"/> like every other maintenance delete.
    /// </summary>
    public Task DeleteCommissionPlanAsync(int id) => DeleteAsync($"commission-plans/{id}");

    /// <summary>Employee⇄commission assignment rows (each carrying employee id + commission type).</summary>
    public Task<List<Galtaro.Data.Dto.Orders.EmployeeCommissionDto>?> ListEmployeeCommissionsAsync()
        => GetAsync<List<Galtaro.Data.Dto.Orders.EmployeeCommissionDto>>("employee-commissions");

    /// <summary>Save one commission assignment (null Id inserts). No CommissionName on the wire.</summary>
    public Task<Galtaro.Data.Dto.Orders.EmployeeCommissionDto?> UpsertEmployeeCommissionAsync(Galtaro.Data.Dto.Orders.EmployeeCommissionDto dto)
        => PostAsync<Galtaro.Data.Dto.Orders.EmployeeCommissionDto>("employee-commissions", dto);

    /// <summary>Delete one commission assignment.</summary>
    public Task DeleteEmployeeCommissionAsync(int id) => DeleteAsync($"employee-commissions/{id}");

    /// <summary>Assignments for a single employee.</summary>
    public Task<List<Galtaro.Data.Dto.Orders.EmployeeCommissionDto>?> ListEmployeeCommissionsForEmployeeAsync(int employeeId)
        => GetAsync<List<Galtaro.Data.Dto.Orders.EmployeeCommissionDto>>($"employees/{employeeId}/commissions");

    /// <summary>Replace an employee's commission assignments; returns the saved set.</summary>
    public Task<List<Galtaro.Data.Dto.Orders.EmployeeCommissionDto>?> AssignEmployeeCommissionsAsync(Galtaro.Data.Dto.Orders.EmployeeCommissionAssignmentDto dto)
        => PostAsync<List<Galtaro.Data.Dto.Orders.EmployeeCommissionDto>>("employees/commissions", dto);

    /// <summary>Event statuses (grid rows with owned related rows), for the maintenance list and the status pickers.</summary>
    public Task<List<Galtaro.Data.Dto.Events.EventStatusDto>?> ListEventStatusesAsync()
        => GetAsync<List<Galtaro.Data.Dto.Events.EventStatusDto>>("event-statuses");

    /// <summary>Create or update an event status with its owned status-group links.</summary>
    public Task<Galtaro.Data.Dto.Events.EventStatusDto?> UpsertEventStatusAsync(Galtaro.Data.Dto.Events.EventStatusDto dto)
        => PostAsync<Galtaro.Data.Dto.Events.EventStatusDto>("event-statuses", dto);

    /// <summary>Delete an event status entry (owned rows cascade away).</summary>
    public Task DeleteEventStatusAsync(int id) => DeleteAsync($"event-statuses/{id}");

    /// <summary>Event categories (id + name), for the maintenance list and the event/event-type category pickers.</summary>
    public Task<List<Galtaro.Data.Dto.Shared.NamedLookupDto>?> ListEventCategoriesAsync()
        => GetAsync<List<Galtaro.Data.Dto.Shared.NamedLookupDto>>("event-categories");

    /// <summary>Event types (grid rows), for the maintenance list and the bulk-color editor.</summary>
    public Task<List<Galtaro.Data.Dto.Events.EventTypeDto>?> ListEventTypesAsync()
        => GetAsync<List<Galtaro.Data.Dto.Events.EventTypeDto>>("event-types");

    /// <summary>Create or update an event type; the service persists Category only.</summary>
    public Task<Galtaro.Data.Dto.Events.EventTypeDto?> UpsertEventTypeAsync(Galtaro.Data.Dto.Events.EventTypeDto dto)
        => PostAsync<Galtaro.Data.Dto.Events.EventTypeDto>("event-types", dto);

    /// <summary>Delete an event type.</summary>
    public Task DeleteEventTypeAsync(int id) => DeleteAsync($"event-types/{id}");

    /// <summary>Apply one or more event-type color assignments in one request; the backend validates every color up front and applies all-or-nothing.</summary>
    public Task<EventTypeColorApplyResultDto?> ApplyEventTypeColorsAsync(List<EventColorAssignmentDto> assignments)
        => PostAsync<EventTypeColorApplyResultDto>("event-types/apply-colors", assignments);

    /// <summary>Order types (id + name), for the order-type pickers.</summary>
    public Task<List<Galtaro.Data.Dto.Orders.OrderTypeDto>?> ListOrderTypesAsync()
        => GetAsync<List<Galtaro.Data.Dto.Orders.OrderTypeDto>>("order-types");

    /// <summary>Create or update an order-type name; the service persists Name only.</summary>
    public Task<Galtaro.Data.Dto.Orders.OrderTypeDto?> UpsertOrderTypeAsync(Galtaro.Data.Dto.Orders.OrderTypeDto dto)
        => PostAsync<Galtaro.Data.Dto.Orders.OrderTypeDto>("order-types", dto);

    /// <summary>Delete an order type.</summary>
    public Task DeleteOrderTypeAsync(int id) => DeleteAsync($"order-types/{id}");

    // Richer order-type maintenance (the admin form; See apps/admin-api Dtos/Orders/OrderTypeMaintenanceDto.cs).
    /// <summary>Create/edit-form dropdown sources for the order-type maintenance form (Branch / Location options and defaults).</summary>
    public Task<Galtaro.Data.Dto.Orders.OrderTypeMaintenanceOptionsDto?> GetOrderTypeMaintenanceOptionsAsync()
        => GetAsync<Galtaro.Data.Dto.Orders.OrderTypeMaintenanceOptionsDto>("order-types/options");

    /// <summary>Load one order type for the edit form.</summary>
    public Task<Galtaro.Data.Dto.Orders.OrderTypeMaintenanceDto?> GetOrderTypeForMaintenanceAsync(int id)
        => GetAsync<Galtaro.Data.Dto.Orders.OrderTypeMaintenanceDto>($"order-types/{id}/maintenance");

    /// <summary>Save an order type with its editable scalars and its child grids.</summary>
    public Task<Galtaro.Data.Dto.Orders.OrderTypeMaintenanceDto?> UpsertOrderTypeMaintenanceAsync(Galtaro.Data.Dto.Orders.OrderTypeMaintenanceDto dto)
        => PostAsync<Galtaro.Data.Dto.Orders.OrderTypeMaintenanceDto>("order-types/maintenance", dto);

    /// <summary>Payment methods (flat grid rows), for the maintenance list and the bank-only validation.</summary>
    public Task<List<Galtaro.Data.Dto.Payments.PaymentMethodAdminDto>?> ListPaymentMethodsAsync()
        => GetAsync<List<Galtaro.Data.Dto.Payments.PaymentMethodAdminDto>>("payment-methods");

    /// <summary>Create or update a payment method.</summary>
    public Task<Galtaro.Data.Dto.Payments.PaymentMethodAdminDto?> UpsertPaymentMethodAsync(Galtaro.Data.Dto.Payments.PaymentMethodAdminDto dto)
        => PostAsync<Galtaro.Data.Dto.Payments.PaymentMethodAdminDto>("payment-methods", dto);

    /// <summary>Payment types (id + name), for the payment-method type picker.</summary>
    public Task<List<Galtaro.Data.Dto.Shared.NamedLookupDto>?> ListPaymentTypesAsync()
        => GetAsync<List<Galtaro.Data.Dto.Shared.NamedLookupDto>>("payment-types");

    /// <summary>Deposit groups (id + name), for the payment-method deposit-group picker.</summary>
    public Task<List<Galtaro.Data.Dto.Shared.NamedLookupDto>?> ListDepositGroupsAsync()
        => GetAsync<List<Galtaro.Data.Dto.Shared.NamedLookupDto>>("deposit-groups");

    /// <summary>Return reasons (Name + Description grid rows).</summary>
    public Task<List<Galtaro.Data.Dto.Orders.ReturnReasonDto>?> ListReturnReasonsAsync()
        => GetAsync<List<Galtaro.Data.Dto.Orders.ReturnReasonDto>>("return-reasons");

    /// <summary>Create or update a return reason.</summary>
    public Task<Galtaro.Data.Dto.Orders.ReturnReasonDto?> UpsertReturnReasonAsync(Galtaro.Data.Dto.Orders.ReturnReasonDto dto)
        => PostAsync<Galtaro.Data.Dto.Orders.ReturnReasonDto>("return-reasons", dto);

    /// <summary>Delete a return reason (delete-if-unused).</summary>
    public Task DeleteReturnReasonAsync(int id) => DeleteAsync($"return-reasons/{id}");

    /// <summary>Contact types (System-flagged first, then name) with a savable, display-only System flag, for the maintenance list and the contact-form lookup.</summary>
    public Task<List<Galtaro.Data.Dto.Entities.ContactTypeDto>?> ListContactTypesAsync()
        => GetAsync<List<Galtaro.Data.Dto.Entities.ContactTypeDto>>("contact-types");

    /// <summary>Create or update a contact type (System is persisted; on create the service forces false). Requires the maintain.contact_types capability.</summary>
    public Task<Galtaro.Data.Dto.Entities.ContactTypeDto?> UpsertContactTypeAsync(Galtaro.Data.Dto.Entities.ContactTypeDto dto)
        => PostAsync<Galtaro.Data.Dto.Entities.ContactTypeDto>("contact-types", dto);

    /// <summary>Delete a contact type; the service 400s if it's referenced by any contact row (delete-if-unused).</summary>
    public Task DeleteContactTypeAsync(int id) => DeleteAsync($"contact-types/{id}");

    /// <summary>Address types (System-flagged first, then name) with a savable, display-only System flag, for the maintenance list and the address-form lookup.</summary>
    public Task<List<Galtaro.Data.Dto.Entities.AddressTypeDto>?> ListAddressTypesAsync()
        => GetAsync<List<Galtaro.Data.Dto.Entities.AddressTypeDto>>("address-types");

    /// <summary>Create or update an address type (System is persisted; on create the service forces false). Requires the maintain.address_types capability.</summary>
    public Task<Galtaro.Data.Dto.Entities.AddressTypeDto?> UpsertAddressTypeAsync(Galtaro.Data.Dto.Entities.AddressTypeDto dto)
        => PostAsync<Galtaro.Data.Dto.Entities.AddressTypeDto>("address-types", dto);

    /// <summary>Delete an address type; the service 400s if it's referenced by any address row (delete-if-unused).</summary>
    public Task DeleteAddressTypeAsync(int id) => DeleteAsync($"address-types/{id}");

    /// <summary>Inventory locations (AreaType joined back-end side; WarehouseName comes from the projected Warehouse link).</summary>
    public Task<List<Galtaro.Data.Dto.Products.InventoryLocationDto>?> ListInventoryLocationsAsync()
        => GetAsync<List<Galtaro.Data.Dto.Products.InventoryLocationDto>>("inventory-locations");

    /// <summary>Create or update an inventory location (exact warehouse-name match for the warehouse link).</summary>
    public Task<Galtaro.Data.Dto.Products.InventoryLocationDto?> UpsertInventoryLocationAsync(Galtaro.Data.Dto.Products.InventoryLocationDto dto)
        => PostAsync<Galtaro.Data.Dto.Products.InventoryLocationDto>("inventory-locations", dto);

    /// <summary>Delete an inventory location (delete-if-unused, like every other lookup).</summary>
    public Task DeleteInventoryLocationAsync(int id) => DeleteAsync($"inventory-locations/{id}");

    // Event Items maintenance (the admin form).
    /// <summary>Event items across all sources joined into one flat row, for the maintenance grid.</summary>
    public Task<List<Galtaro.Data.Dto.Maintenance.EventItemAdminDto>?> ListEventItemsAsync()
        => GetAsync<List<Galtaro.Data.Dto.Maintenance.EventItemAdminDto>>("event-items");

    /// <summary>Load one event item into the edit/view form.</summary>
    public Task<Galtaro.Data.Dto.Maintenance.EventItemAdminDto?> GetEventItemAsync(int id)
        => GetAsync<Galtaro.Data.Dto.Maintenance.EventItemAdminDto>($"event-items/{id}");

    /// <summary>Save an event item. The server routes the common fields plus its type-specific group by <see cref="Galtaro.Data.Dto.Maintenance.EventItemAdminDto.EventItemType"/>.</summary>
    public Task<Galtaro.Data.Dto.Maintenance.EventItemAdminDto?> UpsertEventItemAsync(Galtaro.Data.Dto.Maintenance.EventItemAdminDto dto)
        => PostAsync<Galtaro.Data.Dto.Maintenance.EventItemAdminDto>("event-items", dto);

    /// <summary>Delete an event item (main row plus its location and type-activity rows together).</summary>
    public Task DeleteEventItemAsync(int id) => DeleteAsync($"event-items/{id}");

    /// <summary>Event-item picker options (IdName = EventItemType).</summary>
    public Task<List<Galtaro.Data.Dto.Shared.NamedLookupDto>?> ListEventItemsForPickerAsync()
        => GetAsync<List<Galtaro.Data.Dto.Shared.NamedLookupDto>>("event-items/picker");

    // Event Item Types have no admin CRUD (see plan); defined-values only.
    /// <summary>Event-item-type picker options.</summary>
    public Task<List<Galtaro.Data.Dto.Shared.NamedLookupDto>?> ListEventItemTypesAsync()
        => GetAsync<List<Galtaro.Data.Dto.Shared.NamedLookupDto>>("event-item-types");

    // Event Plans maintenance (the admin form).
    /// <summary>Event types (id + name), for the event-plans filter dropdown and the event-plan-detail type picker.</summary>
    public Task<List<Galtaro.Data.Dto.Shared.NamedLookupDto>?> ListEventTypesForPickerAsync()
        => GetAsync<List<Galtaro.Data.Dto.Shared.NamedLookupDto>>("event-types/picker");

    /// <summary>The event-plan summaries list (plan names list, tied to Event Types by first/last type).</summary>
    public Task<List<Galtaro.Data.Dto.Maintenance.EventPlanAdminDto>?> ListEventPlansAsync()
        => GetAsync<List<Galtaro.Data.Dto.Maintenance.EventPlanAdminDto>>("event-plans");

    /// <summary>Load one plan with all its detail lines for the edit/view form.</summary>
    public Task<Galtaro.Data.Dto.Maintenance.EventPlanAdminDto?> GetEventPlanAsync(int id)
        => GetAsync<Galtaro.Data.Dto.Maintenance.EventPlanAdminDto>($"event-plans/{id}");

    /// <summary>Save a plan with its detail lines replaced wholesale (null Id create, else edit).</summary>
    public Task<Galtaro.Data.Dto.Maintenance.EventPlanAdminDto?> SaveEventPlanAsync(Galtaro.Data.Dto.Maintenance.EventPlanAdminDto dto)
        => PostAsync<Galtaro.Data.Dto.Maintenance.EventPlanAdminDto>("event-plans", dto);

    /// <summary>Delete a plan (and its detail lines with it, server-side).</summary>
    public Task DeleteEventPlanAsync(int id) => DeleteAsync($"event-plans/{id}");

    /// <summary>Event-plan types (id + name), for the event-plan pickers.</summary>
    public Task<List<Galtaro.Data.Dto.Shared.NamedLookupDto>?> ListEventPlanTypesAsync()
        => GetAsync<List<Galtaro.Data.Dto.Shared.NamedLookupDto>>("event-plan-types");

    /// <summary>Entity types (id + name), for the entity-type pickers.</summary>
    public Task<List<Galtaro.Data.Dto.Shared.NamedLookupDto>?> ListEntityTypesAsync()
        => GetAsync<List<Galtaro.Data.Dto.Shared.NamedLookupDto>>("entity-types");

    /// <summary>Entity tag groups (id + name), for the entity-tag group picker.</summary>
    public Task<List<Galtaro.Data.Dto.Shared.NamedLookupDto>?> ListEntityTagGroupsAsync()
        => GetAsync<List<Galtaro.Data.Dto.Shared.NamedLookupDto>>("entity-tag-groups");

    // Event Roles plan-detail picker options — the existing lookup keyed EventPlanDetailType.EventRole.
    /// <summary>Event-role picker options (no Type filter — the event-plan section has no event-type-restricted scope, unlike Event Item's RoleCategory).</summary>
    public Task<List<Galtaro.Data.Dto.Shared.NamedLookupDto>?> ListEventRolesForPickerAsync()
        => GetAsync<List<Galtaro.Data.Dto.Shared.NamedLookupDto>>("event-roles/picker");

    // Ladsis lookup — shared by both the source entity maintenance and the entity-tag picker (no ?forPicker).
    /// <summary>Ladsis options (Name + Description display, IdName = Ladsi).</summary>
    public Task<List<Galtaro.Data.Dto.Shared.NamedLookupDto>?> ListLadsisAsync()
        => GetAsync<List<Galtaro.Data.Dto.Shared.NamedLookupDto>>("ladsis");

    // Group-settings pickers.
    /// <summary>Source-type picker options (NameAndTable, IdName = SourceTypeID).</summary>
    public Task<List<Galtaro.Data.Dto.Shared.NamedLookupDto>?> ListSourceTypesForPickerAsync()
        => GetAsync<List<Galtaro.Data.Dto.Shared.NamedLookupDto>>("source-types/picker");

    /// <summary>Product-category picker options (IdName = ProductCategory).</summary>
    public Task<List<Galtaro.Data.Dto.Shared.NamedLookupDto>?> ListProductCategoriesForPickerAsync()
        => GetAsync<List<Galtaro.Data.Dto.Shared.NamedLookupDto>>("product-categories");

    /// <summary>Product-status picker options (IdName = ProductStatus).</summary>
    public Task<List<Galtaro.Data.Dto.Shared.NamedLookupDto>?> ListProductStatusesForPickerAsync()
        => GetAsync<List<Galtaro.Data.Dto.Shared.NamedLookupDto>>("product-statuses");

    /// <summary>Product-type picker options (IdName = ProductType).</summary>
    public Task<List<Galtaro.Data.Dto.Shared.NamedLookupDto>?> ListProductTypesForPickerAsync()
        => GetAsync<List<Galtaro.Data.Dto.Shared.NamedLookupDto>>("product-types");

    // Person Prefixes / Suffixes / Types maintenance — param-configured named lookups.
    /// <summary>All person prefixes (Name + Abbr), for the maintenance list.</summary>
    public Task<List<Galtaro.Data.Dto.Shared.NamedLookupDto>?> ListPersonPrefixesAsync()
        => GetAsync<List<Galtaro.Data.Dto.Shared.NamedLookupDto>>("person-prefixes");

    /// <summary>Create or update a person prefix (Name + Abbr; Description persisted but not surfaced here).</summary>
    public Task<Galtaro.Data.Dto.Shared.NamedLookupDto?> UpsertPersonPrefixAsync(Galtaro.Data.Dto.Shared.NamedLookupDto dto)
        => PostAsync<Galtaro.Data.Dto.Shared.NamedLookupDto>("person-prefixes", dto);

    /// <summary>Delete a person prefix.</summary>
    public Task DeletePersonPrefixAsync(int id) => DeleteAsync($"person-prefixes/{id}");

    /// <summary>All person suffixes (Name + Abbr), for the maintenance list.</summary>
    public Task<List<Galtaro.Data.Dto.Shared.NamedLookupDto>?> ListPersonSuffixesAsync()
        => GetAsync<List<Galtaro.Data.Dto.Shared.NamedLookupDto>>("person-suffixes");

    /// <summary>Create or update a person suffix (Name + Abbr).</summary>
    public Task<Galtaro.Data.Dto.Shared.NamedLookupDto?> UpsertPersonSuffixAsync(Galtaro.Data.Dto.Shared.NamedLookupDto dto)
        => PostAsync<Galtaro.Data.Dto.Shared.NamedLookupDto>("person-suffixes", dto);

    /// <summary>Delete a person suffix.</summary>
    public Task DeletePersonSuffixAsync(int id) => DeleteAsync($"person-suffixes/{id}");

    /// <summary>All person types (Name + Description), for the maintenance list.</summary>
    public Task<List<Galtaro.Data.Dto.Shared.NamedLookupDto>?> ListPersonTypesAsync()
        => GetAsync<List<Galtaro.Data.Dto.Shared.NamedLookupDto>>("person-types");

    /// <summary>Create or update a person type (Name + Description).</summary>
    public Task<Galtaro.Data.Dto.Shared.NamedLookupDto?> UpsertPersonTypeAsync(Galtaro.Data.Dto.Shared.NamedLookupDto dto)
        => PostAsync<Galtaro.Data.Dto.Shared.NamedLookupDto>("person-types", dto);

    /// <summary>Delete a person type.</summary>
    public Task DeletePersonTypeAsync(int id) => DeleteAsync($"person-types/{id}");

    // Relationship Types maintenance — little sibling of person prefix/suffix/type (Is1AndIs2, not a 4-field name+abbr+desc).
    /// <summary>All relationship types (Name + Description + Is1And2), for the maintenance grid.</summary>
    public Task<List<Galtaro.Data.Dto.Maintenance.RelationshipTypeAdminDto>?> ListRelationshipTypesAsync()
        => GetAsync<List<Galtaro.Data.Dto.Maintenance.RelationshipTypeAdminDto>>("relationship-types");

    /// <summary>Create or update a relationship type (Name + Description + Is1And2).</summary>
    public Task<Galtaro.Data.Dto.Maintenance.RelationshipTypeAdminDto?> UpsertRelationshipTypeAsync(Galtaro.Data.Dto.Maintenance.RelationshipTypeAdminDto dto)
        => PostAsync<Galtaro.Data.Dto.Maintenance.RelationshipTypeAdminDto>("relationship-types", dto);

    /// <summary>Delete a relationship type.</summary>
    public Task DeleteRelationshipTypeAsync(int id) => DeleteAsync($"relationship-types/{id}");

    // Entity Groups maintenance — little sibling of source-type (a 3-field Name + Description + IsLadsi Described-lookup with no Ladsi picker).
    /// <summary>Entity Groups (Name + Description + IsLadsi), for the maintenance list and the entity-settings edit picker.</summary>
    public Task<List<Galtaro.Data.Dto.Maintenance.DescribedLookupDto>?> ListEntityGroupsAsync()
        => GetAsync<List<Galtaro.Data.Dto.Maintenance.DescribedLookupDto>>("entity-groups");

    /// <summary>Create or update an entity group (Name + Description + IsLadsi).</summary>
    public Task<Galtaro.Data.Dto.Maintenance.DescribedLookupDto?> UpsertEntityGroupAsync(Galtaro.Data.Dto.Maintenance.DescribedLookupDto dto)
        => PostAsync<Galtaro.Data.Dto.Maintenance.DescribedLookupDto>("entity-groups", dto);

    /// <summary>Delete an entity group (delete-if-unused, like every other lookup).</summary>
    public Task DeleteEntityGroupAsync(int id) => DeleteAsync($"entity-groups/{id}");

    // Entity Tags maintenance — the master EntityTag rows, picked into links via the existing ListEntityTagGroupsAsync lookup.
    /// <summary>All master entity tags with each row's parent group, for the maintenance grid.</summary>
    public Task<List<Galtaro.Data.Dto.Maintenance.EntityTagAdminDto>?> ListEntityTagsAsync()
        => GetAsync<List<Galtaro.Data.Dto.Maintenance.EntityTagAdminDto>>("entity-tags");

    /// <summary>Create or update a master entity tag (Name, Abbreviation, Description, parent group).</summary>
    public Task<Galtaro.Data.Dto.Maintenance.EntityTagAdminDto?> UpsertEntityTagAsync(Galtaro.Data.Dto.Maintenance.EntityTagAdminDto dto)
        => PostAsync<Galtaro.Data.Dto.Maintenance.EntityTagAdminDto>("entity-tags", dto);

    /// <summary>Delete a master entity tag.</summary>
    public Task DeleteEntityTagAsync(int id) => DeleteAsync($"entity-tags/{id}");

    // Sources maintenance — one DTO carries the whole orders-form widget (the source/source-type IdName shape), unlike the prefix/suffix/type family or entity-groups.
    /// <summary>All sources joined to their source type and Ladsi, for the maintenance grid.</summary>
    public Task<List<Galtaro.Data.Dto.Maintenance.SourceAdminDto>?> ListSourcesAsync()
        => GetAsync<List<Galtaro.Data.Dto.Maintenance.SourceAdminDto>>("sources");

    /// <summary>Create or update a source (IsDefault is a column of its own, not carried in Notes).</summary>
    public Task<Galtaro.Data.Dto.Maintenance.SourceAdminDto?> UpsertSourceAsync(Galtaro.Data.Dto.Maintenance.SourceAdminDto dto)
        => PostAsync<Galtaro.Data.Dto.Maintenance.SourceAdminDto>("sources", dto);

    /// <summary>Delete a source.</summary>
    public Task DeleteSourceAsync(int id) => DeleteAsync($"sources/{id}");

    // Battery Shipping maintenance — flat (no cross-join), used to select a tier in the battery line editor.
    /// <summary>All battery shipping tiers, for the maintenance grid and the battery line editor's tier picker.</summary>
    public Task<List<Galtaro.Data.Dto.Maintenance.BatteryShippingTierAdminDto>?> ListBatteryShippingTiersAsync()
        => GetAsync<List<Galtaro.Data.Dto.Maintenance.BatteryShippingTierAdminDto>>("battery-shipping");

    /// <summary>Create or update a battery shipping tier (IsActive persisted; FooterText ignored, no column).</summary>
    public Task<Galtaro.Data.Dto.Maintenance.BatteryShippingTierAdminDto?> UpsertBatteryShippingTierAsync(Galtaro.Data.Dto.Maintenance.BatteryShippingTierAdminDto dto)
        => PostAsync<Galtaro.Data.Dto.Maintenance.BatteryShippingTierAdminDto>("battery-shipping", dto);

    /// <summary>Delete a battery shipping tier.</summary>
    public Task DeleteBatteryShippingTierAsync(int id) => DeleteAsync($"battery-shipping/{id}");

    // Source Types maintenance — Name + Description + IsLadsi, plus the source-settings edit picker.
    /// <summary>All source types (Name + Description + IsLadsi), for the maintenance grid and the source-settings edit picker.</summary>
    public Task<List<Galtaro.Data.Dto.Maintenance.DescribedLookupDto>?> ListSourceTypesAsync()
        => GetAsync<List<Galtaro.Data.Dto.Maintenance.DescribedLookupDto>>("source-types");

    /// <summary>Create or update a source type (Name + Description + IsLadsi).</summary>
    public Task<Galtaro.Data.Dto.Maintenance.DescribedLookupDto?> UpsertSourceTypeAsync(Galtaro.Data.Dto.Maintenance.DescribedLookupDto dto)
        => PostAsync<Galtaro.Data.Dto.Maintenance.DescribedLookupDto>("source-types", dto);

    /// <summary>Delete a source type.</summary>
    public Task DeleteSourceTypeAsync(int id) => DeleteAsync($"source-types/{id}");

    // Counties maintenance — flat (no cross-join), used to populate a state's county list in the postal-code editor.
    /// <summary>All counties, for the maintenance grid and the postal-code editor's county picker.</summary>
    public Task<List<Galtaro.Data.Dto.Maintenance.CountyAdminDto>?> ListCountiesAsync()
        => GetAsync<List<Galtaro.Data.Dto.Maintenance.CountyAdminDto>>("counties");

    /// <summary>Create or update a county (State is a savable dropdown of the 50 states + DC; no System column).</summary>
    public Task<Galtaro.Data.Dto.Maintenance.CountyAdminDto?> UpsertCountyAsync(Galtaro.Data.Dto.Maintenance.CountyAdminDto dto)
        => PostAsync<Galtaro.Data.Dto.Maintenance.CountyAdminDto>("counties", dto);

    /// <summary>Delete a county (refused with a 400 + DeleteBlockedMessage if referenced by a postal code or a subdivision).</summary>
    public Task DeleteCountyAsync(int id) => DeleteAsync($"counties/{id}");

    // Subdivisions maintenance — back end returns the richer joined SubdivisionAdminDto but the list consumer only needs Id+Name; any unmodeled field rides along in JsonExtensionData.
    /// <summary>All subdivisions joined to their county/state, for the maintenance grid and the billing/shipping address picker.</summary>
    public Task<List<Galtaro.Data.Dto.Shared.NamedLookupDto>?> ListSubdivisionsAsync()
        => GetAsync<List<Galtaro.Data.Dto.Shared.NamedLookupDto>>("subdivisions");

    /// <summary>Create or update a subdivision (Name + Abbr are a real PK+nullable pair; CountyID must be a valid County).</summary>
    public Task<Galtaro.Data.Dto.Shared.NamedLookupDto?> UpsertSubdivisionAsync(Galtaro.Data.Dto.Shared.NamedLookupDto dto)
        => PostAsync<Galtaro.Data.Dto.Shared.NamedLookupDto>("subdivisions", dto);

    /// <summary>Delete a subdivision (no service-side delete-if-unused rule, unlike Counties).</summary>
    public Task DeleteSubdivisionAsync(int id) => DeleteAsync($"subdivisions/{id}");

    // Recurring Types maintenance — little sibling of relationship-type (Name+Description+CalendarParam, no cross PK/identity quirk).
    /// <summary>All recurring types (Name + Description + CalendarParam), for the maintenance grid and the event edit form's picker.</summary>
    public Task<List<Galtaro.Data.Dto.Maintenance.DescribedLookupDto>?> ListRecurringTypesAsync()
        => GetAsync<List<Galtaro.Data.Dto.Maintenance.DescribedLookupDto>>("recurring-types");

    /// <summary>Create or update a recurring type (Name + Description + CalendarParam).</summary>
    public Task<Galtaro.Data.Dto.Maintenance.DescribedLookupDto?> UpsertRecurringTypeAsync(Galtaro.Data.Dto.Maintenance.DescribedLookupDto dto)
        => PostAsync<Galtaro.Data.Dto.Maintenance.DescribedLookupDto>("recurring-types", dto);

    /// <summary>Delete a recurring type (leaving a dangling link to the deleted type on any affected event is an accepted, rare edge case).</summary>
    public Task DeleteRecurringTypeAsync(int id) => DeleteAsync($"recurring-types/{id}");

    // Event Roles maintenance — grid rows + upsert into the existing events.EventRole table; the junction's grid itself rides here too (lookup-admin represents both tables' full rows, others stay picker-only).
    /// <summary>All event roles (Category, Code, Name, Abbreviation, Email), for the maintenance grid and the event detail's role picker.</summary>
    public Task<List<Galtaro.Data.Dto.Maintenance.EventRoleAdminDto>?> ListEventRolesAsync()
        => GetAsync<List<Galtaro.Data.Dto.Maintenance.EventRoleAdminDto>>("event-roles");

    /// <summary>Create or update an event role.</summary>
    public Task<Galtaro.Data.Dto.Maintenance.EventRoleAdminDto?> UpsertEventRoleAsync(Galtaro.Data.Dto.Maintenance.EventRoleAdminDto dto)
        => PostAsync<Galtaro.Data.Dto.Maintenance.EventRoleAdminDto>("event-roles", dto);

    /// <summary>Delete an event role.</summary>
    public Task DeleteEventRoleAsync(int id) => DeleteAsync($"event-roles/{id}");

    /// <summary>Every event-role/order-role link with both sides' names.</summary>
    public Task<List<Galtaro.Data.Dto.Maintenance.EventRoleOrderRoleAdminDto>?> ListEventRoleOrderRolesAsync()
        => GetAsync<List<Galtaro.Data.Dto.Maintenance.EventRoleOrderRoleAdminDto>>("event-role-order-roles");

    /// <summary>Create or update an event-role/order-role link row.</summary>
    public Task<Galtaro.Data.Dto.Maintenance.EventRoleOrderRoleAdminDto?> UpsertEventRoleOrderRoleAsync(Galtaro.Data.Dto.Maintenance.EventRoleOrderRoleAdminDto dto)
        => PostAsync<Galtaro.Data.Dto.Maintenance.EventRoleOrderRoleAdminDto>("event-role-order-roles", dto);

    /// <summary>Delete an event-role/order-role link row.</summary>
    public Task DeleteEventRoleOrderRoleAsync(int id) => DeleteAsync($"event-role-order-roles/{id}");

    // Event Status Groups maintenance (admin form). Note: ListEventStatusGroupsAsync above is the existing calendar/filter lookup; this is the new grid+form surface.
    /// <summary>Event Status Groups with their Event Status and Lead Status MembershipSetting ints, for the maintenance grid.</summary>
    public Task<List<Galtaro.Data.Dto.Maintenance.EventStatusGroupAdminDto>?> ListEventStatusGroupsAdminAsync()
        => GetAsync<List<Galtaro.Data.Dto.Maintenance.EventStatusGroupAdminDto>>("event-status-groups/admin");

    /// <summary>Create or update an Event Status Group (Name + the two MembershipSetting ints).</summary>
    public Task<Galtaro.Data.Dto.Maintenance.EventStatusGroupAdminDto?> UpsertEventStatusGroupAsync(Galtaro.Data.Dto.Maintenance.EventStatusGroupAdminDto dto)
        => PostAsync<Galtaro.Data.Dto.Maintenance.EventStatusGroupAdminDto>("event-status-groups", dto);

    /// <summary>Delete an Event Status Group (fails cleanly if still referenced by an Event Status or Lead Status).</summary>
    public Task DeleteEventStatusGroupAsync(int id) => DeleteAsync($"event-status-groups/{id}");

    // Event Flexibilities maintenance (admin form).
    /// <summary>All Event Flexibilities (Abbr, Name, FlexibilityOptionsID, Description), for the maintenance grid.</summary>
    public Task<List<Galtaro.Data.Dto.Maintenance.EventFlexibilityAdminDto>?> ListEventFlexibilitiesAsync()
        => GetAsync<List<Galtaro.Data.Dto.Maintenance.EventFlexibilityAdminDto>>("flexibilities");

    /// <summary>Create or update an Event Flexibility (Name is populated on create only).</summary>
    public Task<Galtaro.Data.Dto.Maintenance.EventFlexibilityAdminDto?> UpsertEventFlexibilityAsync(Galtaro.Data.Dto.Maintenance.EventFlexibilityAdminDto dto)
        => PostAsync<Galtaro.Data.Dto.Maintenance.EventFlexibilityAdminDto>("flexibilities", dto);

    /// <summary>Delete an Event Flexibility (fails cleanly if referenced).</summary>
    public Task DeleteEventFlexibilityAsync(int id) => DeleteAsync($"flexibilities/{id}");

    // Priorities maintenance — see ParameterPickerRegistry.Priorities for the IsDefault-vs-not contract worth knowing before wiring the form.
    /// <summary>All priorities (Name only), for the maintenance grid and any priority picker.</summary>
    public Task<List<Galtaro.Data.Dto.Shared.NamedLookupDto>?> ListPrioritiesAsync()
        => GetAsync<List<Galtaro.Data.Dto.Shared.NamedLookupDto>>("priorities");

    /// <summary>Create or update a priority (Name only here — IsDefault rides along unchanged; use the order-pricing set-default flow to change it).</summary>
    public Task<Galtaro.Data.Dto.Shared.NamedLookupDto?> UpsertPriorityAsync(Galtaro.Data.Dto.Shared.NamedLookupDto dto)
        => PostAsync<Galtaro.Data.Dto.Shared.NamedLookupDto>("priorities", dto);

    /// <summary>Delete a priority (clears IsDefault first — but only if any other priority remains to take its place; see the controller for that guard).</summary>
    public Task DeletePriorityAsync(int id) => DeleteAsync($"priorities/{id}");

    // Order Terms maintenance — the reference-data twin of payment terms (POST-body create/update, not payment terms' URL-param shape).
    /// <summary>All order terms joined to due-date type, for the maintenance grid and any order-terms picker.</summary>
    public Task<List<Galtaro.Data.Dto.Maintenance.OrderTermAdminDto>?> ListOrderTermsAsync()
        => GetAsync<List<Galtaro.Data.Dto.Maintenance.OrderTermAdminDto>>("order-terms");

    /// <summary>Create or update an order term (Name + Days + DueDateType + Description).</summary>
    public Task<Galtaro.Data.Dto.Maintenance.OrderTermAdminDto?> UpsertOrderTermAsync(Galtaro.Data.Dto.Maintenance.OrderTermAdminDto dto)
        => PostAsync<Galtaro.Data.Dto.Maintenance.OrderTermAdminDto>("order-terms", dto);

    /// <summary>Delete an order term (no delete-if-unused rule server-side, unlike most lookups).</summary>
    public Task DeleteOrderTermAsync(int id) => DeleteAsync($"order-terms/{id}");

    // Order Categories maintenance (admin form) — reference-data, see ParameterPickerRegistry.OrderCategories.
    /// <summary>All order categories (Name only, no ID column), for the maintenance grid and any order-category picker.</summary>
    public Task<List<Galtaro.Data.Dto.Shared.NamedLookupDto>?> ListOrderCategoriesAsync()
        => GetAsync<List<Galtaro.Data.Dto.Shared.NamedLookupDto>>("order-categories");

    /// <summary>Create or update an order category (Name only).</summary>
    public Task<Galtaro.Data.Dto.Shared.NamedLookupDto?> UpsertOrderCategoryAsync(Galtaro.Data.Dto.Shared.NamedLookupDto dto)
        => PostAsync<Galtaro.Data.Dto.Shared.NamedLookupDto>("order-categories", dto);

    /// <summary>Delete an order category.</summary>
    public Task DeleteOrderCategoryAsync(int id) => DeleteAsync($"order-categories/{id}");

    // Payment Categories maintenance — same Name-only reference-data shape as Order Categories; pickup contract on the method side.
    /// <summary>All payment categories (Name only), for the maintenance grid and any payment-category picker.</summary>
    public Task<List<Galtaro.Data.Dto.Shared.NamedLookupDto>?> ListPaymentCategoriesAsync()
        => GetAsync<List<Galtaro.Data.Dto.Shared.NamedLookupDto>>("payment-categories");

    /// <summary>Create or update a payment category (Name only).</summary>
    public Task<Galtaro.Data.Dto.Shared.NamedLookupDto?> UpsertPaymentCategoryAsync(Galtaro.Data.Dto.Shared.NamedLookupDto dto)
        => PostAsync<Galtaro.Data.Dto.Shared.NamedLookupDto>("payment-categories", dto);

    /// <summary>Delete a payment category (unlike Order Categories' Delete, the service has a delete-if-unused rule).</summary>
    public Task DeletePaymentCategoryAsync(int id) => DeleteAsync($"payment-categories/{id}");

    // Price Plans maintenance — Admin-Api-only (see ADMIN_API_KEY_REWRITES / ParameterPickerRegistry.PricePlans for the deliberate Admin-Api-only routing).
    /// <summary>All price plans (display name usually empty, see PricePlansAdminService.ListAsync), for the maintenance grid and any price-plan picker.</summary>
    public Task<List<Galtaro.Data.Dto.Shared.NamedLookupDto>?> ListPricePlansAdminAsync()
        => GetAsync<List<Galtaro.Data.Dto.Shared.NamedLookupDto>>("price-plans");

    /// <summary>Create or update a price plan (Name only).</summary>
    public Task<Galtaro.Data.Dto.Shared.NamedLookupDto?> UpsertPricePlanAsync(Galtaro.Data.Dto.Shared.NamedLookupDto dto)
        => PostAsync<Galtaro.Data.Dto.Shared.NamedLookupDto>("price-plans", dto);

    /// <summary>Delete a price plan (the service's FKs constrain it — a raw 400/500 on an in-use row is expected and acceptable here).</summary>
    public Task DeletePricePlanAsync(int id) => DeleteAsync($"price-plans/{id}");

    // Price Levels maintenance — identical pattern to Price Plans above (same Admin-Api-only-by-design rationale).
    /// <summary>All price levels (display name usually empty, see PriceLevelsAdminService.ListAsync), for the maintenance grid and any price-level picker.</summary>
    public Task<List<Galtaro.Data.Dto.Shared.NamedLookupDto>?> ListPriceLevelsAsync()
        => GetAsync<List<Galtaro.Data.Dto.Shared.NamedLookupDto>>("price-levels");

    /// <summary>Create or update a price level (Name only).</summary>
    public Task<Galtaro.Data.Dto.Shared.NamedLookupDto?> UpsertPriceLevelAsync(Galtaro.Data.Dto.Shared.NamedLookupDto dto)
        => PostAsync<Galtaro.Data.Dto.Shared.NamedLookupDto>("price-levels", dto);

    /// <summary>Delete a price level (same constrained-FK caveat as Price Plans).</summary>
    public Task DeletePriceLevelAsync(int id) => DeleteAsync($"price-levels/{id}");

    // Price Multipliers maintenance — richer child-row grid (price level + 3 multipliers + list price), always in a parent's context via the parentId picker.
    /// <summary>All price multipliers joined to their price level's name, for the maintenance grid.</summary>
    public Task<List<Galtaro.Data.Dto.Maintenance.PriceMultiplierAdminDto>?> ListPriceMultipliersAsync()
        => GetAsync<List<Galtaro.Data.Dto.Maintenance.PriceMultiplierAdminDto>>("price-multipliers");

    /// <summary>Create (Id null) or update a price multiplier (price level + 3 multipliers + list price).</summary>
    public Task<Galtaro.Data.Dto.Maintenance.PriceMultiplierAdminDto?> UpsertPriceMultiplierAsync(Galtaro.Data.Dto.Maintenance.PriceMultiplierAdminDto dto)
        => PostAsync<Galtaro.Data.Dto.Maintenance.PriceMultiplierAdminDto>("price-multipliers", dto);

    /// <summary>Delete a price multiplier.</summary>
    public Task DeletePriceMultiplierAsync(int id) => DeleteAsync($"price-multipliers/{id}");

    // Product Filters maintenance — join-to-settings (the filter needs its parent entity-filter-setting's eventItemType), have-not check server-side, never hard-deleted (see ProductFilterAdminService).
    /// <summary>All product filters joined to their parent entity-filter-setting's event item type, for the maintenance grid.</summary>
    public Task<List<Galtaro.Data.Dto.Maintenance.ProductFilterAdminDto>?> ListProductFiltersAsync()
        => GetAsync<List<Galtaro.Data.Dto.Maintenance.ProductFilterAdminDto>>("product-filters");

    /// <summary>Create (Id null) or update a product filter (parent entity-filter-setting + EntityFilterID + have-not flag).</summary>
    public Task<Galtaro.Data.Dto.Maintenance.ProductFilterAdminDto?> UpsertProductFilterAsync(Galtaro.Data.Dto.Maintenance.ProductFilterAdminDto dto)
        => PostAsync<Galtaro.Data.Dto.Maintenance.ProductFilterAdminDto>("product-filters", dto);

    /// <summary>Delete a product filter.</summary>
    public Task DeleteProductFilterAsync(int id) => DeleteAsync($"product-filters/{id}");

    // Postal Codes maintenance — the ZIP, one route by design; the SAME wire codes a user edits here are what the Companies/Persons/Users/Properties editors' addresses reference (dto.PostalCode = the zip's ZIP string, dto.PostalCodeId = its PostalCodeID for CityID/County/State resolution; LocationAdded's locationId must come from a real ListPostalCodesAsync row, never hardcoded — see AddressPostalCodeHelper.ToWire).
    /// <summary>Postal codes joined with county/state/subdivision/city names, for the maintenance grid and the postal-code address picker (search is optional, defaults to the 25 most recent when blank).</summary>
    public Task<List<Galtaro.Data.Dto.Maintenance.PostalCodeAdminDto>?> SearchPostalCodesAsync(string? search)
        => GetAsync<List<Galtaro.Data.Dto.Maintenance.PostalCodeAdminDto>>(string.IsNullOrWhiteSpace(search) ? "postal-codes" : "postal-codes?search=" + Uri.EscapeDataString(search.Trim()));

    /// <summary>One postal code, for the address-form "Edit PostalCode" flow (loads wire ZipCode/Name/CountyID/StateAbbr out of the struct).</summary>
    public Task<Galtaro.Data.Dto.Maintenance.PostalCodeAdminDto?> GetPostalCodeAsync(int id)
        => GetAsync<Galtaro.Data.Dto.Maintenance.PostalCodeAdminDto>($"postal-codes/{id}");

    /// <summary>Create (PostalCodeID=0/null) or update a postal code, CountyName resolved to a nullable CountyID the same way subdivisions do it.</summary>
    public Task<Galtaro.Data.Dto.Maintenance.PostalCodeAdminDto?> UpsertPostalCodeAsync(Galtaro.Data.Dto.Maintenance.PostalCodeAdminDto dto)
        => PostAsync<Galtaro.Data.Dto.Maintenance.PostalCodeAdminDto>("postal-codes", dto);

    /// <summary>Create (LocationID=0/null) or update a postal-code location (the per-city row — the ONLY row with its own Latitude/Longitude, and the reliable source of the real PostalCodeID per City, unlike ListPostalCodesAsync's own LocationID which is always 0/ambiguous per its own doc comment).</summary>
    public Task<Galtaro.Data.Dto.Maintenance.PostalCodeLocationAdminDto?> UpsertPostalCodeLocationAsync(Galtaro.Data.Dto.Maintenance.PostalCodeLocationAdminDto dto)
        => PostAsync<Galtaro.Data.Dto.Maintenance.PostalCodeLocationAdminDto>("postal-code-locations", dto);

    /// <summary>Delete a postal-code location (client gets no CanDelete flag from the API, so a raw 400/500 on an in-use city row is expected and acceptable here, same caller-knows stance as Price Plans/Levels above).</summary>
    public Task DeletePostalCodeLocationAsync(int id) => DeleteAsync($"postal-code-locations/{id}");

    /// <summary>Company id+name pairs for the posting-rules company picker grid — reuses Orders' existing all-companies lookup rather than a dedicated endpoint (short/filtered lists aren't this step's bottleneck).</summary>
    public Task<List<Galtaro.Data.Dto.Shared.NamedLookupDto>?> ListCompaniesForPickerAsync()
        => GetAsync<List<Galtaro.Data.Dto.Shared.NamedLookupDto>>("companies");

    /// <summary>Tax codes restricted to user-created ones (ServicesIncluded=false), for the price-plan-editor override-tax dialog's picker — narrower than ListTaxCodesAsync above, which returns every code.</summary>
    public Task<List<Galtaro.Data.Dto.Shared.NamedLookupDto>?> ListUserTaxCodesForPickerAsync()
        => GetAsync<List<Galtaro.Data.Dto.Shared.NamedLookupDto>>("tax-codes/user-created");

    // Schedule Groups maintenance — the Person settings Status grid's parent list.
    /// <summary>The schedule-groups maintenance list, with each row's schedule-period count, for the maintenance grid.</summary>
    public Task<List<Galtaro.Data.Dto.Maintenance.ScheduleGroupAdminDto>?> ListScheduleGroupsAsync()
        => GetAsync<List<Galtaro.Data.Dto.Maintenance.ScheduleGroupAdminDto>>("schedule-groups");

    /// <summary>One saved schedule group, fresh-loaded with its current schedule-period count.</summary>
    public Task<Galtaro.Data.Dto.Maintenance.ScheduleGroupAdminDto?> GetScheduleGroupAsync(int id)
        => GetAsync<Galtaro.Data.Dto.Maintenance.ScheduleGroupAdminDto>($"schedule-groups/{id}");

    /// <summary>Create (ID=0/null) or rename a schedule group (TotalPeriods rides along for round-trip but isn't editable on this form).</summary>
    public Task<Galtaro.Data.Dto.Maintenance.ScheduleGroupAdminDto?> SaveScheduleGroupAsync(Galtaro.Data.Dto.Maintenance.ScheduleGroupAdminDto dto)
        => PostAsync<Galtaro.Data.Dto.Maintenance.ScheduleGroupAdminDto>("schedule-groups", dto);

    /// <summary>Delete a schedule group.</summary>
    public Task DeleteScheduleGroupAsync(int id) => DeleteAsync($"schedule-groups/{id}");

    // Skills maintenance (admin form) — reference-data (Description[PK]=Name twin), see ParameterPickerRegistry.Skills + EntitySkill's varbinary ID helpers.
    /// <summary>All skills, for the maintenance grid and any skill picker.</summary>
    public Task<List<Galtaro.Data.Dto.Maintenance.SkillDto>?> ListSkillsAsync()
        => GetAsync<List<Galtaro.Data.Dto.Maintenance.SkillDto>>("skills");

    /// <summary>Create or rename a skill (Id=null for a new row; Id=Description otherwise).</summary>
    public Task<Galtaro.Data.Dto.Maintenance.SkillDto?> UpsertSkillAsync(Galtaro.Data.Dto.Maintenance.SkillDto dto)
        => PostAsync<Galtaro.Data.Dto.Maintenance.SkillDto>("skills", dto);

    /// <summary>Delete a skill.</summary>
    public Task DeleteSkillAsync(int id) => DeleteAsync($"skills/{id}");

    /// <summary>Every skill linked to an entity, with each one's resolved skillId for a later remove click.</summary>
    public Task<List<Galtaro.Data.Dto.Maintenance.EntitySkillDto>?> ListEntitySkillsAsync(int entityId)
        => GetAsync<List<Galtaro.Data.Dto.Maintenance.EntitySkillDto>>($"entities/{entityId}/skills");

    /// <summary>Replace an entity's skill assignments; returns the saved set (each row's resolved skillId for a later remove click).</summary>
    public Task<List<Galtaro.Data.Dto.Maintenance.EntitySkillDto>?> AssignEntitySkillsAsync(Galtaro.Data.Dto.Maintenance.EntitySkillAssignmentDto dto)
        => PostAsync<List<Galtaro.Data.Dto.Maintenance.EntitySkillDto>>("entities/skills", dto);

    /// <summary>Qualified resources holding a skill tied to an event type, for the shared EventForm's invitee picker (optional date only narrows Requests, never schedule/divisions).</summary>
    public Task<List<Galtaro.Data.Dto.Shared.NamedLookupDto>?> ListQualifiedResourcesAsync(int eventTypeId, DateOnly? date = null)
    {
        // Only a supplied date goes into the query, so an empty dictionary here means "no date"
        // and the backend sees no date key at all.
        var p = new Dictionary<string, object?>();
        // When no date is given, the dictionary stays empty and the request carries no date
        // filter. The summary above says the date only narrows Requests, so leaving it out widens
        // that part of the result, never the schedule or divisions part.
        if (date is not null)
        {
            // DateOnly's "o" format is the ISO 8601 round-trip pattern, year-month-day with no
            // time or offset, and it does not depend on the current culture. A different format
            // string, or the culture-sensitive default ToString, could send a shape the backend
            // does not parse.
            p["date"] = date.Value.ToString("o");
        }

        // The event type id sits in the route and the date in the query dictionary. Because the id
        // is an int, the interpolated path needs no escaping, unlike the free-text search in
        // SearchPostalCodesAsync.
        return GetAsync<List<Galtaro.Data.Dto.Shared.NamedLookupDto>>($"event-types/{eventTypeId}/qualified-resources", p);
    }
}
