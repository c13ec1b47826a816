/*
 * A named adornment template: x and y offsets, text, integer back and fore colors, an image id
 * with its bytes, and location and alignment codes.
 */
namespace Galtaro.Data.Dto.Scheduler;

public class AdornmentTemplateDto
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public int Xoffset { get; set; }
    public int Yoffset { get; set; }
    /// <summary>
    /// Text and ImageData start as null despite their non-nullable types, so they must be set
    /// before they are read.
    /// </summary>
    public string Text { get; set; } = null!;
    public int BackColor { get; set; }
    public int ForeColor { get; set; }
    public int ImageId { get; set; }
    public byte[] ImageData { get; set; } = null!;
    public string Location { get; set; } = "L";
    public string Alignment { get; set; } = "N";
}
