// Stands in for the product's server: events (appointments). Each event is kept as one document; the
// scheduler routes see it as a SchedulerAppointmentDto and the event routes as an EventInformationDto.
// The scheduler gets the events overlapping the asked range and, from its change poll, the events
// changed or deleted since its last poll; every change also goes out on the hub as EventChanged. An event's
// priority is one of the Priorities list (Maintenance > Scheduling Lists), which event/priorities offers.
// An adornment (Maintenance > Adornments) toggled onto an event is kept on it and drawn from its template.
using System.Text.Json.Nodes;

namespace GaltaroServer;

static class Events
{
    public const string Coll = "events";

    public static void Register(Dictionary<string, Func<Call, Reply>> h)
    {
        h["GET scheduler/appointments"] = Range;
        h["POST scheduler/appointments/changes"] = Changes;
        h["GET scheduler/appointments/{id}"] = c => With(c, c.ArgI("id"), e => Reply.Ok(Appointment(c, e)));
        h["POST scheduler/appointments"] = c => SaveAppointment(c, new JsonObject());
        h["PUT scheduler/appointments/{id}"] = c => With(c, c.ArgI("id"), e => SaveAppointment(c, e.Clone()!));
        h["PUT scheduler/appointments/{id}/move"] = c => With(c, c.ArgI("id"), e => Move(c, e.Clone()!, copy: false));
        h["POST scheduler/appointments/{id}/copy"] = c => With(c, c.ArgI("id"), e => Move(c, e.Clone()!, copy: true));
        h["POST scheduler/appointments/quick-create"] = QuickCreate;
        h["DELETE scheduler/appointments/{id}"] = c => Delete(c, c.ArgI("id"));
        h["GET scheduler/calendars/{calendarId}"] = CalendarDetail;
        h["GET scheduler/appointments/adornments"] = c =>
        {
            var from = J.Time(c.Q("from")) ?? DateTime.MinValue;
            var to = J.Time(c.Q("to")) ?? DateTime.MaxValue;
            return Reply.Ok(J.Arr(c.Store.Coll(Coll).Items.Where(e => Overlaps(e, from, to)).SelectMany(e => Adornments(c, e))));
        };
        h["POST scheduler/adornments/toggle"] = ToggleAdornment;

        h["GET event/{eventId}"] = c => With(c, c.ArgI("eventId"), e => Reply.Ok(Information(c, e)));
        h["GET event/entity/{entityId}"] = c => Generic.Page(c, c.Store.Coll(Coll).Items
            .Where(e => J.Ints(e.P("entityIds")).Contains(c.ArgI("entityId")))
            .OrderByDescending(e => e.T("startTime")).Select(e => (JsonNode?)Information(c, e)).ToList());
        h["POST event"] = c => FromInformation(c, new JsonObject(), c.BodyObj, isNew: true);
        h["PUT event"] = c => With(c, c.BodyObj.I("eventId"), e => FromInformation(c, e.Clone()!, c.BodyObj, isNew: false));
        h["PUT event/{eventId}/unlock"] = c => Edit(c, c.ArgI("eventId"), e => e.Set("isLocked", false));
        h["PATCH event/{eventId}/status"] = c => Edit(c, c.ArgI("eventId"), e =>
        {
            foreach (var flag in new[] { "isComplete", "isConfirmed", "isTentative", "isCancelled" })
                if (c.BodyObj.P(flag) is not null) e.Set(flag, c.BodyObj.B(flag));
        });
        h["DELETE event/{eventId}"] = c => Delete(c, c.ArgI("eventId"));
    }

    static Reply With(Call c, int id, Func<JsonObject, Reply> f)
    {
        var e = c.Store.Coll(Coll).Get(id);
        return e is null ? Reply.Error(404, $"No event {id}.") : f(e);
    }

    static Reply Edit(Call c, int id, Action<JsonObject> change) => With(c, id, stored =>
    {
        var e = stored.Clone()!;
        change(e);
        Save(c, e);
        return Reply.Ok(Information(c, e));
    });

