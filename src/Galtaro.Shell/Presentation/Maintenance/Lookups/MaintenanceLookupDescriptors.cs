/*
 * Builds one LookupDescriptor per maintenance list for the generic lookup manager page. Each
 * descriptor bundles grid columns, editor fields and delegates to load, upsert, delete, create,
 * clone and identify items. Items travel as plain objects, and every delegate that receives one
 * casts it back to that descriptor's DTO type. Each factory method reads the client once and
 * captures it in its closures, so later calls go through that instance. Picker fields fetch their
 * options only when PickerItemsAsync is invoked: most go through NamedPickerAsync over a
 * LookupAdmin list call, and the company picker reads from the cache service.
 */
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Companies;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Events;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Products;
using Galtaro.Data.Dto.Taxes;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Caching;
using Uno.Extensions.Reactive;

namespace Galtaro.Shell.Presentation.Maintenance.Lookups;

/// <summary>
/// Descriptors for the maintenance lookups: they wire the generic lookup
/// manager page to the typed async endpoints already on
/// <c>IGaltaroClient.GaltaroTenant.LookupAdmin</c>.
/// </summary>
public static class MaintenanceLookupDescriptors
{
	/// <summary>
	/// Expression-bodied, so every read calls ServiceLocator.GetRequiredService again. The factory
	/// methods read it once into a local so that all delegates of one descriptor share the same
	/// resolved client.
	/// </summary>
	private static IGaltaroClient Client => ServiceLocator.GetRequiredService<IGaltaroClient>();

	/// <summary>
	/// Awaits the given list call and turns each named lookup into a picker item of its Id and
	/// Name, keeping the order the call returned. Callers pass a method group such as
	/// ListEventStatusGroupsAsync, so the list request runs only when the picker's items are asked
	/// for and runs again on each such request. An empty list yields an empty picker.
	/// </summary>
	private static async Task<List<LookupPickerItem>> NamedPickerAsync(Func<Task<List<Data.Dto.Shared.NamedLookupDto>>> load)
		=> (await load()).Select(x => new LookupPickerItem(x.Id, x.Name)).ToList();

	/// <summary>
	/// In the Name and Code setters, `v as string` stores null for any non-string value, including
	/// null. The Rate % setter accepts only a boxed decimal, so null or an int such as 5 stores 0m.
	/// A Toggle setter sets the flag only for a boxed true; null or false clears it. Clone copies
	/// six properties into a new instance, including IsUserCreated, which has no editor field, so
	/// changes made on the copy leave the source object unchanged.
	/// </summary>
	public static LookupDescriptor TaxCodes()
	{
		var client = Client;
		// LoadAsync boxes each TaxCodeDto into a List<object>. UpsertAsync, Clone, GetId and every
		// GetValue and SetValue cast their argument straight back with (TaxCodeDto), so an object
		// of another type makes them throw InvalidCastException. The same pattern holds in every
		// descriptor below.
		return new()
		{
			Title = "Tax Codes",
			ItemNoun = "Tax Code",
			Columns =
			[
				new() { Header = "Name", BindingPath = nameof(TaxCodeDto.Name), MinWidth = 180 },
				new() { Header = "Code", BindingPath = nameof(TaxCodeDto.Code), MinWidth = 120 },
				new() { Header = "Rate %", BindingPath = nameof(TaxCodeDto.TaxRate), MinWidth = 80 },
				new() { Header = "Inactive", BindingPath = nameof(TaxCodeDto.IsInactive), MinWidth = 90, Kind = LookupColumnKind.Bool },
			],
			Fields =
			[
				new() { Label = "Name", Required = true, MaxLength = 100, GetValue = o => ((TaxCodeDto)o).Name, SetValue = (o, v) => ((TaxCodeDto)o).Name = v as string },
				new() { Label = "Code", MaxLength = 50, GetValue = o => ((TaxCodeDto)o).Code, SetValue = (o, v) => ((TaxCodeDto)o).Code = v as string },
				new() { Label = "Rate %", Kind = LookupFieldKind.Decimal, GetValue = o => ((TaxCodeDto)o).TaxRate, SetValue = (o, v) => ((TaxCodeDto)o).TaxRate = v is decimal d ? d : 0m },
				new() { Label = "Inactive", Kind = LookupFieldKind.Toggle, GetValue = o => ((TaxCodeDto)o).IsInactive, SetValue = (o, v) => ((TaxCodeDto)o).IsInactive = v is true },
			],
			LoadAsync = async () => (await client.GaltaroTenant.LookupAdmin.ListTaxCodesAsync()).Cast<object>().ToList(),
			UpsertAsync = async o => await client.GaltaroTenant.LookupAdmin.UpsertTaxCodeAsync((TaxCodeDto)o),
			DeleteAsync = id => client.GaltaroTenant.LookupAdmin.DeleteTaxCodeAsync(id),
			CreateNew = () => new TaxCodeDto(),
			Clone = o => { var s = (TaxCodeDto)o; return new TaxCodeDto { Id = s.Id, Name = s.Name, Code = s.Code, TaxRate = s.TaxRate, IsInactive = s.IsInactive, IsUserCreated = s.IsUserCreated }; },
			GetId = o => ((TaxCodeDto)o).Id,
		};
	}

