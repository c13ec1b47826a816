using System;

namespace Galtaro.Data.Dto.Pipelines;

/// <summary>
/// The pause affordance, uniform across the app: a date with a reason. CreateToDo
/// files the dated follow-up straight into the shared To-Do list.
/// </summary>
public class OpportunityPauseRequestDto
{
    public DateTime Until { get; set; }
    public string? Note { get; set; }
    /// <summary>
    /// False by default, so a pause files no follow-up unless asked.
    /// </summary>
    public bool CreateToDo { get; set; }
    public string? ToDoName { get; set; }
}