    static void Save(Call c, JsonObject e)
    {
        c.Store.Upsert(Coll, e);
        c.Push("EventChanged", new JsonObject { ["eventId"] = e.I("id"), ["isDeleted"] = false, ["event"] = Information(c, e) });
    }

    static Reply Delete(Call c, int id)
    {
        var removed = c.Store.Remove(Coll, id.ToString());
        if (removed is null) return Reply.Error(404, $"No event {id}.");
        c.Push("EventChanged", new JsonObject { ["eventId"] = id, ["isDeleted"] = true, ["event"] = Information(c, removed) });
        return Reply.NoContent;
    }

    static bool Overlaps(JsonObject e, DateTime from, DateTime to) =>
        (e.T("startTime") ?? DateTime.MaxValue) < to && (e.T("endTime") ?? e.T("startTime") ?? DateTime.MinValue) >= from;

    static Reply Range(Call c)
    {
        var from = J.Time(c.Q("from")) ?? DateTime.MinValue;
        var to = J.Time(c.Q("to")) ?? DateTime.MaxValue;
        return Reply.Ok(J.Arr(c.Store.Coll(Coll).Items.Where(e => Overlaps(e, from, to))
            .OrderBy(e => e.T("startTime")).Select(e => (JsonNode?)Appointment(c, e))));
    }

    static Reply Changes(Call c)
    {
        var now = DateTime.UtcNow;
        var since = J.Utc(c.BodyObj.S("since")) ?? DateTime.MinValue;
        var ranges = c.BodyObj.A("ranges").Objs().Select(r => (From: r.T("from") ?? DateTime.MinValue, To: r.T("to") ?? DateTime.MaxValue)).ToList();
        var coll = c.Store.Coll(Coll);
        var upserts = coll.Items.Where(e => coll.ChangedUtc.TryGetValue(e.I("id").ToString(), out var at) && at > since)
            .Where(e => ranges.Count == 0 || ranges.Any(r => Overlaps(e, r.From, r.To)));
        return Reply.Ok(new JsonObject
        {
            ["serverTime"] = J.IsoUtc(now),
            ["upserts"] = J.Arr(upserts.Select(e => (JsonNode?)Appointment(c, e))),
            ["deletedIds"] = J.Arr(coll.Deleted.Where(d => d.Utc > since).Select(d => int.Parse(d.Id))),
        });
    }

    static JsonObject? Calendar(Call c, int id) => c.Store.Coll("scheduler/calendars").Get(id);

    /// <summary>POST/PUT scheduler/appointments: SchedulerAppointmentSaveDto onto the event.</summary>
    static Reply SaveAppointment(Call c, JsonObject e)
    {
        var b = c.BodyObj;
        foreach (var field in new[] { "subject", "calendarId", "startTime", "endTime", "isAllDay", "description", "location", "resourceIds" })
            if (b.P(field) is { } v) e.Set(field, v.DeepClone());
        if (e.I("eventTypeId") == 0) e.Set("eventTypeId", Calendar(c, e.I("calendarId"))?.I("defaultEventTypeId") ?? 0);
        if (e.I("eventStatusId") == 0) e.Set("eventStatusId", Calendar(c, e.I("calendarId"))?.I("defaultEventStatusId") ?? 0);
        if (!e.Has("entityIds")) e.Set("entityIds", new JsonArray());
        if (!e.Has("createTime")) { e.Set("createTime", J.IsoUtc(DateTime.UtcNow)); e.Set("createUserId", c.User!.UserId); }
        e.Set("modifyTime", J.IsoUtc(DateTime.UtcNow));
        Save(c, e);
        return Reply.Ok(Appointment(c, e));
    }