	/// <summary>
	/// Unlike the tax code descriptor, the Name setter falls back to string.Empty, so a null or
	/// non-string value stores "" rather than null. Code and Description still take null this way.
	/// The "Rate %" column and the "Tax Percent" field both read TaxPercent, and its setter stores
	/// 0m for anything that is not a boxed decimal. Clone copies Id, Name, Description, Code,
	/// TaxPercent and IsUserCreated.
	/// </summary>
	public static LookupDescriptor TaxAuthorities()
	{
		var client = Client;
		return new()
		{
			Title = "Tax Authorities",
			ItemNoun = "Tax Authority",
			Columns =
			[
				new() { Header = "Name", BindingPath = nameof(TaxAuthorityDto.Name), MinWidth = 180 },
				new() { Header = "Code", BindingPath = nameof(TaxAuthorityDto.Code), MinWidth = 100 },
				new() { Header = "Rate %", BindingPath = nameof(TaxAuthorityDto.TaxPercent), MinWidth = 80 },
				new() { Header = "Description", BindingPath = nameof(TaxAuthorityDto.Description), MinWidth = 200 },
			],
			Fields =
			[
				new() { Label = "Name", Required = true, MaxLength = 100, GetValue = o => ((TaxAuthorityDto)o).Name, SetValue = (o, v) => ((TaxAuthorityDto)o).Name = v as string ?? string.Empty },
				new() { Label = "Code", MaxLength = 50, GetValue = o => ((TaxAuthorityDto)o).Code, SetValue = (o, v) => ((TaxAuthorityDto)o).Code = v as string },
				new() { Label = "Tax Percent", Kind = LookupFieldKind.Decimal, GetValue = o => ((TaxAuthorityDto)o).TaxPercent, SetValue = (o, v) => ((TaxAuthorityDto)o).TaxPercent = v is decimal d ? d : 0m },
				new() { Label = "Description", Kind = LookupFieldKind.MultilineText, MaxLength = 500, GetValue = o => ((TaxAuthorityDto)o).Description, SetValue = (o, v) => ((TaxAuthorityDto)o).Description = v as string },
			],
			LoadAsync = async () => (await client.GaltaroTenant.LookupAdmin.ListTaxAuthoritiesAsync()).Cast<object>().ToList(),
			UpsertAsync = async o => await client.GaltaroTenant.LookupAdmin.UpsertTaxAuthorityAsync((TaxAuthorityDto)o),
			DeleteAsync = id => client.GaltaroTenant.LookupAdmin.DeleteTaxAuthorityAsync(id),
			CreateNew = () => new TaxAuthorityDto(),
			Clone = o => { var s = (TaxAuthorityDto)o; return new TaxAuthorityDto { Id = s.Id, Name = s.Name, Description = s.Description, Code = s.Code, TaxPercent = s.TaxPercent, IsUserCreated = s.IsUserCreated }; },
			GetId = o => ((TaxAuthorityDto)o).Id,
		};
	}

