using System;
using System.Collections.Generic;

namespace Galtaro.Data.Dto.Reporting;

// A tenant audience-gate option for the admin list endpoint.
// Name is the tenant's display label.
public sealed record TenantGateOption
{
    public string TenantKey { get; init; } = string.Empty;
    public string Name { get; init; } = string.Empty;
}

// A company audience-gate option for the admin list endpoint.
public sealed record CompanyGateOption
{
    /// <summary>
    /// Carries the tenant key so the editor can group or filter company options under their tenant.
    /// </summary>
    public string TenantKey { get; init; } = string.Empty;
    public int CompanyId { get; init; }
    public string Name { get; init; } = string.Empty;
    public string Label { get; init; } = string.Empty;
}

// The full audience-gate set for one report -- the create/edit reply
// shape. A report with none of all three lists is ungated.
public sealed record ReportGateSet
{
    /// <summary>
    /// Each list defaults to an empty array rather than null, so the counts in IsUngated never hit
    /// a null list.
    /// </summary>
    public IReadOnlyList<CapabilityGate> Capabilities { get; init; } = Array.Empty<CapabilityGate>();
    public IReadOnlyList<TenantGate> Tenants { get; init; } = Array.Empty<TenantGate>();
    public IReadOnlyList<CompanyGate> Companies { get; init; } = Array.Empty<CompanyGate>();

    /// <summary>
    /// Ungated only when all three lists are empty; a single capability, tenant or company entry
    /// gates the report.
    /// </summary>
    public bool IsUngated => this.Capabilities.Count == 0
        && this.Tenants.Count == 0
        && this.Companies.Count == 0;
}

// One capability that gates a report. CreateTime is the date the
// gate was granted.
public sealed record CapabilityGate
{
    public int CapabilityId { get; init; }
    public DateTime CreateTime { get; init; }
}

// One tenant that gates a report. CreateTime is the date the gate
// was granted.
public sealed record TenantGate
{
    public string TenantKey { get; init; } = string.Empty;
    public DateTime CreateTime { get; init; }
}

// One company that gates a report. CreateTime is the date the gate
// was granted.
public sealed record CompanyGate
{
    /// <summary>
    /// A company gate pairs the tenant key with the company id, since the id alone is not checked
    /// against a tenant here.
    /// </summary>
    public string TenantKey { get; init; } = string.Empty;
    public int CompanyId { get; init; }
    public DateTime CreateTime { get; init; }
}
