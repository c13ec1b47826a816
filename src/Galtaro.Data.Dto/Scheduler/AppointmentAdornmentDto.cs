/*
 * One adornment placed on an event: the event and template ids, offsets, location and alignment
 * codes, text, integer colors and image bytes.
 */
namespace Galtaro.Data.Dto.Scheduler;

public class AppointmentAdornmentDto
{
    public int EventId { get; set; }
    public int EventAdornmentTemplateId { get; set; }
    public int Xoffset { get; set; }
    public int Yoffset { get; set; }
    public string Location { get; set; } = "L";
    public string Alignment { get; set; } = "N";
    public string Text { get; set; } = null!;
    public int BackColor { get; set; }
    public int ForeColor { get; set; }
    public byte[] ImageData { get; set; } = null!;
}
