namespace Galtaro.Components.Scheduler.Models;

/// <summary>
/// A label/value pair describing an appointment.
/// </summary>
public sealed class AppointmentDetail
{
    public string Label { get; set; } = string.Empty;

    public string Value { get; set; } = string.Empty;

    public AppointmentDetail() { }

    public AppointmentDetail(string label, string value)
    {
        // Arguments are stored as given, so a null can replace the empty-string defaults.
        Label = label;
        Value = value;
    }
}
