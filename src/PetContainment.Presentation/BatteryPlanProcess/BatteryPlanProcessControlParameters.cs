/*
 * Bundles the process-date state and selected-company feed that AutoRenewModel's constructor
 * takes.
 */
using System;
using System.Collections.Generic;
using Uno.Extensions.Reactive;

namespace PetContainment.Presentation.BatteryPlanProcess;

public record BatteryPlanProcessControlParameters(
    IState<DateTimeOffset> ProcessDate,
    IFeed<IReadOnlyList<int>> SelectedCompanyIds);
