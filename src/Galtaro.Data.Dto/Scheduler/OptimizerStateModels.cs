/*
 * Defines the flexibility rules the optimizer works with and their display labels. The enum is
 * read and written in JSON by its name rather than its number.
 */
using System.Text.Json.Serialization;

namespace Galtaro.Data.Dto.Scheduler;

[JsonConverter(typeof(JsonStringEnumConverter<FlexibilityOptimizerRule>))]
public enum FlexibilityOptimizerRule
{
    AmOnly = 0,
    PmOnly = 1,
    AllDay = 2,
    TimeLocked = 3,
    WaitList = 4
}

public static class FlexibilityOptimizerRules
{
    /// <summary>
    /// A null or unlisted rule gets the label "Any time that day".
    /// </summary>
    public static string Label(FlexibilityOptimizerRule? rule) => rule switch
    {
        FlexibilityOptimizerRule.AmOnly => "AM only",
        FlexibilityOptimizerRule.PmOnly => "PM only",
        FlexibilityOptimizerRule.AllDay => "All day",
        FlexibilityOptimizerRule.TimeLocked => "Time locked",
        FlexibilityOptimizerRule.WaitList => "Wait list for sooner",
        _ => "Any time that day"
    };
}