	/// <summary>
	/// Edits two properties. The Name setter uses a plain `as string`, so a non-string value stores
	/// null, and Send to Accounting is true only for a boxed true. Clone copies just Id, Name and
	/// SendToAccounting into a new AccountingClassDto.
	/// </summary>
	public static LookupDescriptor AccountingClasses()
	{
		var client = Client;
		return new()
		{
			Title = "Accounting Classes",
			ItemNoun = "Accounting Class",
			Columns =
			[
				new() { Header = "Name", BindingPath = nameof(AccountingClassDto.Name), MinWidth = 240 },
				new() { Header = "Send to Accounting", BindingPath = nameof(AccountingClassDto.SendToAccounting), MinWidth = 140, Kind = LookupColumnKind.Bool },
			],
			Fields =
			[
				new() { Label = "Name", Required = true, MaxLength = 100, GetValue = o => ((AccountingClassDto)o).Name, SetValue = (o, v) => ((AccountingClassDto)o).Name = v as string },
				new() { Label = "Send to Accounting", Kind = LookupFieldKind.Toggle, GetValue = o => ((AccountingClassDto)o).SendToAccounting, SetValue = (o, v) => ((AccountingClassDto)o).SendToAccounting = v is true },
			],
			LoadAsync = async () => (await client.GaltaroTenant.LookupAdmin.ListAccountingClassesAsync()).Cast<object>().ToList(),
			UpsertAsync = async o => await client.GaltaroTenant.LookupAdmin.UpsertAccountingClassAsync((AccountingClassDto)o),
			DeleteAsync = id => client.GaltaroTenant.LookupAdmin.DeleteAccountingClassAsync(id),
			CreateNew = () => new AccountingClassDto(),
			Clone = o => { var s = (AccountingClassDto)o; return new AccountingClassDto { Id = s.Id, Name = s.Name, SendToAccounting = s.SendToAccounting }; },
			GetId = o => ((AccountingClassDto)o).Id,
		};
	}

	/// <summary>
	/// The Status Group picker gets its options from ListEventStatusGroupsAsync through
	/// NamedPickerAsync. Its setter uses `v as int? ?? 0`: a boxed 7 stores 7, while null or a
	/// non-int stores 0. The Color setter does the same with a pattern match, so any non-int stores
	/// 0. The "Cancelled" grid column and the "Counts as Cancelled" toggle both read IsCancelled.
	/// Clone copies all six edited properties, Id included.
	/// </summary>
	public static LookupDescriptor EventStatuses()
	{
		var client = Client;
		return new()
		{
			Title = "Event Statuses",
			ItemNoun = "Event Status",
			Columns =
			[
				new() { Header = "Name", BindingPath = nameof(EventStatusDto.Name), MinWidth = 180 },
				new() { Header = "Description", BindingPath = nameof(EventStatusDto.Description), MinWidth = 240 },
				new() { Header = "Cancelled", BindingPath = nameof(EventStatusDto.IsCancelled), MinWidth = 90, Kind = LookupColumnKind.Bool },
			],
			Fields =
			[
				new() { Label = "Name", Required = true, MaxLength = 100, GetValue = o => ((EventStatusDto)o).Name, SetValue = (o, v) => ((EventStatusDto)o).Name = v as string ?? string.Empty },
				new() { Label = "Description", Kind = LookupFieldKind.MultilineText, MaxLength = 500, GetValue = o => ((EventStatusDto)o).Description, SetValue = (o, v) => ((EventStatusDto)o).Description = v as string },
				new() { Label = "Status Group", Kind = LookupFieldKind.Picker, PickerItemsAsync = () => NamedPickerAsync(client.GaltaroTenant.LookupAdmin.ListEventStatusGroupsAsync), GetValue = o => ((EventStatusDto)o).EventStatusGroupId, SetValue = (o, v) => ((EventStatusDto)o).EventStatusGroupId = v as int? ?? 0 },
				new() { Label = "Counts as Cancelled", Kind = LookupFieldKind.Toggle, GetValue = o => ((EventStatusDto)o).IsCancelled, SetValue = (o, v) => ((EventStatusDto)o).IsCancelled = v is true },
				new() { Label = "Color", Kind = LookupFieldKind.Color, GetValue = o => ((EventStatusDto)o).Color, SetValue = (o, v) => ((EventStatusDto)o).Color = v is int c ? c : 0 },
			],
			LoadAsync = async () => (await client.GaltaroTenant.LookupAdmin.ListEventStatusesAsync()).Cast<object>().ToList(),
			UpsertAsync = async o => await client.GaltaroTenant.LookupAdmin.UpsertEventStatusAsync((EventStatusDto)o),
			DeleteAsync = id => client.GaltaroTenant.LookupAdmin.DeleteEventStatusAsync(id),
			CreateNew = () => new EventStatusDto(),
			Clone = o => { var s = (EventStatusDto)o; return new EventStatusDto { Id = s.Id, Name = s.Name, Description = s.Description, EventStatusGroupId = s.EventStatusGroupId, IsCancelled = s.IsCancelled, Color = s.Color }; },
			GetId = o => ((EventStatusDto)o).Id,
		};
	}

