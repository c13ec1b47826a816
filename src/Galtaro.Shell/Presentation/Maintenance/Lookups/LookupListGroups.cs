/*
 * Maps a Maintenance tile key to one of four fixed groups of lookup lists. Each group pairs a
 * title and persistence key with an ordered list of entries, and each entry's Create delegate
 * builds that list's descriptor when called. ForTile matches the key exactly and case-sensitively
 * against the tile keys. The group's persistence key, such as "Maintenance.ContactLists", is
 * therefore not accepted and yields null, like any other unmatched key. The groups are get-only
 * static properties set once when the class is initialised, so every call to ForTile or to a
 * property returns the same group and entry instances.
 */
using System.Collections.Generic;

namespace Galtaro.Shell.Presentation.Maintenance.Lookups;

/// <summary>One row of a group's list: a lookup list's title, blurb, and how to build its descriptor.</summary>
public sealed class LookupListEntry(string key, string title, string description, System.Func<LookupDescriptor> create)
{
	/// <summary>The list's key within its group.</summary>
	public string Key { get; } = key;

	/// <summary>The list's title, shown on its tab and in the selector.</summary>
	public string Title { get; } = title;

	/// <summary>A short blurb about the list.</summary>
	public string Description { get; } = description;

	/// <summary>Builds the list's descriptor.</summary>
	public System.Func<LookupDescriptor> Create { get; } = create;
}

/// <summary>A themed group of lookup lists.</summary>
public sealed class LookupListGroup(string title, string persistenceKey, IReadOnlyList<LookupListEntry> lists)
{
	/// <summary>The group's title, shown beside its scope selector.</summary>
	public string Title { get; } = title;

	/// <summary>The group's persistence key.</summary>
	public string PersistenceKey { get; } = persistenceKey;

	/// <summary>Its lists, in display order.</summary>
	public IReadOnlyList<LookupListEntry> Lists { get; } = lists;
}

/// <summary>The Maintenance indicator cards, each one a themed group of lookup lists.</summary>
public static class LookupListGroups
{
	/// <summary>The group for a Maintenance tile key, or null when the key is unknown.</summary>
	public static LookupListGroup? ForTile(string tileKey) => tileKey switch
	{
		"maintenance.contactLists"    => ContactLists,
		"maintenance.schedulingLists" => SchedulingLists,
		"maintenance.orderLists"      => OrderLists,
		"maintenance.productLists"    => ProductLists,
		_ => null,
	};

	/// <summary>
	/// The eleven contact entries keep this order in Lists. The LookupListDescriptors members are
	/// passed as delegates and not invoked, so no descriptor is built while the group is created,
	/// only when an entry's Create is called.
	/// </summary>
	public static LookupListGroup ContactLists { get; } = new("Contact Lists", "Maintenance.ContactLists",
	[
		new("personPrefixes", "Person Prefixes", "Mr., Mrs., Dr. and other name prefixes.", LookupListDescriptors.PersonPrefixes),
		new("personSuffixes", "Person Suffixes", "Jr., Sr., III and other name suffixes.", LookupListDescriptors.PersonSuffixes),
		new("personTypes", "Person Types", "Kinds of person a contact can be.", LookupListDescriptors.PersonTypes),
		new("relationshipTypes", "Relationship Types", "How two contacts relate, and which filters each side allows.", LookupListDescriptors.RelationshipTypes),
		new("entityGroups", "Entity Groups", "Named groups contacts can belong to.", LookupListDescriptors.EntityGroups),
		new("entityTags", "Entity Tags", "Coloured tags for customers, vendors and employees.", LookupListDescriptors.EntityTags),
		new("sources", "Sources", "Where customers heard about you, with dates, quantity and cost.", LookupListDescriptors.Sources),
		new("sourceTypes", "Source Types", "Categories that sources are grouped under (General is built in).", LookupListDescriptors.SourceTypes),
		new("counties", "Counties", "Counties by state, for customer addresses.", LookupListDescriptors.Counties),
		new("subdivisions", "Subdivisions", "Neighbourhoods and subdivisions customers live in.", LookupListDescriptors.Subdivisions),
		new("recurringTypes", "Recurring Types", "Kinds of recurring customer billing.", LookupListDescriptors.RecurringTypes),
	]);

	/// <summary>
	/// The bracketed collection expression is target-typed to IReadOnlyList&lt;LookupListEntry&gt;.
	/// Each bare new(...) builds a LookupListEntry from key, title, description and descriptor
	/// delegate, in that argument order.
	/// </summary>
	public static LookupListGroup SchedulingLists { get; } = new("Scheduling Lists", "Maintenance.SchedulingLists",
	[
		new("eventRoles", "Event Roles", "The roles people play on an appointment, and who can fill them.", LookupListDescriptors.EventRoles),
		new("orderRoleMappings", "Order Role Mappings", "Which order role an appointment role becomes on an order.", LookupListDescriptors.OrderRoleMappings),
		new("eventStatusGroups", "Event Status Groups", "Bands that event statuses are grouped into.", LookupListDescriptors.EventStatusGroups),
		new("flexibilities", "Flexibilities", "How movable an appointment is, with its calendar colour.", LookupListDescriptors.Flexibilities),
		new("priorities", "Priorities", "Appointment priority levels.", LookupListDescriptors.Priorities),
		new("skills", "Skills", "What techs are qualified to do, and which event types need it.", LookupListDescriptors.Skills),
	]);

	/// <summary>
	/// The Battery Shipping description states that renewals with no shipping tiers are charged no
	/// shipping. It is only text, and nothing in this class applies that rule.
	/// </summary>
	public static LookupListGroup OrderLists { get; } = new("Order Lists", "Maintenance.OrderLists",
	[
		new("orderTerms", "Terms", "Payment terms: due days, early-payment discount and late charge.", LookupListDescriptors.OrderTerms),
		new("orderCategories", "Order Categories", "Categories for classifying orders.", LookupListDescriptors.OrderCategories),
		new("paymentCategories", "Payment Categories", "Categories for classifying payments.", LookupListDescriptors.PaymentCategories),
		new("batteryShipping", "Battery Shipping", "Shipping charged per ship date on text-message battery plan renewals. No tiers, no shipping.", LookupListDescriptors.BatteryShipping),
	]);

	/// <summary>
	/// A tile key added to ForTile needs a matching group property like this one, with its own
	/// title and persistence key. A group left out of the switch can still be read through its
	/// property, but no tile key resolves to it.
	/// </summary>
	public static LookupListGroup ProductLists { get; } = new("Product Lists", "Maintenance.ProductLists",
	[
		new("pricePlans", "Price Plans", "Named price plans customers and product prices are assigned to.", LookupListDescriptors.PricePlans),
		new("priceLevels", "Price Levels", "Price levels a plan can scale prices by.", LookupListDescriptors.PriceLevels),
		new("priceMultipliers", "Price Multipliers", "The multiplier each price level applies under a plan.", LookupListDescriptors.PriceMultipliers),
		new("productFilters", "Product Filters", "Named product category, status and type combinations.", LookupListDescriptors.ProductFilters),
	]);
}
