using System.Reflection;
using System.Text.Json.Nodes;
using Galtaro.Data.Dto.Pipelines;
using Galtaro.Shell.Presentation.Maintenance.Pipelines;

namespace Galtaro.Tests.Maintenance;

// The Pipelines admin screen's job through the client calls it makes and its own save check, against a loopback server
// that keeps the pipeline it is sent: a stage added, renamed and moved, a rule to it and an event plan action on the
// first stage, saved and listed back (the action under the picker's name); a stage with no name is refused before saving.
[Collection("ServiceLocator")]
public class PipelinesAdminJobTests
{
    [Fact]
    public async Task A_stage_and_a_rule_saved_list_back_and_a_nameless_stage_is_refused()
    {
        var stored = JsonNode.Parse("""[{"id":900,"name":"Deals","subject":6,"isActive":true,"stages":[{"id":901,"name":"Lead"},{"id":902,"name":"Won","kind":3,"sortOrder":1}]}]""")!.AsArray();
        using var server = new GaltaroClientTests.LoopbackServer((request, body) =>
        {
            if (request.HttpMethod == "GET") return (200, stored.ToJsonString());
            var sent = JsonNode.Parse(body)!.AsObject();
            foreach (var stage in sent["stages"]!.AsArray().Where(s => (int)s!["id"]! < 0)) stage!["id"] = 950;
            stored = new JsonArray(sent.DeepClone());
            return (200, sent.ToJsonString());
        });
        var pipelines = (await MaintenanceJobTests.ClientAsync(server)).GaltaroTenant.Pipelines;
        var validate = typeof(PipelinesAdminControl).GetMethod("Validate", BindingFlags.NonPublic | BindingFlags.Static)!;
        var actionWords = typeof(PipelinesAdminControl).Assembly.GetType("Galtaro.Shell.Presentation.Opportunities.OpportunityUi")!.GetMethod("ActionWords")!;

        var deals = Assert.Single(await pipelines.ListAsync(true));
        deals.Stages.Insert(1, new PipelineStageDto { Id = -1, Name = "Site visit" });
        deals.Transitions.Add(new PipelineTransitionDto { FromStageId = 901, ToStageId = -1, TriggerType = PipelineTriggerTypeEnum.User, AllowManual = true });
        deals.Stages[0].Actions.Add(new PipelineStageActionDto { ActionType = PipelineStageActionTypeEnum.StartEventPlan, Config = { ["eventPlanId"] = "3" } });
        Assert.Null(validate.Invoke(null, [deals]));
        await pipelines.SaveAsync(deals);

        var back = Assert.Single(await pipelines.ListAsync(true));
        Assert.Equal(["Lead", "Site visit", "Won"], back.Stages.Select(s => s.Name));
        Assert.Equal((901, PipelineTriggerTypeEnum.User), (Assert.Single(back.Transitions).FromStageId, back.Transitions[0].TriggerType));
        var action = Assert.Single(back.Stages[0].Actions);
        Assert.Equal(("Run event plan", "3"), (actionWords.Invoke(null, [action.ActionType]), action.Config["eventPlanId"]));
        back.Stages[1].Name = " ";
        Assert.Equal("Every stage needs a name.", validate.Invoke(null, [back]));
    }
}
