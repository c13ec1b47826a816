/*
 * Registers the shell's view models, search areas, timeline providers and supporting services with
 * the Microsoft dependency injection container, and returns the same collection. View models are
 * transient, so each resolution builds a new instance with its own state. Search areas and
 * timeline providers are registered several times under one service type: resolving an IEnumerable
 * of that type yields every registration in call order, while resolving the type alone yields only
 * the last one. The search area records are added before the registry that lists them, but order
 * does not matter here because nothing is built until the container resolves it.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Galtaro.Data.Dto.Tenants.Enums;
using Galtaro.Shell.Login;
using Galtaro.Shell.Presentation;
using Galtaro.Shell.Presentation.AdvancedSearch;
using Galtaro.Shell.Presentation.Documents;
using Galtaro.Shell.Presentation.Editors;
using Galtaro.Shell.Presentation.Entity;
using Galtaro.Shell.Presentation.Entity.Equipment;
using Galtaro.Shell.Presentation.Entity.GeneralInfo;
using Galtaro.Shell.Presentation.Entity.Recurring;
using Galtaro.Shell.Presentation.Entity.Timeline;
using Galtaro.Shell.Presentation.Entity.Timeline.Providers;
using Galtaro.Shell.Presentation.Events;
using Galtaro.Shell.Presentation.Inventory;
using Galtaro.Shell.Presentation.InventoryPhysical;
using Galtaro.Shell.Presentation.Maintenance;
using Galtaro.Shell.Presentation.Maintenance.CustomFields;
using Galtaro.Shell.Presentation.Maintenance.Messaging.ContactTags;
using Galtaro.Shell.Presentation.Maintenance.Messaging.MessageTemplates;
using Galtaro.Shell.Presentation.Maintenance.Inventory.ProductTags;
using Galtaro.Shell.Presentation.Maintenance.Security.Roles;
using Galtaro.Shell.Presentation.Maintenance.Security.Users;
using Galtaro.Shell.Presentation.Maintenance.Settings;
using Galtaro.Shell.Presentation.Messaging;
using Galtaro.Shell.Presentation.Orders;
using Galtaro.Shell.Presentation.Payments;
using Galtaro.Shell.Presentation.PurchaseOrders;
using Galtaro.Shell.Presentation.Recurring;
using Galtaro.Shell.Presentation.Sandbox;
using Galtaro.Shell.Presentation.Scheduler;
using Galtaro.Shell.Presentation.Support;
using Galtaro.Shell.Services.Avatars;
using Galtaro.Shell.Services.Device;
using Galtaro.Shell.Services.Location;
using Galtaro.Shell.Services.Scheduler;
using Galtaro.Shell.Services.Search;
using Galtaro.Shell.Services.Session;

namespace Galtaro.Shell.Extensions;

/// <summary>Registrations for Galtaro shell application view models and services.</summary>
public static class ServiceCollectionExtensions
{
	/// <summary>Adds view-model and service registrations for the shell.</summary>
	/// <param name="services">Service collection.</param>
	/// <returns>The same collection for chaining.</returns>
	public static IServiceCollection AddGaltaroShellViewModels(this IServiceCollection services)
	{
		// AddTransient returns the collection, which is discarded with _. Two consumers that
		// inject the same view model each get a separate object, so state set on one is not seen
		// by the other.
		_ = services.AddTransient<LoginViewModel>();
		_ = services.AddTransient<MainViewModel>();
		_ = services.AddTransient<EntityViewModel>();
		_ = services.AddTransient<EntityIntakeViewModel>();
		_ = services.AddTransient<EntitySearchViewModel>();
		_ = services.AddTransient<FindFlyoutViewModel>();
		_ = services.AddTransient<GeneralInfoViewModel>();
		_ = services.AddTransient<AddressViewModel>();
		_ = services.AddTransient<AddressEditorViewModel>();
		_ = services.AddTransient<CompanyViewModel>();
		_ = services.AddTransient<CompanyEditorViewModel>();
		_ = services.AddTransient<ContactViewModel>();
		_ = services.AddTransient<ContactEditorViewModel>();
		_ = services.AddTransient<DirectionsViewModel>();
		_ = services.AddTransient<DirectionsEditorViewModel>();
		_ = services.AddTransient<EventPlanViewModel>();
		_ = services.AddTransient<EventPlanEditorViewModel>();
		_ = services.AddTransient<GroupViewModel>();
		_ = services.AddTransient<GroupEditorViewModel>();
		_ = services.AddTransient<NotesViewModel>();
		_ = services.AddTransient<NotesEditorViewModel>();
		_ = services.AddTransient<PaymentAccountViewModel>();
		_ = services.AddTransient<PaymentAccountEditorViewModel>();
		_ = services.AddTransient<PersonViewModel>();
		_ = services.AddTransient<PersonEditorViewModel>();
		_ = services.AddTransient<PopupNoteEditorViewModel>();
		_ = services.AddTransient<PromotionViewModel>();
		_ = services.AddTransient<PromotionEditorViewModel>();
		_ = services.AddTransient<RelationshipViewModel>();
		_ = services.AddTransient<CustomerViewModel>();
		_ = services.AddTransient<VendorViewModel>();
		_ = services.AddTransient<EmployeeViewModel>();
		_ = services.AddTransient<MaintenanceViewModel>();
		_ = services.AddTransient<CustomFieldsAdminViewModel>();
		// These three types are written with their full namespace even though those namespaces are
		// imported. If another imported namespace declares a type with the same simple name, the
		// short form would be ambiguous and would not compile.
		_ = services.AddTransient<Galtaro.Shell.Presentation.Maintenance.Messaging.MessageTemplates.MessageTemplatesViewModel>();
		_ = services.AddTransient<Galtaro.Shell.Presentation.Maintenance.Messaging.ContactTags.ContactTagsViewModel>();
		_ = services.AddTransient<Galtaro.Shell.Presentation.Maintenance.Messaging.ContactTags.ContactTagEditorViewModel>();
		_ = services.AddTransient<ProductTagsViewModel>();
		_ = services.AddTransient<ProductTagEditorViewModel>();
		_ = services.AddTransient<UsersViewModel>();
		_ = services.AddTransient<RolesViewModel>();
		_ = services.AddTransient<SystemSettingsViewModel>();
		_ = services.AddTransient<MessagingViewModel>();
		_ = services.AddTransient<ConversationListViewModel>();
		_ = services.AddTransient<MessageListViewModel>();
		_ = services.AddTransient<SupportChannelViewModel>();
		_ = services.AddTransient<SupportQueueViewModel>();
		_ = services.AddTransient<SupportConversationViewModel>();
		_ = services.AddTransient<AdvancedEntitySearchViewModel>();
		_ = services.AddTransient<AdvancedOrderSearchViewModel>();
		_ = services.AddTransient<AdvancedProductSearchViewModel>();
		_ = services.AddTransient<AdvancedMaintenanceSearchViewModel>();
		_ = services.AddTransient<AdvancedSerialSearchViewModel>();
		_ = services.AddTransient<AdvancedEventSearchViewModel>();
		_ = services.AddTransient<AdvancedCustomFieldSearchViewModel>();

		// Advanced Search area registrations.
		_ = services.AddSingleton(new SearchAreaRegistration(
			AreaKey: "entity", DisplayName: "Entity", Order: 10, RequiredCapability: null,
			Factory: () => new EntitySearchAreaControl()));

		// Each SearchAreaRegistration record is built once, at registration time, and shared for
		// the app's lifetime. Its Factory still calls new on every invocation, so each call
		// gets its own control rather than a shared instance.
		_ = services.AddSingleton(new SearchAreaRegistration(
			AreaKey: "order", DisplayName: "Order", Order: 20, RequiredCapability: null,
			Factory: () => new OrderSearchAreaControl()));

		// Order values are spaced by 10 (10, 20 … 70), which leaves room to slot a new area
		// between two existing ones without renumbering. Keys are all distinct here; a new area
		// should keep that.
		_ = services.AddSingleton(new SearchAreaRegistration(
			AreaKey: "serial", DisplayName: "Serial Number", Order: 30, RequiredCapability: null,
			Factory: () => new SerialSearchAreaControl()));

		// Each AddSingleton call with an instance adds a separate descriptor for
		// SearchAreaRegistration. All seven descriptors share that service type, so resolving a
		// single SearchAreaRegistration would return only the last one, the maintenance area.
		_ = services.AddSingleton(new SearchAreaRegistration(
			AreaKey: "event", DisplayName: "Event", Order: 40, RequiredCapability: null,
			Factory: () => new EventSearchAreaControl()));

		// Every area here passes null for RequiredCapability. A new area may set a value instead.
		_ = services.AddSingleton(new SearchAreaRegistration(
			AreaKey: "product", DisplayName: "Product", Order: 50, RequiredCapability: null,
			Factory: () => new ProductSearchAreaControl()));

		_ = services.AddSingleton(new SearchAreaRegistration(
			AreaKey: "customfield", DisplayName: "Custom Fields", Order: 60, RequiredCapability: null,
			Factory: () => new CustomFieldSearchAreaControl()));

		// Display order follows Order, not the order of these calls. Maintenance is registered
		// last with 70, but moving this block elsewhere in the list would not by itself change
		// where it appears.
		_ = services.AddSingleton(new SearchAreaRegistration(
			AreaKey: "maintenance", DisplayName: "Maintenance", Order: 70, RequiredCapability: null,
			Factory: () => new MaintenanceSearchAreaControl()));

		// Because the registry is a singleton, the container builds it once, on first request.
		// Anything it receives through its constructor is fixed for the container's lifetime.
		_ = services.AddSingleton<ISearchAreaRegistry, SearchAreaRegistry>();

		// Timeline — entity-detail event history.
		_ = services.AddTransient<EntityTimelineViewModel>();

		// The event editor is transient like the other editors, so each open editor has its own
		// instance.
		_ = services.AddTransient<EventEditorViewModel>();

		// Timeline providers: Event, Order, and Message.
		_ = services.AddSingleton<ITimelineCategoryProvider, EventTimelineProvider>();
		// The three providers are added under ITimelineCategoryProvider. An injected IEnumerable
		// of that type receives Event, Order and Message in that order. As singletons, one
		// instance of each is shared by every timeline view model.
		_ = services.AddSingleton<ITimelineCategoryProvider, OrderTimelineProvider>();
		_ = services.AddSingleton<ITimelineCategoryProvider, MessageTimelineProvider>();
		// The device service is a single instance for the whole container, unlike the per-session
		// registrations that follow.
		_ = services.AddSingleton<IDeviceService, DeviceService>();

		// Session-scoped services.
		_ = services.AddSessionScoped<ILocationBroadcastService, LocationBroadcastService>();
		// TryAddSingleton adds nothing if IBackgroundCaptureSession was already registered before
		// this method ran, so an earlier registration takes precedence over
		// NullBackgroundCaptureSession. It returns void, which is why there is no discard here.
		services.TryAddSingleton<IBackgroundCaptureSession, NullBackgroundCaptureSession>();
		_ = services.AddSessionScoped<IUserAvatarCache, UserAvatarCache>();
		_ = services.AddSessionScoped<IAppointmentStore, AppointmentStore>();
		// The map service is a singleton, while the appointment store above it uses the
		// session-scoped registration. A change to either lifetime should take the other into
		// account.
		_ = services.AddSingleton<ISchedulerMapService, SchedulerMapService>();
		_ = services.AddTransient<SchedulerHostViewModel>();
		_ = services.AddTransient<SchedulerMapViewModel>();

		// The equipment, recurring and document view models are transient, like the rest.
		_ = services.AddTransient<EntityEquipmentViewModel>();

		_ = services.AddTransient<EntityRecurringViewModel>();

		_ = services.AddTransient<RecurringEditorViewModel>();
		_ = services.AddTransient<DocumentViewModel>();

		// The order, payment, inventory, purchase-order and sandbox view models below are plain
		// transient registrations with no ordering dependency among them.
		_ = services.AddTransient<OrdersViewModel>();
		_ = services.AddTransient<OrderEditorViewModel>();
		_ = services.AddTransient<PaymentsViewModel>();
		_ = services.AddTransient<InventoryMovesViewModel>();
		_ = services.AddTransient<InventoryPhysicalViewModel>();
		_ = services.AddTransient<PurchaseOrdersViewModel>();
		_ = services.AddTransient<PurchaseOrderEditorViewModel>();
		_ = services.AddTransient<PurchaseOrderPackingSlipEditorViewModel>();
		_ = services.AddTransient<SandboxManagementViewModel>();

		// Calling this method twice adds every descriptor twice. The IEnumerable results for
		// SearchAreaRegistration and ITimelineCategoryProvider would then contain duplicates; only
		// the TryAddSingleton call guards against this.
		return services;
	}
}
