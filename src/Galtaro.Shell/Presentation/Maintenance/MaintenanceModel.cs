/*
 * Builds a reactive feed of the navigation view item mapping for the maintenance area. The
 * resolver supplies the maintenance candidates, and the helper combines them with the control
 * registry. Uno's reactive binding attribute exposes the record to views.
 */
using Uno.Extensions.Reactive.Bindings;
using Galtaro.Shell.Models;

namespace Galtaro.Shell.Presentation.Maintenance;

[ReactiveBindable]
public partial record MaintenanceModel
{
    private readonly IControlRegistry controlRegistry;
    private readonly Services.Navigation.INavigationCandidateResolver navResolver;

    public MaintenanceModel(IControlRegistry controlRegistry, Services.Navigation.INavigationCandidateResolver navResolver)
    {
        this.controlRegistry = controlRegistry;
        this.navResolver = navResolver;
    }

    public IFeed<Models.Navigation.NavViewItemMapping> NavViewItemMapping => Feed
        .Async(async ct =>
            {
                // Candidates are requested inside the async delegate, so they are resolved when
                // the feed runs rather than when the model is constructed.
                var candidates = navResolver.GetMaintenanceCandidates();
                return Helpers.NavigationHelper.CreateNavViewItemMapping(controlRegistry, candidates, "nav.settings");
            }
        );
}
