/*
 * Registers the pet-containment screens in the shell's control registry. Each screen gets a string
 * key cast to ControlKeyId, a title, an icon (font glyph, symbol or path) and a factory that
 * builds the control. Parent keys arrange the entries in a hierarchy: the battery plan process
 * entry sits under "processing", and the fulfillment, auto-renew and renewal entries sit under
 * that process entry's own key. Those three factories pass a process date and company ids to their
 * view models when given the matching parameter type.
 */
using Microsoft.UI.Xaml.Controls;
using PetContainment.Presentation;
using PetContainment.Presentation.AdvancedSearch;
using PetContainment.Presentation.BatteryPlanProcess;
using PetContainment.Presentation.EntityBatteryPlans;
using PetContainment.Presentation.EntityPets;
using Galtaro.Data.Dto.Navigation;
using Galtaro.Shell.Models;

namespace PetContainment.Extensions;

public static class ControlRegistryExtensions
{
    /// <summary>
    /// Adds seven definitions to the supplied registry and returns that same registry, so calls can
    /// be chained.
    /// </summary>
    public static IControlRegistry AddPetContainmentControls(this IControlRegistry registry)
    {
        // Its controlId is the parentKey of the fulfillment, auto-renew and renewal entries below,
        // so renaming it means changing those three as well.
        registry.Register(
            ControlDefinition.FromFont(
                controlId: (ControlKeyId)"petContainment.batteryPlanProcess",
                title: "Process Battery Plan",
                glyph: "\uEBC0",
                fontUri: "ms-appx:///Uno.Fonts.Fluent/Fonts/uno-fluentui-assets.ttf",
                factory: _ => new BatteryPlanProcessControl(),
                isOpenable: true,
                parentKey: (ControlKeyId)"processing"));

        registry.Register(
            ControlDefinition.FromSymbol(
                controlId: (ControlKeyId)"batteryPlanProcessing",
                title: "Battery Plan Processing",
                symbol: Symbol.SwitchApps,
                factory: _ => new UserControl
                {
                    Content = new TextBlock { Text = "Battery Plan Processing" }
                },
                isOpenable: true,
                parentKey: (ControlKeyId)"areas"));

        // Uses a path name for its icon instead of a font glyph or Symbol; this entry and the
        // battery plans entry both sit under "nav.entity".
        registry.Register(
            ControlDefinition.FromPath(
                controlId: (ControlKeyId)"entity.entityPets",
                title: "Pets",
                path: "pawprint",
                isOpenable: true,
                factory: _ => new EntityPetsControl(),
                parentKey: (ControlKeyId)"nav.entity"));

        registry.Register(
            ControlDefinition.FromFont(
                controlId: (ControlKeyId)"entity.batteryPlans",
                title: "Battery Plans",
                glyph: "\uE83F",
                fontUri: "ms-appx:///Uno.Fonts.Fluent/Fonts/uno-fluentui-assets.ttf",
                factory: _ => new EntityBatteryPlansControl(),
                isOpenable: true,
                parentKey: (ControlKeyId)"nav.entity"));

        // The factory receives an untyped parameter from whatever opens the control; only a
        // BatteryPlanProcessControlParameters instance is used.
        registry.Register(
            ControlDefinition.FromSymbol(
                controlId: (ControlKeyId)"petContainment.batteryPlanFulfillment",
                title: "Fulfillment",
                symbol: Symbol.Mail,
                factory: param =>
                {
                    // The type pattern fails for null or any other type, so only a matching object
                    // passes its process date and selected company ids to the view model.
                    if (param is BatteryPlanProcessControlParameters controlParams)
                    {
                        return new FulfillmentControl
                        {
                            DataContext = new FulfillmentViewModel(
                                controlParams.ProcessDate,
                                controlParams.SelectedCompanyIds)
                        };
                    }
                    // Without usable parameters, the control is returned with no DataContext set
                    // here.
                    return new FulfillmentControl();
                },
                isOpenable: true,
                parentKey: (ControlKeyId)"petContainment.batteryPlanProcess"));

        registry.Register(
            ControlDefinition.FromSymbol(
                controlId: (ControlKeyId)"petContainment.batteryPlanAutoRenew",
                title: "Auto-Renew",
                symbol: Symbol.Sync,
                factory: param =>
                {
                    // Same rule as fulfillment: the process date and company ids go to a new
                    // AutoRenewViewModel.
                    if (param is BatteryPlanProcessControlParameters controlParams)
                    {
                        return new AutoRenewControl
                        {
                            DataContext = new AutoRenewViewModel(
                                controlParams.ProcessDate,
                                controlParams.SelectedCompanyIds)
                        };
                    }
                    return new AutoRenewControl();
                },
                isOpenable: true,
                parentKey: (ControlKeyId)"petContainment.batteryPlanProcess"));

        registry.Register(
            ControlDefinition.FromSymbol(
                controlId: (ControlKeyId)"petContainment.batteryPlanRenewal",
                title: "Renewals",
                symbol: Symbol.Message,
                factory: param =>
                {
                    // A missing or mismatched parameter yields a RenewalControl with no view model
                    // assigned here.
                    if (param is BatteryPlanProcessControlParameters controlParams)
                    {
                        return new RenewalControl
                        {
                            DataContext = new RenewalViewModel(
                                controlParams.ProcessDate,
                                controlParams.SelectedCompanyIds)
                        };
                    }
                    return new RenewalControl();
                },
                isOpenable: true,
                parentKey: (ControlKeyId)"petContainment.batteryPlanProcess"));

        return registry;
    }
}
