/*
 * Names the three kinds of surface an appointment can be drawn as.
 */
namespace Uno.Scheduler.Rendering;

public enum AppointmentSurface
{
    Timed,
    Chip,
    Bar,
}