	/// <summary>
	/// Eight grid columns and eight editor fields cover the same eight properties. In the grid they
	/// appear in the order Ignore Inventory, then Exclude from Balance, and the editor keeps that
	/// order. The Sort Order setter accepts only a boxed int, so null, a long or a string stores 0;
	/// for example a boxed 3 stores 3 and null stores 0. The six toggles each store true only for a
	/// boxed true. Clone copies Id plus all eight edited properties.
	/// </summary>
	public static LookupDescriptor OrderTypes()
	{
		var client = Client;
		return new()
		{
			Title = "Order Types",
			ItemNoun = "Order Type",
			Columns =
			[
				new() { Header = "Name", BindingPath = nameof(OrderTypeDto.Name), MinWidth = 200 },
				new() { Header = "Sort", BindingPath = nameof(OrderTypeDto.SortOrder), MinWidth = 70 },
				new() { Header = "Incoming", BindingPath = nameof(OrderTypeDto.HasIncoming), MinWidth = 90, Kind = LookupColumnKind.Bool },
				new() { Header = "Outgoing", BindingPath = nameof(OrderTypeDto.HasOutgoing), MinWidth = 90, Kind = LookupColumnKind.Bool },
				new() { Header = "Zero In", BindingPath = nameof(OrderTypeDto.ZeroIncoming), MinWidth = 80, Kind = LookupColumnKind.Bool },
				new() { Header = "Zero Out", BindingPath = nameof(OrderTypeDto.ZeroOutgoing), MinWidth = 90, Kind = LookupColumnKind.Bool },
				new() { Header = "Ignore Inv.", BindingPath = nameof(OrderTypeDto.IgnoreInventory), MinWidth = 100, Kind = LookupColumnKind.Bool },
				new() { Header = "Excl. Balance", BindingPath = nameof(OrderTypeDto.ExcludeFromBalance), MinWidth = 110, Kind = LookupColumnKind.Bool },
			],
			Fields =
			[
				new() { Label = "Name", Required = true, MaxLength = 100, GetValue = o => ((OrderTypeDto)o).Name, SetValue = (o, v) => ((OrderTypeDto)o).Name = v as string ?? string.Empty },
				new() { Label = "Sort Order", Kind = LookupFieldKind.Number, GetValue = o => ((OrderTypeDto)o).SortOrder, SetValue = (o, v) => ((OrderTypeDto)o).SortOrder = v is int i ? i : 0 },
				new() { Label = "Has Incoming Items", Kind = LookupFieldKind.Toggle, GetValue = o => ((OrderTypeDto)o).HasIncoming, SetValue = (o, v) => ((OrderTypeDto)o).HasIncoming = v is true },
				new() { Label = "Has Outgoing Items", Kind = LookupFieldKind.Toggle, GetValue = o => ((OrderTypeDto)o).HasOutgoing, SetValue = (o, v) => ((OrderTypeDto)o).HasOutgoing = v is true },
				new() { Label = "Zero Incoming Prices", Kind = LookupFieldKind.Toggle, GetValue = o => ((OrderTypeDto)o).ZeroIncoming, SetValue = (o, v) => ((OrderTypeDto)o).ZeroIncoming = v is true },
				new() { Label = "Zero Outgoing Prices", Kind = LookupFieldKind.Toggle, GetValue = o => ((OrderTypeDto)o).ZeroOutgoing, SetValue = (o, v) => ((OrderTypeDto)o).ZeroOutgoing = v is true },
				new() { Label = "Ignore Inventory", Kind = LookupFieldKind.Toggle, GetValue = o => ((OrderTypeDto)o).IgnoreInventory, SetValue = (o, v) => ((OrderTypeDto)o).IgnoreInventory = v is true },
				new() { Label = "Exclude from Balance", Kind = LookupFieldKind.Toggle, GetValue = o => ((OrderTypeDto)o).ExcludeFromBalance, SetValue = (o, v) => ((OrderTypeDto)o).ExcludeFromBalance = v is true },
			],
			LoadAsync = async () => (await client.GaltaroTenant.LookupAdmin.ListOrderTypesAsync()).Cast<object>().ToList(),
			UpsertAsync = async o => await client.GaltaroTenant.LookupAdmin.UpsertOrderTypeAsync((OrderTypeDto)o),
			DeleteAsync = id => client.GaltaroTenant.LookupAdmin.DeleteOrderTypeAsync(id),
			CreateNew = () => new OrderTypeDto(),
			Clone = o => { var s = (OrderTypeDto)o; return new OrderTypeDto { Id = s.Id, Name = s.Name, SortOrder = s.SortOrder, HasIncoming = s.HasIncoming, HasOutgoing = s.HasOutgoing, ZeroIncoming = s.ZeroIncoming, ZeroOutgoing = s.ZeroOutgoing, ExcludeFromBalance = s.ExcludeFromBalance, IgnoreInventory = s.IgnoreInventory }; },
			GetId = o => ((OrderTypeDto)o).Id,
		};
	}