    static Reply Move(Call c, JsonObject e, bool copy)
    {
        var b = c.BodyObj;
        int fromResource = b.I("fromResourceId"), toResource = b.I("toResourceId");
        var resources = J.Ints(e.P("resourceIds"));
        if (toResource > 0 && fromResource != toResource)
        {
            resources.Remove(fromResource);
            if (!resources.Contains(toResource)) resources.Add(toResource);
        }
        e.Set("resourceIds", J.Arr(resources));
        e.Set("startTime", b.S("startTime"));
        e.Set("endTime", b.S("endTime"));
        e.Set("isAllDay", b.B("isAllDay"));
        if (copy)
        {
            e.Set("id", 0);
            e.Set("createTime", J.IsoUtc(DateTime.UtcNow));
            e.Set("createUserId", c.User!.UserId);
        }
        e.Set("modifyTime", J.IsoUtc(DateTime.UtcNow));
        Save(c, e);
        return Reply.Ok(Appointment(c, e));
    }

    static Reply QuickCreate(Call c)
    {
        var b = c.BodyObj;
        var entity = Entities.Find(c.Store, b.I("currentEntityId"));
        var type = c.Store.Coll(Meta.Coll("event-types")).Get(b.I("eventTypeId"));
        var e = new JsonObject
        {
            ["subject"] = entity is not null ? Entities.Header(entity).S("fileAs") : type?.S("name") ?? "",
            ["calendarId"] = b.I("calendarId"), ["startTime"] = b.S("startTime"), ["endTime"] = b.S("endTime"),
            ["isAllDay"] = b.B("isAllDay"), ["eventTypeId"] = b.I("eventTypeId"),
            ["eventStatusId"] = Calendar(c, b.I("calendarId"))?.I("defaultEventStatusId") ?? 0,
            ["entityIds"] = entity is null ? new JsonArray() : new JsonArray(b.I("currentEntityId")),
            ["resourceIds"] = b.I("selectedResourceEntityId") > 0 ? new JsonArray(b.I("selectedResourceEntityId")) : new JsonArray(),
            ["createTime"] = J.IsoUtc(DateTime.UtcNow), ["createUserId"] = c.User!.UserId,
        };
        // With default roles on the calendar, the included ones (all when none are named) fill the event's parties, each
        // from its source: 1 the signed-in user, 2 the current entity, 3 the selected resource.
        if (CalendarRoles(c, Calendar(c, b.I("calendarId"))) is { Count: > 0 } roles)
        {
            var included = b.P("includedRoleIds") is JsonArray named ? J.Ints(named) : null;
            var resourceRoles = J.Ints(c.S.Seed.P("resourceEventRoleIds"));
            var parties = roles.Where(r => included is null || included.Contains(r.I("id")))
                .Select(r => (Role: r.I("eventRoleId"), Id: r.I("entityValueSourceId") switch
                {
                    1 => c.User!.EntityId, 2 => entity is null ? 0 : b.I("currentEntityId"), 3 => b.I("selectedResourceEntityId"), _ => 0,
                })).Where(p => p.Id > 0).ToList();
            e["resourceIds"] = J.Arr(parties.Where(p => resourceRoles.Contains(p.Role)).Select(p => p.Id).Distinct());
            e["entityIds"] = J.Arr(parties.Where(p => !resourceRoles.Contains(p.Role)).Select(p => p.Id).Distinct());
        }
        if (entity?.A("addressDtos").Objs().FirstOrDefault() is { } address)
        {
            e["location"] = Entities.AddressLine(address);
            e["entityAddressId"] = address.I("id");
        }
        Save(c, e);
        return Reply.Ok(Appointment(c, e));
    }

