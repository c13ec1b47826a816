/*
 * Exposes an EntityGeneralInfoDto record to data binding as a set of child bindables, one per
 * record member, so a view can read or edit a single member without handling the whole record. The
 * constructor derives every child from the parent property through a name, a getter and a setter.
 * The getter reads the member from the current record, and the setter returns a copy of the whole
 * record with only that member replaced. Ten list members are exposed as get/set properties over a
 * generic Bindable. The four nested records (EntityDto and the customer, vendor and employee
 * cards) get their own view models, exposed read-only, so callers edit those records through the
 * models. When the parent record is null, reads yield null and the first write starts from a
 * freshly constructed default record.
 */
namespace Galtaro.Data.Dto.Entities;

using System.CodeDom.Compiler;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using global::Galtaro.Data.Dto.Entities;

/// <summary>
/// Ties this wrapper to the EntityGeneralInfoDto record type it exposes; the class below wraps only
/// that type.
/// </summary>
[Bindable(typeof(EntityGeneralInfoDto))]
[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenerator_2", "2")]
public sealed class BindableEntityGeneralInfoDtoViewModel : Uno.Extensions.Reactive.Bindings.Bindable<EntityGeneralInfoDto>
{
    /// <summary>
    /// Nested record member wrapped in its own view model, so its fields can be bound one by one
    /// rather than replaced as a whole.
    /// </summary>
    private readonly BindableEntityDtoViewModel _entityDto;
    /// <summary>
    /// List members use the plain generic Bindable: the whole list is read and replaced at once,
    /// and there is no per-item binding.
    /// </summary>
    private readonly Bindable<global::System.Collections.Generic.IReadOnlyList<EntityCompanyDto>> _companyDtos;
    private readonly Bindable<global::System.Collections.Generic.IReadOnlyList<EntityTagEntityDto>> _tagDtos;
    private readonly Bindable<global::System.Collections.Generic.IReadOnlyList<EntityAddressDto>> _addressDtos;
    private readonly Bindable<global::System.Collections.Generic.IReadOnlyList<EntityPersonDto>> _personDtos;
    private readonly Bindable<global::System.Collections.Generic.IReadOnlyList<EntityContactDto>> _contactDtos;
    private readonly Bindable<global::System.Collections.Generic.IReadOnlyList<EntityGroupEntityDto>> _groupDtos;
    private readonly Bindable<global::System.Collections.Generic.IReadOnlyList<CustomerEventPlanDto>> _eventPlanDtos;
    private readonly Bindable<global::System.Collections.Generic.IReadOnlyList<CustomerPromotionDto>> _promotionDtos;
    private readonly Bindable<global::System.Collections.Generic.IReadOnlyList<CustomerPaymentAccountDto>> _paymentAccountDtos;
    /// <summary>
    /// The three card view models follow the same pattern as _entityDto, each tied to its own
    /// member of the parent record.
    /// </summary>
    private readonly BindableCustomerCardDtoViewModel _customerCardDto;
    private readonly BindableVendorCardDtoViewModel _vendorCardDto;
    private readonly BindableEmployeeCardDtoViewModel _employeeCardDto;
    private readonly Bindable<global::System.Collections.Generic.IReadOnlyList<EntityRelationshipDto>> _relationshipDtos;

    /// <summary>
    /// Every field is readonly and assigned only here, so the child bindables are fixed for the
    /// lifetime of the view model, and only the values flowing through them change.
    /// </summary>
    public BindableEntityGeneralInfoDtoViewModel(BindablePropertyInfo<EntityGeneralInfoDto> property) : base(property, initializeProperties: true)
    {
        // The string passed to Property matches the record member it reads and writes, and the two
        // lambdas below must both target that same member.
        _entityDto = new BindableEntityDtoViewModel(Property<global::Galtaro.Data.Dto.Entities.EntityDto>("EntityDto", static (global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto entityGeneralInfoDto) =>
        {
            // The null-conditional read returns null when the parent record is null; the
            // null-forgiving operator only silences the warning, so consumers of EntityDto can
            // still see null.
            return entityGeneralInfoDto?.EntityDto!;
        }, static (global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto entityGeneralInfoDto, global::Galtaro.Data.Dto.Entities.EntityDto entityDto) =>
        {
            // Because `with` copies the record, this setter never mutates the current parent. For
            // example, if the parent is null and an EntityDto E is written, the result is new
            // EntityGeneralInfoDto() with EntityDto = E, and every other member keeps its default.
            return (entityGeneralInfoDto ?? CreateDefault()) with { EntityDto = entityDto };
        }));
        // From here on, each list member repeats the same read-from-parent and
        // copy-with-replacement pair; only the name, type and target member differ.
        _companyDtos = new Bindable<global::System.Collections.Generic.IReadOnlyList<EntityCompanyDto>>(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityCompanyDto>>("CompanyDtos", static (global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto entityGeneralInfoDto) =>
        {
            return entityGeneralInfoDto?.CompanyDtos!;
        }, static (global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto entityGeneralInfoDto, global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityCompanyDto> companyDtos) =>
        {
            // Replacing CompanyDtos leaves the other thirteen members of the current record
            // unchanged in the returned copy.
            return (entityGeneralInfoDto ?? CreateDefault()) with { CompanyDtos = companyDtos };
        }));
        _tagDtos = new Bindable<global::System.Collections.Generic.IReadOnlyList<EntityTagEntityDto>>(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityTagEntityDto>>("TagDtos", static (global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto entityGeneralInfoDto) =>
        {
            return entityGeneralInfoDto?.TagDtos!;
        }, static (global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto entityGeneralInfoDto, global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityTagEntityDto> tagDtos) =>
        {
            return (entityGeneralInfoDto ?? CreateDefault()) with { TagDtos = tagDtos };
        }));
        _addressDtos = new Bindable<global::System.Collections.Generic.IReadOnlyList<EntityAddressDto>>(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityAddressDto>>("AddressDtos", static (global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto entityGeneralInfoDto) =>
        {
            return entityGeneralInfoDto?.AddressDtos!;
        }, static (global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto entityGeneralInfoDto, global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityAddressDto> addressDtos) =>
        {
            return (entityGeneralInfoDto ?? CreateDefault()) with { AddressDtos = addressDtos };
        }));
        _personDtos = new Bindable<global::System.Collections.Generic.IReadOnlyList<EntityPersonDto>>(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityPersonDto>>("PersonDtos", static (global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto entityGeneralInfoDto) =>
        {
            return entityGeneralInfoDto?.PersonDtos!;
        }, static (global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto entityGeneralInfoDto, global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityPersonDto> personDtos) =>
        {
            return (entityGeneralInfoDto ?? CreateDefault()) with { PersonDtos = personDtos };
        }));
        _contactDtos = new Bindable<global::System.Collections.Generic.IReadOnlyList<EntityContactDto>>(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityContactDto>>("ContactDtos", static (global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto entityGeneralInfoDto) =>
        {
            return entityGeneralInfoDto?.ContactDtos!;
        }, static (global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto entityGeneralInfoDto, global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityContactDto> contactDtos) =>
        {
            return (entityGeneralInfoDto ?? CreateDefault()) with { ContactDtos = contactDtos };
        }));
        _groupDtos = new Bindable<global::System.Collections.Generic.IReadOnlyList<EntityGroupEntityDto>>(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityGroupEntityDto>>("GroupDtos", static (global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto entityGeneralInfoDto) =>
        {
            return entityGeneralInfoDto?.GroupDtos!;
        }, static (global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto entityGeneralInfoDto, global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityGroupEntityDto> groupDtos) =>
        {
            return (entityGeneralInfoDto ?? CreateDefault()) with { GroupDtos = groupDtos };
        }));
        _eventPlanDtos = new Bindable<global::System.Collections.Generic.IReadOnlyList<CustomerEventPlanDto>>(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerEventPlanDto>>("EventPlanDtos", static (global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto entityGeneralInfoDto) =>
        {
            return entityGeneralInfoDto?.EventPlanDtos!;
        }, static (global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto entityGeneralInfoDto, global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerEventPlanDto> eventPlanDtos) =>
        {
            return (entityGeneralInfoDto ?? CreateDefault()) with { EventPlanDtos = eventPlanDtos };
        }));
        _promotionDtos = new Bindable<global::System.Collections.Generic.IReadOnlyList<CustomerPromotionDto>>(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerPromotionDto>>("PromotionDtos", static (global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto entityGeneralInfoDto) =>
        {
            return entityGeneralInfoDto?.PromotionDtos!;
        }, static (global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto entityGeneralInfoDto, global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerPromotionDto> promotionDtos) =>
        {
            return (entityGeneralInfoDto ?? CreateDefault()) with { PromotionDtos = promotionDtos };
        }));
        _paymentAccountDtos = new Bindable<global::System.Collections.Generic.IReadOnlyList<CustomerPaymentAccountDto>>(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto>>("PaymentAccountDtos", static (global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto entityGeneralInfoDto) =>
        {
            return entityGeneralInfoDto?.PaymentAccountDtos!;
        }, static (global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto entityGeneralInfoDto, global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto> paymentAccountDtos) =>
        {
            return (entityGeneralInfoDto ?? CreateDefault()) with { PaymentAccountDtos = paymentAccountDtos };
        }));
        // The three card records are wrapped like EntityDto, so an edit inside a card model flows
        // back up through this setter as a new parent record.
        _customerCardDto = new BindableCustomerCardDtoViewModel(Property<global::Galtaro.Data.Dto.Entities.CustomerCardDto>("CustomerCardDto", static (global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto entityGeneralInfoDto) =>
        {
            return entityGeneralInfoDto?.CustomerCardDto!;
        }, static (global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto entityGeneralInfoDto, global::Galtaro.Data.Dto.Entities.CustomerCardDto customerCardDto) =>
        {
            return (entityGeneralInfoDto ?? CreateDefault()) with { CustomerCardDto = customerCardDto };
        }));
        _vendorCardDto = new BindableVendorCardDtoViewModel(Property<global::Galtaro.Data.Dto.Entities.VendorCardDto>("VendorCardDto", static (global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto entityGeneralInfoDto) =>
        {
            return entityGeneralInfoDto?.VendorCardDto!;
        }, static (global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto entityGeneralInfoDto, global::Galtaro.Data.Dto.Entities.VendorCardDto vendorCardDto) =>
        {
            return (entityGeneralInfoDto ?? CreateDefault()) with { VendorCardDto = vendorCardDto };
        }));
        _employeeCardDto = new BindableEmployeeCardDtoViewModel(Property<global::Galtaro.Data.Dto.Entities.EmployeeCardDto>("EmployeeCardDto", static (global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto entityGeneralInfoDto) =>
        {
            return entityGeneralInfoDto?.EmployeeCardDto!;
        }, static (global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto entityGeneralInfoDto, global::Galtaro.Data.Dto.Entities.EmployeeCardDto employeeCardDto) =>
        {
            return (entityGeneralInfoDto ?? CreateDefault()) with { EmployeeCardDto = employeeCardDto };
        }));
        // RelationshipDtos is wired last, but like the others it is independent of the previous
        // fields, so the order of these assignments carries no dependency.
        _relationshipDtos = new Bindable<global::System.Collections.Generic.IReadOnlyList<EntityRelationshipDto>>(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityRelationshipDto>>("RelationshipDtos", static (global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto entityGeneralInfoDto) =>
        {
            return entityGeneralInfoDto?.RelationshipDtos!;
        }, static (global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto entityGeneralInfoDto, global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityRelationshipDto> relationshipDtos) =>
        {
            return (entityGeneralInfoDto ?? CreateDefault()) with { RelationshipDtos = relationshipDtos };
        }));
    }

    /// <summary>
    /// This is the starting point whenever a member is written while the parent value is null, so
    /// whatever the parameterless EntityGeneralInfoDto constructor sets becomes the default for
    /// every unwritten member.
    /// </summary>
    private static EntityGeneralInfoDto CreateDefault()
    {
        return new EntityGeneralInfoDto();
    }

    /// <summary>
    /// Gets or replaces the whole record; the child properties read their values from whatever
    /// record is current here.
    /// </summary>
    public EntityGeneralInfoDto Value
    {
        get => GetValue();
        set => SetValue(value);
    }

    /// <summary>
    /// Read-only because the view model itself is fixed; to change the nested EntityDto, callers
    /// write through this model's own members.
    /// </summary>
    public BindableEntityDtoViewModel EntityDto => _entityDto;

    /// <summary>
    /// Reading and writing go through the child bindable rather than Value, so a set here produces
    /// a new parent record with only CompanyDtos replaced.
    /// </summary>
    public global::System.Collections.Generic.IReadOnlyList<EntityCompanyDto> CompanyDtos
    {
        get => _companyDtos.GetValue();
        // Assigning null stores null in the record's CompanyDtos; the getter will then return
        // null, not an empty list.
        set => _companyDtos.SetValue(value);
    }

    public global::System.Collections.Generic.IReadOnlyList<EntityTagEntityDto> TagDtos
    {
        get => _tagDtos.GetValue();
        set => _tagDtos.SetValue(value);
    }

    public global::System.Collections.Generic.IReadOnlyList<EntityAddressDto> AddressDtos
    {
        get => _addressDtos.GetValue();
        set => _addressDtos.SetValue(value);
    }

    public global::System.Collections.Generic.IReadOnlyList<EntityPersonDto> PersonDtos
    {
        get => _personDtos.GetValue();
        set => _personDtos.SetValue(value);
    }

    public global::System.Collections.Generic.IReadOnlyList<EntityContactDto> ContactDtos
    {
        get => _contactDtos.GetValue();
        set => _contactDtos.SetValue(value);
    }

    public global::System.Collections.Generic.IReadOnlyList<EntityGroupEntityDto> GroupDtos
    {
        get => _groupDtos.GetValue();
        set => _groupDtos.SetValue(value);
    }

    public global::System.Collections.Generic.IReadOnlyList<CustomerEventPlanDto> EventPlanDtos
    {
        get => _eventPlanDtos.GetValue();
        set => _eventPlanDtos.SetValue(value);
    }

    public global::System.Collections.Generic.IReadOnlyList<CustomerPromotionDto> PromotionDtos
    {
        get => _promotionDtos.GetValue();
        set => _promotionDtos.SetValue(value);
    }

    public global::System.Collections.Generic.IReadOnlyList<CustomerPaymentAccountDto> PaymentAccountDtos
    {
        get => _paymentAccountDtos.GetValue();
        set => _paymentAccountDtos.SetValue(value);
    }

    /// <summary>
    /// The card view models are exposed without setters for the same reason as EntityDto: edits go
    /// through the returned model, never by swapping it.
    /// </summary>
    public BindableCustomerCardDtoViewModel CustomerCardDto => _customerCardDto;

    public BindableVendorCardDtoViewModel VendorCardDto => _vendorCardDto;

    public BindableEmployeeCardDtoViewModel EmployeeCardDto => _employeeCardDto;

    /// <summary>
    /// Works like the other list members: the getter reads the current record's RelationshipDtos,
    /// or null when the record is null.
    /// </summary>
    public global::System.Collections.Generic.IReadOnlyList<EntityRelationshipDto> RelationshipDtos
    {
        get => _relationshipDtos.GetValue();
        // Writing here while Value is null creates a default record that holds only this list,
        // with every other member at its default.
        set => _relationshipDtos.SetValue(value);
    }
}
