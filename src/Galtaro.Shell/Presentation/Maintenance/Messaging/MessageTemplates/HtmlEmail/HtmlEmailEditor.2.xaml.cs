/*
 * Holds a fixed palette of twelve named, fully opaque colours as static data for this part of the
 * HTML email editor control.
 */
namespace Galtaro.Shell.Presentation.Maintenance.Messaging.MessageTemplates.HtmlEmail
{
    public sealed partial class HtmlEmailEditor : global::Microsoft.UI.Xaml.Controls.UserControl
    {
        /// <summary>
        /// Every entry uses alpha 0xFF, so each colour is opaque. The initializer labels its first
        /// element Label, but the field's declared tuple type wins, so code reads the elements as
        /// Name and Value. Entries keep their listed order, starting with Black.
        /// </summary>
        private static readonly (string Name, global::Windows.UI.Color Value)[] Swatches = new (string Label, Windows.UI.Color Value)[] {
                    ("Black", Windows.UI.Color.FromArgb(0xFF, 0x20, 0x20, 0x20)), ("Gray", Windows.UI.Color.FromArgb(0xFF, 0x6B, 0x6B, 0x6B)),
                    ("Red", Windows.UI.Color.FromArgb(0xFF, 0xC4, 0x2B, 0x1C)), ("Orange", Windows.UI.Color.FromArgb(0xFF, 0xCA, 0x50, 0x10)),
                    ("Green", Windows.UI.Color.FromArgb(0xFF, 0x10, 0x7C, 0x10)), ("Blue", Windows.UI.Color.FromArgb(0xFF, 0x00, 0x5F, 0xB8)),
                    ("Purple", Windows.UI.Color.FromArgb(0xFF, 0x88, 0x17, 0x98)), ("Teal", Windows.UI.Color.FromArgb(0xFF, 0x03, 0x83, 0x87)),
                    ("Brown", Windows.UI.Color.FromArgb(0xFF, 0x8E, 0x56, 0x2E)), ("Navy", Windows.UI.Color.FromArgb(0xFF, 0x1F, 0x3A, 0x68)),
                    ("Pink", Windows.UI.Color.FromArgb(0xFF, 0xBF, 0x00, 0x77)), ("Gold", Windows.UI.Color.FromArgb(0xFF, 0x98, 0x6F, 0x0B)),
                };
    }
}