    /// <summary>POST/PUT event: a NewEventDto or EventInformationDto onto the event.</summary>
    static Reply FromInformation(Call c, JsonObject e, JsonObject b, bool isNew)
    {
        e.Set("subject", b.S("name") ?? b.S("eventName") ?? e.S("subject") ?? "");
        var start = b.S("startTime") is { } st && b.S("startDate") is { } sd ? sd + "T" + st : b.S("startTime");
        var end = b.S("endTime") is { } et && b.S("endDate") is { } ed ? ed + "T" + et : b.S("endTime");
        if (start is not null) e.Set("startTime", J.Time(start) is DateTime s ? J.Iso(s) : start);
        if (end is not null) e.Set("endTime", J.Time(end) is DateTime en ? J.Iso(en) : end);
        if (b.O("eventType").I("id") > 0) e.Set("eventTypeId", b.O("eventType").I("id"));
        if (b.O("eventStatus").I("id") > 0) e.Set("eventStatusId", b.O("eventStatus").I("id"));
        if (b.P("priority") is not null) e.Set("priorityId", b.O("priority").I("id"));
        if (b.P("notes") is not null) e.Set("description", b.S("notes"));
        if (b.P("memo") is not null) e.Set("internalMemo", b.S("memo"));
        if (b.P("entityAddressId") is not null) e.Set("entityAddressId", b.I("entityAddressId"));
        foreach (var flag in new[] { "isComplete", "isLocked", "isCancelled", "isTentative", "isConfirmed" })
            if (b.P(flag) is not null) e.Set(flag, b.B(flag));
        if (b.P("eventEntities") is JsonArray parties)
        {
            // Parties whose role is a resource role (seed "resourceEventRoleIds") are the event's resources.
            var resourceRoles = J.Ints(c.S.Seed.P("resourceEventRoleIds"));
            var list = parties.Objs().Select(p => (Role: p.O("eventRole").I("id"), Id: p.O("entity").I("id"))).Where(p => p.Id > 0).ToList();
            e.Set("resourceIds", J.Arr(list.Where(p => resourceRoles.Contains(p.Role)).Select(p => p.Id)));
            e.Set("entityIds", J.Arr(list.Where(p => !resourceRoles.Contains(p.Role)).Select(p => p.Id)));
        }
        if (isNew)
        {
            e.Set("createTime", J.IsoUtc(DateTime.UtcNow));
            e.Set("createUserId", c.User!.UserId);
            if (!e.Has("resourceIds")) e.Set("resourceIds", new JsonArray());
            if (!e.Has("entityIds")) e.Set("entityIds", new JsonArray());
        }
        e.Set("modifyTime", J.IsoUtc(DateTime.UtcNow));
        Save(c, e);
        return Reply.Ok(Information(c, e));
    }

    static string Name(Call c, int entityId) => Entities.Find(c.Store, entityId) is { } d ? Entities.Header(d).S("fileAs") ?? "" : "";

    public static JsonObject Appointment(Call c, JsonObject e)
    {
        var type = c.Store.Coll(Meta.Coll("event-types")).Get(e.I("eventTypeId"));
        var customers = J.Ints(e.P("entityIds"));
        var address = customers.Select(id => Entities.Find(c.Store, id)).Where(d => d is not null)
            .SelectMany(d => d!.A("addressDtos").Objs())
            .FirstOrDefault(a => e.I("entityAddressId") == 0 || a.I("id") == e.I("entityAddressId"));
        var roles = customers.Select(id => (JsonNode?)new JsonObject { ["roleName"] = RoleName(c, false), ["entityName"] = Name(c, id), ["entityId"] = id })
            .Concat(J.Ints(e.P("resourceIds")).Select(id => (JsonNode?)new JsonObject { ["roleName"] = RoleName(c, true), ["entityName"] = Name(c, id), ["entityId"] = id }));
        return new JsonObject
        {
            ["id"] = e.I("id"), ["subject"] = e.S("subject") ?? "", ["startTime"] = e.S("startTime"), ["endTime"] = e.S("endTime"),
            ["isAllDay"] = e.B("isAllDay"), ["description"] = e.S("description"), ["internalMemo"] = e.S("internalMemo"),
            ["roles"] = J.Arr(roles), ["location"] = e.S("location"), ["resourceIds"] = J.Arr(J.Ints(e.P("resourceIds"))),
            ["eventTypeName"] = type?.S("name"), ["eventTypeId"] = e.I("eventTypeId"),
            ["barColor"] = type?.S("barColor"), ["backColor"] = type?.S("backColor"),
            ["adornments"] = J.Arr(Adornments(c, e)), ["tiles"] = new JsonArray(),
            ["isComplete"] = e.B("isComplete"), ["isCancelled"] = e.B("isCancelled"), ["isConfirmed"] = e.B("isConfirmed"),
            ["isTentative"] = e.B("isTentative"), ["isLocked"] = e.B("isLocked"),
            ["latitude"] = address?.P("latitude")?.DeepClone(), ["longitude"] = address?.P("longitude")?.DeepClone(),
            ["locationAddress"] = address is null ? null : Entities.AddressLine(address),
            ["customerName"] = customers.Count > 0 ? Name(c, customers[0]) : null,
        };
    }

