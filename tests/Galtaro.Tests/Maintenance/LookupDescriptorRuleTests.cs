/*
 * Each descriptor is built by invoking the named static factory on MaintenanceLookupDescriptors
 * through reflection, after a client has been set up on a loopback server. The tests then read the
 * descriptor's field list, write values through a field's SetValue, and copy items with Clone, all
 * without opening the dialog.
 */
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Events;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Taxes;
using Galtaro.Shell.Presentation.Maintenance.Lookups;

namespace Galtaro.Tests.Maintenance;

// The rules the maintenance lookup descriptors carry for the lookup editor: the name is the one field
// LookupEditorDialog must refuse empty; a cleared field and an unpicked picker are written back as the
// descriptor says; the editor's copy is its own, so a cancelled edit leaves the listed item as it was.
[Collection("ServiceLocator")]
public class LookupDescriptorRuleTests
{
    /// <summary>
    /// The nine lookups are each named by their factory method, so Make can find them by name.
    /// </summary>
    public static TheoryData<string> Lookups => new()
    {
        nameof(MaintenanceLookupDescriptors.TaxCodes), nameof(MaintenanceLookupDescriptors.TaxAuthorities),
        nameof(MaintenanceLookupDescriptors.AccountingClasses), nameof(MaintenanceLookupDescriptors.EventStatuses),
        nameof(MaintenanceLookupDescriptors.OrderTypes), nameof(MaintenanceLookupDescriptors.ReturnReasons),
        nameof(MaintenanceLookupDescriptors.ContactTypes), nameof(MaintenanceLookupDescriptors.AddressTypes),
        nameof(MaintenanceLookupDescriptors.InventoryLocations),
    };

    private static LookupDescriptor Make(string name)
    {
        // Make sets up a client before invoking the factory; the server answers every request with
        // 404 and is disposed when Make returns.
        using var server = new GaltaroClientTests.LoopbackServer((_, _) => (404, ""));
        // Make is synchronous, so it waits here for the client setup to finish.
        MaintenanceJobTests.ClientAsync(server).GetAwaiter().GetResult();
        return (LookupDescriptor)typeof(MaintenanceLookupDescriptors).GetMethod(name)!.Invoke(null, null)!;
    }

    [Theory]
    [MemberData(nameof(Lookups))]
    public void Only_the_name_is_required_and_it_is_a_bounded_text_field(string lookup)
    {
        // Assert.Single with a predicate fails if no field, or more than one field, is marked
        // Required.
        var required = Assert.Single(Make(lookup).Fields, f => f.Required);

        Assert.Equal(("Name", LookupFieldKind.Text, 100), (required.Label, required.Kind, required.MaxLength));
    }

    [Fact]
    public void A_cleared_name_or_an_unpicked_picker_is_written_back_the_way_each_descriptor_says()
    {
        var authority = new TaxAuthorityDto { Name = "County" };
        // A cleared Name is written back differently by each descriptor: tax authorities store an
        // empty string, and tax codes store null.
        Make(nameof(MaintenanceLookupDescriptors.TaxAuthorities)).Fields.Single(f => f.Label == "Name").SetValue(authority, null);
        var taxCode = new TaxCodeDto { Name = "Exempt" };
        Make(nameof(MaintenanceLookupDescriptors.TaxCodes)).Fields.Single(f => f.Label == "Name").SetValue(taxCode, null);
        var status = new EventStatusDto { EventStatusGroupId = 3 };
        // A cleared picker and a cleared sort order both become 0 rather than null.
        Make(nameof(MaintenanceLookupDescriptors.EventStatuses)).Fields.Single(f => f.Label == "Status Group").SetValue(status, null);
        var order = new OrderTypeDto { SortOrder = 4 };
        Make(nameof(MaintenanceLookupDescriptors.OrderTypes)).Fields.Single(f => f.Label == "Sort Order").SetValue(order, null);

        Assert.Equal(string.Empty, authority.Name);
        Assert.Null(taxCode.Name);
        Assert.Equal(0, status.EventStatusGroupId);
        Assert.Equal(0, order.SortOrder);
    }

    [Fact]
    public void The_editors_copy_keeps_unedited_values_and_leaves_the_listed_item_alone()
    {
        var taxCodes = Make(nameof(MaintenanceLookupDescriptors.TaxCodes));
        var listed = new TaxCodeDto { Id = 4, Name = "County", IsUserCreated = true };
        // The copy is the object the editor works on; IsUserCreated is never set through a field,
        // yet it must still be carried over.
        var copy = (TaxCodeDto)taxCodes.Clone(listed);
        taxCodes.Fields.Single(f => f.Label == "Name").SetValue(copy, "County 2027");

        var contactTypes = Make(nameof(MaintenanceLookupDescriptors.ContactTypes));
        var mobile = new ContactTypeDto { Id = 1, Name = "Mobile", ContactMediumId = 1 };
        var mobileCopy = (ContactTypeDto)contactTypes.Clone(mobile);
        // Medium takes the picked value as an int id, and 2 replaces the 1 on the copy only.
        contactTypes.Fields.Single(f => f.Label == "Medium").SetValue(mobileCopy, 2);

        Assert.Equal(("County", "County 2027", true), (listed.Name, copy.Name, copy.IsUserCreated));
        Assert.Equal((1, 2), (mobile.ContactMediumId, mobileCopy.ContactMediumId));
        // GetId reads the same id from both objects, so the copy still refers to the listed item.
        Assert.Equal(taxCodes.GetId(listed), taxCodes.GetId(copy));
    }
}