	/// <summary>
	/// The smallest descriptor: one column and one required field, both on Name. The setter maps
	/// null or non-string input to string.Empty, and Clone copies only Id and Name.
	/// </summary>
	public static LookupDescriptor ReturnReasons()
	{
		var client = Client;
		return new()
		{
			Title = "Return Reasons",
			ItemNoun = "Return Reason",
			Columns =
			[
				new() { Header = "Name", BindingPath = nameof(ReturnReasonDto.Name), MinWidth = 240 },
			],
			Fields =
			[
				new() { Label = "Name", Required = true, MaxLength = 100, GetValue = o => ((ReturnReasonDto)o).Name, SetValue = (o, v) => ((ReturnReasonDto)o).Name = v as string ?? string.Empty },
			],
			LoadAsync = async () => (await client.GaltaroTenant.LookupAdmin.ListReturnReasonsAsync()).Cast<object>().ToList(),
			UpsertAsync = async o => await client.GaltaroTenant.LookupAdmin.UpsertReturnReasonAsync((ReturnReasonDto)o),
			DeleteAsync = id => client.GaltaroTenant.LookupAdmin.DeleteReturnReasonAsync(id),
			CreateNew = () => new ReturnReasonDto(),
			Clone = o => { var s = (ReturnReasonDto)o; return new ReturnReasonDto { Id = s.Id, Name = s.Name }; },
			GetId = o => ((ReturnReasonDto)o).Id,
		};
	}

