using Galtaro.Data.Dto.Navigation;
using Galtaro.Data.Dto.Tenants.Enums;
using Galtaro.Shell.Extensions;
using Galtaro.Shell.Services.CustomControl;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Galtaro.Tests.Shell;

// The inverse gate (withoutCapability) of the shell's gate table, as AddGaltaroShellCore registers it:
// the old-style Event Plans card gives way once the site has the OpportunityPipeline feature.
public class InverseGateTests
{
    [Fact]
    public void Event_plans_card_shows_only_while_the_site_lacks_the_pipeline_feature()
    {
        var config = new ConfigurationBuilder()
            .AddInMemoryCollection(new Dictionary<string, string?> { ["ApiLocation"] = "http://127.0.0.1:9" })
            .Build();
        var services = new ServiceCollection().AddLogging();
        services.AddGaltaroShellCore(config, new ControlRegistry().AddShellControls());
        using var sp = services.BuildServiceProvider();
        var gate = sp.GetRequiredService<INavigationGateRegistry>().GetGate((ControlKeyId)"entity.generalInfo.eventPlans");
        NavGateContext Site(params CapabilityEnum[] capabilities) => new([.. capabilities], [], isAdmin: true);

        Assert.True(GateEvaluator.PassesClientGates(gate, Site(CapabilityEnum.SMS)));
        Assert.False(GateEvaluator.PassesClientGates(gate, Site(CapabilityEnum.SMS, CapabilityEnum.OpportunityPipeline)));
    }
}
