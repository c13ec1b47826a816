using Galtaro.Data.Dto.Entities;
using Galtaro.Shell.Presentation.Editors;

namespace Galtaro.Tests.Features;

// The Add Entity intake: blank person/contact rows are dropped before the duplicate check and the save,
// so only a name or a filled row gives the server something to match on, and a record needs a name or a person.
public class EntityIntakeTests
{
    [Theory]
    [InlineData(EntityIntakeModel.PersonTypeId, null, "", "", "", false, "Enter a name or at least one person.")]
    [InlineData(EntityIntakeModel.PersonTypeId, null, "  ", " ", "   ", false, "Enter a name or at least one person.")]
    [InlineData(EntityIntakeModel.PersonTypeId, null, "", "", "555-0142", true, "Enter a name or at least one person.")]
    [InlineData(EntityIntakeModel.PersonTypeId, null, "", "Taylor", "", true, null)]
    [InlineData(EntityIntakeModel.CompanyTypeId, null, "Sam", "Taylor", "", true, "Enter a name.")]
    [InlineData(EntityIntakeModel.CompanyTypeId, "Acme", "", "", "", true, null)]
    [InlineData(0, "Acme", "", "", "", true, "Select an entity type.")]
    public void Blank_rows_give_no_identity_and_a_record_needs_a_name_or_person(
        int typeId, string? name, string first, string last, string contact, bool hasIdentity, string? error)
    {
        var persons = new[] { new EntityPersonRow { FirstName = first, LastName = last } }
            .Where(p => !p.IsBlank()).Select(p => p.ToDto()).ToList();
        var contacts = new[] { new EntityContactRow(1) { Contact = contact } }
            .Where(c => !c.IsBlank()).Select(c => c.ToDto()).ToList();
        var intake = new EntityIntakeDto
        {
            EntityTypeId = typeId, Name = name, Persons = persons, Contacts = contacts, MatchProperties = new(),
        };

        Assert.Equal(hasIdentity, EntityIntakeModel.HasIdentity(intake));
        Assert.Equal(error, EntityIntakeModel.Validate(intake));
    }
}
