/*
 * Exercises EntityEquipmentModel over CurrentEntityService and a real GaltaroClient against a
 * handler that serves one entity's equipment list and a schedule update route. The handler serves
 * equipment only under entity 3, so the record is set to entity 3 before the model is built. The
 * tests then select equipment, change a maintenance schedule, and read the model's feeds back. A
 * third test checks the NextServiceDate rule on EntityEquipmentDto directly, with no server.
 */
using System.Text.Json.Nodes;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities;
using Galtaro.Shell.Presentation.Entity.Equipment;
using Galtaro.Shell.Services;
using Microsoft.Extensions.Logging.Abstractions;
using RestSharp;
using Uno.Extensions.Reactive;

namespace Galtaro.Tests.Entity;

// The entity record's Equipment section: the shell's model and the real API client against a loopback
// server that answers as the stand-in server does (next service = last service, else install date, plus
// the schedule in months).
public class EntityEquipmentJobTests
{
    [Fact]
    public async Task Changing_a_maintenance_interval_keeps_its_equipment_selected_with_the_new_next_service()
    {
        // Shared with the handler: the PUT route overwrites it, so later equipment responses
        // reflect the new schedule.
        int filterMonths = 3;
        string? sentSchedule = null;
        using var server = new GaltaroClientTests.LoopbackServer((request, body) => (request.HttpMethod, request.Url!.AbsolutePath) switch
        {
            ("GET", "/entity/current/3") => (200, """{"id":3,"fileAs":"Rivera, Jordan"}"""),
            ("GET", "/entity/3/equipment") => (200, Equipment(filterMonths)),
            ("PUT", "/entity/equipment/maintenance/5132/schedule") => Schedule(body),
            _ => (404, string.Empty),
        });
        (int, string) Schedule(string body)
        {
            sentSchedule = body;
            // The schedule property is found case-insensitively, so either schedule or Schedule in
            // the sent body works; the response is the list rebuilt with the new value.
            filterMonths = JsonNode.Parse(body)!.AsObject().First(p => p.Key.Equals("schedule", StringComparison.OrdinalIgnoreCase)).Value!.GetValue<int>();
            return (200, Equipment(filterMonths));
        }
        var client = new GaltaroClient(NullLogger<GaltaroClient>.Instance, new RestClient(new RestClientOptions(server.BaseUrl)));
        await client.InitializeAsync("token", "refresh", "demo", "admin@demo.test");
        var record = new CurrentEntityService(client);
        await record.SetCurrentEntityAsync(3);
        // await using disposes the model asynchronously when the test ends.
        await using var model = new EntityEquipmentModel(client, record);

        var listed = await model.Equipment;
        // Only the second thermostat is inactive, and its next service is null even though its one
        // maintenance is active and dated.
        var replaced = Assert.Single(listed!, e => e.IsInactive);
        Assert.Null(replaced.NextServiceDate);
        await model.SelectEquipmentAsync(Assert.Single(listed!, e => !e.IsInactive));
        // Changing maintenance 5132 from 3 to 4 months makes the filter's next date the install
        // date plus four months. That is still earlier than the tune-up's install date plus six,
        // so it becomes the equipment's next service.
        await model.UpdateScheduleAsync(5132, 4);

        var selected = await model.SelectedEquipment;
        // The selection still points at the same order item after the PUT response replaces the
        // list.
        Assert.Equal(5111, selected!.OrderItemId);
        Assert.Equal(4, selected.Maintenances.Single(m => m.CustomerEquipmentMaintenanceId == 5132).Schedule);
        Assert.Equal(new DateOnly(2027, 3, 24), selected.NextServiceDate);
        Assert.Contains("5132", sentSchedule);
    }