	/// <summary>
	/// Clone uses `with { }`, a shallow record copy of all of the DTO's properties, so properties
	/// added to the record later are copied without changing this line. The Medium column shows
	/// ContactMediumName, but the Medium picker sets only ContactMediumId, so this descriptor never
	/// writes the name. Each of the two pickers calls its own LookupAdmin list through
	/// NamedPickerAsync, and both setters store 0 when nothing is selected. Display Format's
	/// placeholder is only a hint and sets no value. Sort Order stores 0 for any value that is not
	/// a boxed int.
	/// </summary>
	public static LookupDescriptor ContactTypes()
	{
		var client = Client;
		return new()
		{
			Title = "Contact Types",
			ItemNoun = "Contact Type",
			Columns =
			[
				new() { Header = "Name", BindingPath = nameof(ContactTypeDto.Name), MinWidth = 160 },
				new() { Header = "Medium", BindingPath = nameof(ContactTypeDto.ContactMediumName), MinWidth = 120 },
				new() { Header = "Description", BindingPath = nameof(ContactTypeDto.Description), MinWidth = 200 },
				new() { Header = "Sort Order", BindingPath = nameof(ContactTypeDto.SortOrder), MinWidth = 90 },
			],
			Fields =
			[
				new() { Label = "Name", Required = true, MaxLength = 100, GetValue = o => ((ContactTypeDto)o).Name, SetValue = (o, v) => ((ContactTypeDto)o).Name = v as string ?? string.Empty },
				new() { Label = "Description", Kind = LookupFieldKind.MultilineText, MaxLength = 500, GetValue = o => ((ContactTypeDto)o).Description, SetValue = (o, v) => ((ContactTypeDto)o).Description = v as string },
				new() { Label = "Medium", Kind = LookupFieldKind.Picker, PickerItemsAsync = () => NamedPickerAsync(client.GaltaroTenant.LookupAdmin.ListContactMediumsAsync), GetValue = o => ((ContactTypeDto)o).ContactMediumId, SetValue = (o, v) => ((ContactTypeDto)o).ContactMediumId = v as int? ?? 0 },
				new() { Label = "System Mapping", Kind = LookupFieldKind.Picker, PickerItemsAsync = () => NamedPickerAsync(client.GaltaroTenant.LookupAdmin.ListContactTypeMappingsAsync), GetValue = o => ((ContactTypeDto)o).ContactTypeMappingId, SetValue = (o, v) => ((ContactTypeDto)o).ContactTypeMappingId = v as int? ?? 0 },
				new() { Label = "Display Format", MaxLength = 100, Placeholder = "e.g. (###) ###-####", GetValue = o => ((ContactTypeDto)o).DisplayFormat, SetValue = (o, v) => ((ContactTypeDto)o).DisplayFormat = v as string },
				new() { Label = "Sort Order", Kind = LookupFieldKind.Number, GetValue = o => ((ContactTypeDto)o).SortOrder, SetValue = (o, v) => ((ContactTypeDto)o).SortOrder = v is int i ? i : 0 },
			],
			LoadAsync = async () => (await client.GaltaroTenant.LookupAdmin.ListContactTypesAsync()).Cast<object>().ToList(),
			UpsertAsync = async o => await client.GaltaroTenant.LookupAdmin.UpsertContactTypeAsync((ContactTypeDto)o),
			DeleteAsync = id => client.GaltaroTenant.LookupAdmin.DeleteContactTypeAsync(id),
			CreateNew = () => new ContactTypeDto(),
			Clone = o => (ContactTypeDto)o with { },
			GetId = o => ((ContactTypeDto)o).Id,
		};
	}

	/// <summary>
	/// CreateNew sets Name to string.Empty explicitly, so a new item starts with an empty name
	/// instead of the type's default. The System Type picker lists ListAddressSystemTypesAsync
	/// results and stores 0 when the value is not an int. Clone is a `with { }` record copy, like
	/// the contact type descriptor.
	/// </summary>
	public static LookupDescriptor AddressTypes()
	{
		var client = Client;
		return new()
		{
			Title = "Address Types",
			ItemNoun = "Address Type",
			Columns =
			[
				new() { Header = "Name", BindingPath = nameof(AddressTypeDto.Name), MinWidth = 180 },
				new() { Header = "Description", BindingPath = nameof(AddressTypeDto.Description), MinWidth = 240 },
			],
			Fields =
			[
				new() { Label = "Name", Required = true, MaxLength = 100, GetValue = o => ((AddressTypeDto)o).Name, SetValue = (o, v) => ((AddressTypeDto)o).Name = v as string ?? string.Empty },
				new() { Label = "Description", Kind = LookupFieldKind.MultilineText, MaxLength = 500, GetValue = o => ((AddressTypeDto)o).Description, SetValue = (o, v) => ((AddressTypeDto)o).Description = v as string },
				new() { Label = "System Type", Kind = LookupFieldKind.Picker, PickerItemsAsync = () => NamedPickerAsync(client.GaltaroTenant.LookupAdmin.ListAddressSystemTypesAsync), GetValue = o => ((AddressTypeDto)o).AddressSystemTypeId, SetValue = (o, v) => ((AddressTypeDto)o).AddressSystemTypeId = v as int? ?? 0 },
			],
			LoadAsync = async () => (await client.GaltaroTenant.LookupAdmin.ListAddressTypesAsync()).Cast<object>().ToList(),
			UpsertAsync = async o => await client.GaltaroTenant.LookupAdmin.UpsertAddressTypeAsync((AddressTypeDto)o),
			DeleteAsync = id => client.GaltaroTenant.LookupAdmin.DeleteAddressTypeAsync(id),
			CreateNew = () => new AddressTypeDto { Name = string.Empty },
			Clone = o => (AddressTypeDto)o with { },
			GetId = o => ((AddressTypeDto)o).Id,
		};
	}