    internal static JsonObject? Role(Call c, bool resource)
    {
        var resourceRoles = J.Ints(c.S.Seed.P("resourceEventRoleIds"));
        return c.Store.Coll("event/roles").Items.FirstOrDefault(r => resourceRoles.Contains(r.I("id")) == resource);
    }

    static string RoleName(Call c, bool resource) => Role(c, resource)?.S("name") ?? "";

    public static JsonObject Information(Call c, JsonObject e)
    {
        var start = e.T("startTime") ?? DateTime.Today;
        var end = e.T("endTime") ?? start;
        var parties = J.Ints(e.P("entityIds")).Select(id => (Id: id, Resource: false))
            .Concat(J.Ints(e.P("resourceIds")).Select(id => (Id: id, Resource: true)));
        return new JsonObject
        {
            ["createUserId"] = e.I("createUserId"), ["createTime"] = e.S("createTime"), ["modifyTime"] = e.S("modifyTime"),
            ["eventCount"] = 1, ["eventId"] = e.I("id"),
            ["startDate"] = J.Date(start), ["startTime"] = start.ToString("HH:mm:ss"),
            ["endDate"] = J.Date(end), ["endTime"] = end.ToString("HH:mm:ss"),
            ["startDateSet"] = e.S("startTime") is not null, ["endDateSet"] = e.S("endTime") is not null,
            ["eventType"] = c.Store.Coll(Meta.Coll("event-types")).Get(e.I("eventTypeId"))?.DeepClone() ?? new JsonObject { ["id"] = e.I("eventTypeId") },
            ["eventName"] = e.S("subject") ?? "",
            ["priority"] = c.Store.Coll(Meta.Alias("event/priorities")).Get(e.I("priorityId"))?.DeepClone(),
            ["eventStatus"] = c.Store.Coll(Meta.Coll("event-statuses")).Get(e.I("eventStatusId"))?.DeepClone() ?? new JsonObject { ["id"] = e.I("eventStatusId") },
            ["eventEntities"] = J.Arr(parties.Select(p => (JsonNode?)new JsonObject
            {
                ["id"] = p.Id, ["eventId"] = e.I("id"), ["eventRole"] = Role(c, p.Resource)?.DeepClone(),
                ["entity"] = Entities.Lite(Entities.Find(c.Store, p.Id)),
            })),
            ["entityAddressId"] = e.P("entityAddressId")?.DeepClone(),
            ["eventOrderIds"] = J.Arr(c.Store.Coll(Orders.Coll).Items.Where(o => o.I("eventId") == e.I("id")).Select(o => o.I("id"))),
            ["notes"] = e.S("description"), ["memo"] = e.S("internalMemo"),
            ["isComplete"] = e.B("isComplete"), ["isLocked"] = e.B("isLocked"), ["isCancelled"] = e.B("isCancelled"),
            ["isTentative"] = e.B("isTentative"), ["isConfirmed"] = e.B("isConfirmed"),
        };
    }

    /// <summary>Puts the template on each event that lacks it and takes it off each that has it; answers the events' adornments.</summary>
    static Reply ToggleAdornment(Call c)
    {
        int template = c.BodyObj.I("templateId");
        if (c.Store.Coll(AdornmentTemplates).Get(template) is null) return Reply.Error(404, $"No adornment {template}.");
        var rows = new List<JsonNode?>();
        foreach (var id in J.Ints(c.BodyObj.P("eventIds")))
        {
            if (c.Store.Coll(Coll).Get(id)?.Clone() is not { } e) continue;
            var on = J.Ints(e.P("adornmentTemplateIds"));
            if (!on.Remove(template)) on.Add(template);
            e.Set("adornmentTemplateIds", J.Arr(on.Select(t => (JsonNode?)t)));
            Save(c, e);
            rows.AddRange(Adornments(c, e));
        }
        return Reply.Ok(J.Arr(rows));
    }