    [Fact]
    public async Task A_refused_interval_change_throws_and_leaves_the_section_not_busy_and_the_selection_as_it_was()
    {
        using var server = new GaltaroClientTests.LoopbackServer((request, _) => (request.HttpMethod, request.Url!.AbsolutePath) switch
        {
            ("GET", "/entity/current/3") => (200, """{"id":3,"fileAs":"Rivera, Jordan"}"""),
            ("GET", "/entity/3/equipment") => (200, Equipment(3)),
            _ => (404, "\"No equipment maintenance 9.\""),
        });
        var client = new GaltaroClient(NullLogger<GaltaroClient>.Instance, new RestClient(new RestClientOptions(server.BaseUrl)));
        await client.InitializeAsync("token", "refresh", "demo", "admin@demo.test");
        var record = new CurrentEntityService(client);
        await record.SetCurrentEntityAsync(3);
        await using var model = new EntityEquipmentModel(client, record);
        var thermostat = (await model.Equipment)!.First();
        await model.SelectEquipmentAsync(thermostat);

        // AsTask converts the returned value into the Task that ThrowsAnyAsync expects.
        await Assert.ThrowsAnyAsync<Exception>(() => model.UpdateScheduleAsync(9, 4).AsTask());

        Assert.False(await model.IsBusy);
        // Same rather than Equal: the failed update must leave the very same selected object in
        // place, not a refreshed copy.
        Assert.Same(thermostat, await model.SelectedEquipment);
    }

    [Fact]
    public void Next_service_is_the_earliest_active_maintenance_and_none_for_inactive_equipment()
    {
        var equipment = new EntityEquipmentDto
        {
            Maintenances =
            [
                new EquipmentMaintenanceDto { NextServiceDate = new DateOnly(2027, 1, 5), IsInactive = true },
                new EquipmentMaintenanceDto { NextServiceDate = new DateOnly(2027, 5, 24) },
                new EquipmentMaintenanceDto { NextServiceDate = new DateOnly(2027, 3, 24) },
            ],
        };

        // The inactive maintenance's earlier date is skipped, and the earlier of the two active
        // dates is picked.
        Assert.Equal(new DateOnly(2027, 3, 24), equipment.NextServiceDate);
        equipment.Maintenances.ForEach(m => m.IsInactive = true);
        // With every maintenance inactive there is no next service.
        Assert.Null(equipment.NextServiceDate);
        // Inactive equipment yields null even when its maintenance is active.
        Assert.Null(new EntityEquipmentDto { IsInactive = true, Maintenances = [new EquipmentMaintenanceDto { NextServiceDate = new DateOnly(2027, 3, 24) }] }.NextServiceDate);
    }

    /// <summary>
    /// Builds the equipment JSON the handler returns; only the filter's schedule and next service
    /// date vary, the date being the install date plus filterMonths months. The $$ raw string makes
    /// {{ }} the interpolation holes, so the single JSON braces stay literal.
    /// </summary>
    private static string Equipment(int filterMonths) => $$"""
        [{"orderItemId":5111,"entityId":3,"serialNumber":"TH200-48213","installDate":"2026-11-24","sku":"THM-200","description":"Smart thermostat","orderId":5101,"orderDate":"2026-11-20","isInactive":false,
          "maintenances":[
            {"customerEquipmentMaintenanceId":5131,"description":"Seasonal tune-up","sku":"SVC-TUNE","schedule":6,"isInactive":false,"lastServiceDate":"2026-11-24","nextServiceDate":"2027-05-24",
             "serviceHistory":[{"orderId":5101,"sku":"SVC-TUNE","description":"Seasonal tune-up","serviceDate":"2026-11-24","isDefinitive":true}]},
            {"customerEquipmentMaintenanceId":5132,"description":"Air filter 16x25","sku":"FLT-16","schedule":{{filterMonths}},"isInactive":false,"lastServiceDate":null,
             "nextServiceDate":"{{new DateOnly(2026, 11, 24).AddMonths(filterMonths):yyyy-MM-dd}}","serviceHistory":[]}]},
         {"orderItemId":4811,"entityId":3,"serialNumber":"TH200-11907","installDate":"2024-02-20","sku":"THM-200","description":"Smart thermostat","orderId":4801,"orderDate":"2024-02-15","isInactive":true,
          "maintenances":[{"customerEquipmentMaintenanceId":4831,"description":"Seasonal tune-up","sku":"SVC-TUNE","schedule":12,"isInactive":false,"lastServiceDate":"2026-10-14","nextServiceDate":"2027-10-14","serviceHistory":[]}]}]
        """;
}
