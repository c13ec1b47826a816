/*
 * Wraps AI spend DTOs in display rows whose properties turn provider key, tenant and per-feature
 * figures into text, all formatted with the culture held on AiSpendControl. Each row keeps its DTO
 * and rebuilds the text on every read.
 */
using System;
using Galtaro.Data.Dto.Ai;

namespace Galtaro.Shell.Presentation.Administration;

/// <summary>One tenant choice for the AI spend forms.</summary>
public sealed record AiTenantChoice(int TenantId, string Name);

/// <summary>
/// One AI provider key row: its position, name, state and cost.
/// </summary>
public sealed class AiKeyRow
{
    private readonly AiKeyStatusDto dto;
    private readonly decimal? cost;

    public AiKeyRow(AiKeyStatusDto dto, decimal? cost)
    {
        this.dto = dto;
        this.cost = cost;
    }

    /// <summary>
    /// A position of zero or less shows blank, so 3 reads "3." and 0 reads nothing.
    /// </summary>
    public string PositionText => dto.Position <= 0 ? string.Empty : $"{dto.Position}.";

    public string Name => dto.Name;

    /// <summary>
    /// The exhausted date is treated as UTC whatever its Kind. An unconfigured key named "mock"
    /// explains the fallback instead of "No key set".
    /// </summary>
    public string StateText =>
        dto.IsConfigured
            ? dto.ExhaustedUntil is { } until
                // Resting until a later date; shown in the viewer's own time.
                ? "Out of credits until " + DateTime.SpecifyKind(until, DateTimeKind.Utc).ToLocalTime().ToString("MMM d", AiSpendControl.Culture)
                : "In use"
            : dto.Name == "mock"
                ? "No keys configured: answers come from the mock"
                : "No key set";

    /// <summary>
    /// A missing cost shows blank rather than a zero amount.
    /// </summary>
    public string CostText => cost is { } amount ? amount.ToString("C2", AiSpendControl.Culture) : string.Empty;
}

public sealed class AiTenantRow
{
    private readonly AiTenantSpendDto dto;

    public AiTenantRow(AiTenantSpendDto dto) => this.dto = dto;

    public string NameText => dto.IsHeld ? dto.TenantName + " (paused)" : dto.TenantName;

    /// <summary>
    /// A plan name wins; without one, included credits mark a custom allowance, otherwise "No
    /// plan".
    /// </summary>
    public string PlanText => dto.PlanName ?? (dto.IncludedCredits.HasValue ? "Custom" : "No plan");

    public string CallsText => dto.Calls.ToString("N0", AiSpendControl.Culture);

    /// <summary>
    /// With an allowance, bought credits add to it: 1200 used, 1000 included and 500 bought gives
    /// "1,200 / 1,500" under comma grouping. Without one, only the used count shows.
    /// </summary>
    public string CreditsText =>
        dto.IncludedCredits is not { } included
            ? dto.CreditsUsed.ToString("N0", AiSpendControl.Culture)
            : dto.CreditsUsed.ToString("N0", AiSpendControl.Culture) + " / " + (included + dto.CreditsBought).ToString("N0", AiSpendControl.Culture);

    public string CostText => dto.CostUsd.ToString("C2", AiSpendControl.Culture);

    public string BilledText => dto.BilledUsd.ToString("C2", AiSpendControl.Culture);

    public string MarginText => dto.MarginUsd.ToString("C2", AiSpendControl.Culture);
}

/// <summary>
/// One feature row under a tenant's spend: its name, calls and cost.
/// </summary>
public sealed class AiFeatureSpendRow
{
    private readonly AiFeatureSpendDto dto;

    public AiFeatureSpendRow(AiFeatureSpendDto dto) => this.dto = dto;

    public string Name => dto.Name;

    public string CallsText => dto.Calls.ToString("N0", AiSpendControl.Culture);

    /// <summary>
    /// C2 rounds the cost to two decimals in the culture's currency format.
    /// </summary>
    public string CostText => dto.CostUsd.ToString("C2", AiSpendControl.Culture);
}