    const string AdornmentTemplates = "scheduler/adornments/templates";

    /// <summary>An event's adornments, each drawn as its template says.</summary>
    static IEnumerable<JsonNode?> Adornments(Call c, JsonObject e) =>
        J.Ints(e.P("adornmentTemplateIds")).Select(id => c.Store.Coll(AdornmentTemplates).Get(id)).Where(t => t is not null)
            .Select(t => (JsonNode?)new JsonObject
            {
                ["eventId"] = e.I("id"), ["eventAdornmentTemplateId"] = t!.I("id"), ["xoffset"] = t.I("xoffset"), ["yoffset"] = t.I("yoffset"),
                ["location"] = t.S("location"), ["alignment"] = t.S("alignment"), ["text"] = t.S("text"),
                ["backColor"] = t.I("backColor"), ["foreColor"] = t.I("foreColor"),
                ["imageData"] = (t.P("imageData") ?? c.Store.Coll("scheduler/adornments/images").Get(t.I("imageId"))?.P("imageData"))?.DeepClone(),
            }).ToList();

    /// <summary>A calendar's default event roles as saved in Maintenance > Calendars, numbered by their place.</summary>
    static List<JsonObject> CalendarRoles(Call c, JsonObject? cal) => cal.A("roles").Objs().Select((r, i) => new JsonObject
    {
        ["id"] = i + 1, ["eventRoleId"] = r.I("eventRoleId"),
        ["eventRoleName"] = c.Store.Coll("event/roles").Get(r.I("eventRoleId"))?.S("name") ?? "",
        ["entityValueSourceId"] = r.I("entityValueSourceId"),
        ["entityValueSourceName"] = c.S.Seed.O("calendarMaintenance").A("entityValueSources").Objs()
            .FirstOrDefault(s => s.I("id") == r.I("entityValueSourceId"))?.S("name") ?? "",
        ["entityFilterId"] = 0,
    }).ToList();

    /// <summary>The calendar with its resources (its resourceEntityIds), its default event roles and the event types to
    /// offer (its default event types; without that list, its one default event type, as its Maintenance form reads it).</summary>
    static Reply CalendarDetail(Call c)
    {
        var cal = Calendar(c, c.ArgI("calendarId"));
        if (cal is null) return Reply.Error(404, $"No calendar {c.ArgI("calendarId")}.");
        var resources = J.Ints(cal.P("resourceEntityIds")).Select(id => Entities.Find(c.Store, id)).Where(d => d is not null)
            .Select(d => (JsonNode?)new JsonObject
            {
                ["id"] = Entities.Header(d!).I("id"), ["name"] = Entities.Header(d!).S("name") ?? "",
                ["fileAs"] = Entities.Header(d!).S("fileAs") ?? "", ["color"] = d!.O("employeeCardDto").S("mapColor") ?? "",
                ["companyIds"] = J.Arr(d!.A("companyDtos").Objs().Select(x => x.I("companyId"))),
            });
        return Reply.Ok(new JsonObject
        {
            ["calendar"] = cal.DeepClone(),
            ["resources"] = J.Arr(resources),
            ["defaultEventRoles"] = J.Arr(CalendarRoles(c, cal)),
            ["defaultEventTypes"] = J.Arr(c.Store.Coll(Meta.Coll("event-types")).Items
                .Where(t => J.Ints(cal.P("defaultEventTypeIds") ?? J.Arr([cal.I("defaultEventTypeId")])).Contains(t.I("id")))
                .Select(t => (JsonNode?)new JsonObject { ["id"] = t.I("id"), ["name"] = t.S("name") })),
            ["filter"] = new JsonObject(),
        });
    }
}