	/// <summary>
	/// The Company picker is the only one built from cached data: it reads ICacheService.Companies,
	/// not a LookupAdmin endpoint. The cache service is resolved each time the picker asks for
	/// items, not when the descriptor is built. Its setter stores 0 for null or a non-int value.
	/// Clone copies Id, Name, Description, CompanyId and AllowGlobalOperations.
	/// </summary>
	public static LookupDescriptor InventoryLocations()
	{
		var client = Client;
		return new()
		{
			Title = "Inventory Locations",
			ItemNoun = "Inventory Location",
			Columns =
			[
				new() { Header = "Name", BindingPath = nameof(InventoryLocationDto.Name), MinWidth = 180 },
				new() { Header = "Description", BindingPath = nameof(InventoryLocationDto.Description), MinWidth = 240 },
				new() { Header = "Global Ops", BindingPath = nameof(InventoryLocationDto.AllowGlobalOperations), MinWidth = 100, Kind = LookupColumnKind.Bool },
			],
			Fields =
			[
				new() { Label = "Name", Required = true, MaxLength = 100, GetValue = o => ((InventoryLocationDto)o).Name, SetValue = (o, v) => ((InventoryLocationDto)o).Name = v as string ?? string.Empty },
				new() { Label = "Description", Kind = LookupFieldKind.MultilineText, MaxLength = 500, GetValue = o => ((InventoryLocationDto)o).Description, SetValue = (o, v) => ((InventoryLocationDto)o).Description = v as string },
				new()
				{
					Label = "Company",
					Kind = LookupFieldKind.Picker,
					PickerItemsAsync = async () =>
					{
						// A null result is replaced by an empty array, so the picker shows no
						// options. A company whose Name is null is listed as "Company " plus its
						// Id; for example Id 12 becomes "Company 12".
						var companies = await ServiceLocator.GetRequiredService<ICacheService>().Companies;
						return (companies ?? Array.Empty<CompanyDto>())
							.Select(c => new LookupPickerItem(c.Id, c.Name ?? $"Company {c.Id}"))
							.ToList();
					},
					GetValue = o => ((InventoryLocationDto)o).CompanyId,
					SetValue = (o, v) => ((InventoryLocationDto)o).CompanyId = v as int? ?? 0,
				},
				new() { Label = "Allow Global Operations", Kind = LookupFieldKind.Toggle, GetValue = o => ((InventoryLocationDto)o).AllowGlobalOperations, SetValue = (o, v) => ((InventoryLocationDto)o).AllowGlobalOperations = v is true },
			],
			LoadAsync = async () => (await client.GaltaroTenant.LookupAdmin.ListInventoryLocationsAsync()).Cast<object>().ToList(),
			UpsertAsync = async o => await client.GaltaroTenant.LookupAdmin.UpsertInventoryLocationAsync((InventoryLocationDto)o),
			DeleteAsync = id => client.GaltaroTenant.LookupAdmin.DeleteInventoryLocationAsync(id),
			CreateNew = () => new InventoryLocationDto(),
			Clone = o => { var s = (InventoryLocationDto)o; return new InventoryLocationDto { Id = s.Id, Name = s.Name, Description = s.Description, CompanyId = s.CompanyId, AllowGlobalOperations = s.AllowGlobalOperations }; },
			GetId = o => ((InventoryLocationDto)o).Id,
		};
	}
}
