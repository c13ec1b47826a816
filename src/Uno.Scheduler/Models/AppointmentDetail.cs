/*
 * Holds one label/value pair; both default to empty strings, so a row built with the parameterless
 * constructor never carries null.
 */
namespace Uno.Scheduler.Models;

/// <summary>Two-column row in an appointment tooltip.</summary>
public sealed class AppointmentDetail
{
    public string Label { get; set; } = string.Empty;
    public string Value { get; set; } = string.Empty;

    public AppointmentDetail() { }

    public AppointmentDetail(string label, string value)
    {
        Label = label;
        Value = value;
    }
}
