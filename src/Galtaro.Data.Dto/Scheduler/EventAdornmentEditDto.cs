/*
 * An editable adornment row on an event: its own id, the event and template ids, placement codes
 * and offsets, text, integer colors, and an image id with its bytes.
 */
namespace Galtaro.Data.Dto.Scheduler;

public class EventAdornmentEditDto
{ // Scheduler event adornments
    public int Id { get; set; }
    public int EventId { get; set; }
    public int EventAdornmentTemplateId { get; set; }
    public int Xoffset { get; set; }
    public int Yoffset { get; set; }
    public string Location { get; set; } = "L";
    public string Alignment { get; set; } = "N";
    public string Text { get; set; } = null!;
    public int BackColor { get; set; }
    public int ForeColor { get; set; }
    public int ImageId { get; set; }
    public byte[] ImageData { get; set; } = null!;
}
