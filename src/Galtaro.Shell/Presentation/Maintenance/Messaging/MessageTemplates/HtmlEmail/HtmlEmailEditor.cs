using System.Globalization;
using System.IO;

using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

using Windows.UI;

using Galtaro.Data.Dto.MessageTemplates;

using static Galtaro.Data.Dto.MessageTemplates.EmailHtml;

namespace Galtaro.Shell.Presentation.Maintenance.Messaging.MessageTemplates.HtmlEmail;

/// <summary>
/// A small rich-text editor for the message compositor's email body: bold /
/// italic / underline, text size, text colour, alignment, indent and
/// bulleted / numbered lists.
/// </summary>
public sealed partial class HtmlEmailEditor : UserControl
{
    /// <summary>Every picture is stored no wider than this, whatever its display size.</summary>
    public const int MaxStoredWidth = 1200;

    /// <summary>The width a picture is <i>displayed</i> at when the picker hasn't placed it.</summary>
    public const int DefaultDisplayWidth = 600;

    bool _loading;
    /// <summary>
    /// The editor's base size in points. Size multipliers and the HTML writer both scale from it.
    /// </summary>
    float _defaultSize;
    Color _defaultColor;

    /// <summary>Raised shortly after the text changes (debounced by the host).</summary>
    public event EventHandler? ContentChanged;

    /// <summary>Raised when the text box takes focus, so the host knows what the
    /// field palette's <i>Insert existing</i> button should write into.</summary>
    public event EventHandler? EditorFocused;

    /// <summary>Loads a picture's bytes from the system, by id. Null = no loader, so
    /// a picture embedded from earlier can't be shown.</summary>
    public Func<int, Task<MessageTemplateImageDto?>>? LoadImage { get; set; }

    /// <summary>Uploads a prepared picture; the reply carries the id to embed.</summary>
    public Func<MessageTemplateImageDto, Task<MessageTemplateImageDto?>>? UploadImage { get; set; }

    // The pictures of the loaded body and the inserted ones, by id — their bytes,
    // and the width/height a picture falls back to when its img names no size.
    readonly Dictionary<int, RichEditHtmlReader.Picture> _pictures = new();

    // The *displayed* size of every picture currently in the document — a loaded
    // one's own width/height (else the picture's), an inserted one fitted to
    // DefaultDisplayWidth. Saving writes exactly this size.
    readonly Dictionary<int, (int Width, int Height)> _displaySizes = new();

    /// <summary>
    /// The names double as the accessible name, the tooltip and the "HtmlEditorColor" automation id
    /// suffix, so renaming one changes the automation id.
    /// </summary>
    static readonly (string Name, Color Color)[] Swatches =
    {
        ("Black", Color.FromArgb(255, 31, 31, 31)),
        ("Grey", Color.FromArgb(255, 102, 102, 102)),
        ("White", Color.FromArgb(255, 255, 255, 255)),
        ("Red", Color.FromArgb(255, 204, 0, 0)),
        ("Orange", Color.FromArgb(255, 230, 126, 34)),
        ("Yellow", Color.FromArgb(255, 230, 181, 0)),
        ("Green", Color.FromArgb(255, 46, 125, 50)),
        ("Blue", Color.FromArgb(255, 25, 118, 210)),
        ("Purple", Color.FromArgb(255, 106, 27, 154)),
    };

    public HtmlEmailEditor()
    {
        InitializeComponent();

        var format = Box.Document.GetDefaultCharacterFormat();
        // When the document reports no default size, the box's FontSize (in pixels) is converted
        // to points at 0.75 pt per px. For example, 14.667 px becomes 11 pt. Sizes and saving both
        // scale from this value.
        _defaultSize = format.Size > 0 ? format.Size : (float)(Box.FontSize * 0.75);
        _defaultColor = format.ForegroundColor;

        foreach (var (name, color) in Swatches)
        {
            var swatch = new Button
            {
                Style = (Style)Resources["SwatchButtonStyle"],
                Background = new SolidColorBrush(color),
                Tag = color,
            };

            // Gives each colour-only button a readable name for screen readers and UI automation.
            AutomationProperties.SetName(swatch, name);
            AutomationProperties.SetAutomationId(swatch, "HtmlEditorColor" + name);
            ToolTipService.SetToolTip(swatch, name);
            swatch.Click += Swatch_Click;
            SwatchGrid.Children.Add(swatch);
        }

        // Fired on every focus so the host can retarget "Insert existing" to this editor.
        Box.GotFocus += (_, _) => EditorFocused?.Invoke(this, EventArgs.Empty);
    }

    private void Box_TextChanged(object sender, RoutedEventArgs e) => RaiseChanged();

    void ShowError(string message)
    {
        ErrorText.Text = message;
        ErrorText.Visibility = Visibility.Visible;
    }

    /// <summary>Applies a change to the text box's selection, then refocuses it and reports it.</summary>
    void Format(Action<ITextSelection> apply)
    {
        // A formatting failure is shown but doesn't stop the refocus and the change report, so the
        // host still re-reads the document.
        try
        {
            apply(Box.Document.Selection);
        }
        catch (Exception ex)
        {
            ShowError(ex.Message);
        }

        Box.Focus(FocusState.Programmatic);
        RaiseChanged();
    }

    void Bold_Click(object sender, RoutedEventArgs e) =>
        Format(s => s.CharacterFormat.Bold = FormatEffect.Toggle);

    void Italic_Click(object sender, RoutedEventArgs e) =>
        Format(s => s.CharacterFormat.Italic = FormatEffect.Toggle);

    void Underline_Click(object sender, RoutedEventArgs e) =>
        Format(s => s.CharacterFormat.Underline = s.CharacterFormat.Underline == UnderlineType.Single
            ? UnderlineType.None
            : UnderlineType.Single);

    void Size_Click(object sender, RoutedEventArgs e)
    {
        if (sender is not MenuFlyoutItem item ||
            item.Tag is not string text ||
            !float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var multiplier))
            return;

        // Sizes snap to the nearest half point, so a multiplier never yields odd fractions. With a
        // default of 11 pt, "1.5" gives 16.5 pt, and "1.3" gives 14.3 → 28.6 → 29 → 14.5 pt.
        var size = (float)Math.Round(_defaultSize * multiplier * 2, MidpointRounding.AwayFromZero) / 2;

        Format(s => s.CharacterFormat.Size = size);
    }

    /// <summary>Gets the current contents as HTML — only what that that template display needs.</summary>
    public string GetHtml() => new RichEditHtmlWriter(Box.Document, _defaultSize, _displaySizes).Write();

    /// <summary>Loads HTML, replacing whatever was there. A picture that can't be loaded
    /// is reported, and the editor says it will be dropped on saving.</summary>
    public async Task SetHtmlAsync(string html)
    {
        // While set, RaiseChanged is silent, so filling the document doesn't report an edit to the
        // host. It is cleared only from the low-priority callback in finally, after the box's own
        // TextChanged events have run.
        _loading = true;
        ErrorText.Visibility = Visibility.Collapsed;

        try
        {
            // The referenced pictures (by `<img src>`) not known yet are fetched, so
            // they can be shown.
            List<int> missing = EmailHtml.ImageIds(html).Where(id => !_pictures.ContainsKey(id)).ToList();

            if (missing.Count > 0 && LoadImage is not null)
            {
                Busy.IsActive = true;
                
                foreach (var id in missing)
                {
                    try
                    {
                        var image = await LoadImage(id);
                        
                        // A reply with no bytes is not recorded. The reader then finds no picture
                        // for that id, so it isn't shown, and it is dropped on saving.
                        if (image?.Content is { Length: > 0 } bytes)
                            _pictures[id] = new(id, image.Width, image.Height, image.Content);
                    }
                    catch (Exception ex)
                    {
                        ShowError($"A picture couldn't be loaded ({ex.Message}). It will be dropped if you save.");
                    }
                }
            }

            // A picture stored bigger than the display width is *authored* smaller: take
            // its size from the img itself so the document re-saves it untouched.
            _displaySizes.Clear();
            
            foreach (var token in EmailHtml.Tokenize(html))
            {
                if (token.Kind != TokenKind.StartTag || token.Name != "img" ||
                    !token.Attributes.TryGetValue("src", out var src))
                {
                    continue;
                }
                
                if (EmailHtml.TryGetImageId(src) is not { } id || !_pictures.TryGetValue(id, out var stored))
                {
                    continue;
                }

                // A missing, unparsable, zero or negative width or height in the img falls back to
                // the stored picture's dimension. Each axis falls back on its own.
                var width = int.TryParse(token.Attributes.GetValueOrDefault("width"), out var declaredWidth) && declaredWidth > 0
                    ? declaredWidth
                    : stored.Width;
                var height = int.TryParse(token.Attributes.GetValueOrDefault("height"), out var declaredHeight) && declaredHeight > 0
                    ? declaredHeight
                    : stored.Height;

                _displaySizes[id] = (width, height);
            }

            // Ids not in _pictures resolve to null, which is how the reader learns a picture
            // couldn't be loaded.
            new RichEditHtmlReader(Box.Document, _defaultSize, _defaultColor, id => _pictures.GetValueOrDefault(id))
                .Read(html);

            // Open with the caret at the start, not over everything.
            Box.Document.Selection.SetRange(0, 0);

            try
            {
                // Loading replaced the whole document programmatically — it is not
                // something the sender undid, so it must not sit on it as undoable.
                Box.Document.ClearUndoRedoHistory();
            }
            catch
            {
            }
        }
        finally
        {
            Busy.IsActive = false;

            // Let the asynchronous RichEditBox settle its own handlers before the host starts watching again.
            DispatcherQueue.TryEnqueue(Microsoft.UI.Dispatching.DispatcherQueuePriority.Low, () => _loading = false);
        }
    }

    /// <summary>Types text over the selection, then refocuses the text box and reports it.</summary>
    public void InsertText(string text)
    {
        // Typing replaces any selection, like a keystroke would.
        Box.Document.Selection.TypeText(text);
        Box.Focus(FocusState.Programmatic);
        RaiseChanged();
    }

    void RaiseChanged()
    {
        // Suppressed while SetHtmlAsync is loading.
        if (!_loading)
            ContentChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>Applies the clicked swatch's colour to the selection.</summary>
    private void Swatch_Click(object sender, RoutedEventArgs e)
    {
        // The flyout is closed first so focus can return to the text box in Format.
        ColorFlyout.Hide();

        if (sender is Button { Tag: Color color })
            Format(s => s.CharacterFormat.ForegroundColor = color);
    }

    void AutoColor_Click(object sender, RoutedEventArgs e)
    {
        ColorFlyout.Hide();
        // Returns the selection to the document's own default colour captured at construction, not
        // to a swatch.
        Format(s => s.CharacterFormat.ForegroundColor = _defaultColor);
    }

    void AlignLeft_Click(object sender, RoutedEventArgs e) =>
        Format(s => s.ParagraphFormat.Alignment = ParagraphAlignment.Left);

    void AlignCenter_Click(object sender, RoutedEventArgs e) =>
        Format(s => s.ParagraphFormat.Alignment = ParagraphAlignment.Center);

    void AlignRight_Click(object sender, RoutedEventArgs e) =>
        Format(s => s.ParagraphFormat.Alignment = ParagraphAlignment.Right);

    void Bullets_Click(object sender, RoutedEventArgs e) =>
        Format(s => ToggleList(s, MarkerType.Bullet));

    void Numbers_Click(object sender, RoutedEventArgs e) =>
        Format(s => ToggleList(s, MarkerType.Arabic));

    static void ToggleList(ITextSelection s, MarkerType type)
    {
        var paragraph = s.ParagraphFormat;

        // Any bullet style counts as "already bulleted", but a numbered list must match the type
        // exactly. Pressing the same list button again turns the paragraph back into plain text
        // with no indent.
        if (type == MarkerType.Bullet
            ? RichEditFormats.IsBullet(paragraph.ListType)
            : paragraph.ListType == type)
            RichEditFormats.ApplyPlainParagraph(paragraph, 0);
        else
            RichEditFormats.ApplyList(paragraph, type);
    }

    void Indent_Click(object sender, RoutedEventArgs e) =>
        Format(s =>
        {
            var paragraph = s.ParagraphFormat;

            // List paragraphs ignore Indent; their indent comes from the list formatting.
            if (RichEditFormats.IsList(paragraph.ListType))
                return;

            // Each step adds 18 points.
            RichEditFormats.ApplyPlainParagraph(paragraph, paragraph.LeftIndent + 18);
        });

    void Outdent_Click(object sender, RoutedEventArgs e) =>
        Format(s =>
        {
            var paragraph = s.ParagraphFormat;

            if (RichEditFormats.IsList(paragraph.ListType))
            {
                // Outdenting a list item leaves the list, so it returns to a plain paragraph at
                // indent 0 rather than stepping back 18.
                RichEditFormats.ApplyPlainParagraph(paragraph, 0);
                return;
            }

            // Clamped so the indent never goes below 0.
            RichEditFormats.ApplyPlainParagraph(paragraph, Math.Max(0, paragraph.LeftIndent - 18));
        });

    /// <summary>Shows the address of the existing link, if the selection has one, so
    /// the box reflects what <i>Remove</i> would take away.</summary>
    private void LinkFlyout_Opening(object sender, object e)
    {
        LinkError.Visibility = Visibility.Collapsed;

        string? current = null;

        try
        {
            // RichEdit keeps the link's quotation marks: "\"…\"".
            current = Box.Document.Selection.Link?.Trim().Trim('"');
        }
        catch
        {
            // The selection may not carry one — the box is simply left empty.
        }

        // A blank or whitespace-only link shows as an empty box.
        LinkAddressBox.Text = string.IsNullOrWhiteSpace(current) ? string.Empty : current;
    }

    /// <summary>Applies the link with the keyboard, as the other editors' typed fields do.</summary>
    private void LinkAddressBox_KeyDown(object sender, Microsoft.UI.Xaml.Input.KeyRoutedEventArgs e)
    {
        if (e.Key == Windows.System.VirtualKey.Enter)
        {
            e.Handled = true;
            // Enter applies the link exactly as the Apply button does, and is marked handled so
            // the text box doesn't also act on it.
            ApplyLink_Click(sender, new());
        }
    }

    /// <summary>Sets the selection as a link to what was typed — a selection left
    /// empty takes the address itself as its text, since a link must have some.</summary>
    private void ApplyLink_Click(object sender, RoutedEventArgs e)
    {
        var address = NormalizeLink(LinkAddressBox.Text);

        if (address is null)
        {
            LinkError.Text = "Enter a web address (https://…) or an email address.";
            LinkError.Visibility = Visibility.Visible;
            return;
        }

        var selection = Box.Document.Selection;

        if (selection.Length == 0)
        {
            // `mailto:` is an authoring convenience only: the plain address is what
            // is left in the text.
            selection.TypeText(address.StartsWith("mailto:", StringComparison.OrdinalIgnoreCase)
                ? address[7..]
                : address);

            // Re-select what was just typed, so the link lands on the address itself.
            var end = selection.EndPosition;

            selection.SetRange(end - (address.StartsWith("mailto:", StringComparison.OrdinalIgnoreCase)
                ? address.Length - 7
                : address.Length), end);
        }

        LinkFlyout.Hide();
        // The address is wrapped in quotation marks, matching the form LinkFlyout_Opening strips
        // off when reading a link back.
        Format(s => s.Link = "\"" + address + "\"");
    }

    /// <summary>Takes the link off the selection, keeping the text.</summary>
    private void RemoveLink_Click(object sender, RoutedEventArgs e)
    {
        LinkFlyout.Hide();
        
        Format(s =>
        {
            try
            {
                // An empty string removes the link but leaves the text in place.
                s.Link = string.Empty;
            }
            catch
            {
                // Some RichEdit builds spell "none" with the quotation marks.
                s.Link = "\"\"";
            }
        });
    }

    /// <summary>Returns the address as a link target, or null when it isn't one —
    /// a space or a quote can't ride in a link attribute, and a quote would end it early.</summary>
    internal static string? NormalizeLink(string? text)
    {
        var address = text?.Trim() ?? string.Empty;

        // Empty input, a space or a double quote is rejected before any scheme is added.
        if (address.Length == 0 || address.Contains(' ') || address.Contains('"'))
            return null;

        if (address.StartsWith("http://", StringComparison.OrdinalIgnoreCase) ||
            address.StartsWith("https://", StringComparison.OrdinalIgnoreCase) ||
            address.StartsWith("mailto:", StringComparison.OrdinalIgnoreCase))
            return address;

        if (address.Contains('@') && !address.Contains('/'))
            return "mailto:" + address;

        // The common mistake is a bare domain — give it a scheme rather than refusing.
        return address.Contains('.') ? "https://" + address : null;
    }

    /// <summary>
    /// Prepares and uploads a picture, then puts it in place of the selection as an
    /// image whose alt text is its token.
    /// </summary>
    private async Task InsertPictureAsync(string fileName, byte[] original)
    {
        // Without an uploader a picture can't be given an id, so nothing is inserted and no error
        // is shown.
        if (UploadImage is null)
        {
            return;
        }

        ErrorText.Visibility = Visibility.Collapsed;

        // Remembered before the first await — the selection may not survive it.
        var start = Box.Document.Selection.StartPosition;
        var end = Box.Document.Selection.EndPosition;

        // Decode, measure, shrink and re-encode — off the UI thread, since a large picture takes the app a moment.
        var prepared = await Task.Run(() => Prepare(fileName, original));

        if (prepared is null)
        {
            ShowError("That file isn't a picture this editor can use (PNG, JPEG or GIF).");
            return;
        }

        // The limit is checked against the prepared (shrunk, re-encoded) bytes, not against the
        // original file.
        if (prepared.Content!.Length > 1500000)
        {
            ShowError("That picture is too large even after shrinking it. Try a smaller one.");
            return;
        }

        Busy.IsActive = true;

        MessageTemplateImageDto? uploaded;

        try
        {
            uploaded = await UploadImage(prepared);
        }
        catch (Exception ex)
        {
            ShowError($"The picture couldn't be uploaded: {ex.Message}");
            return;
        }
        finally
        {
            Busy.IsActive = false;
        }

        // A null reply or a non-positive id ends the insert silently; the document is left as it
        // was.
        if (uploaded is null || uploaded.Id <= 0)
        {
            return;
        }

        // Loading an inserted picture later gets the same bytes back.
        _pictures[uploaded.Id] = new(uploaded.Id, prepared.Width, prepared.Height, prepared.Content);

        // Only the displayed size is fitted to 600. The stored bytes keep the prepared dimensions,
        // which MaxStoredWidth caps at 1200.
        var (width, height) = FitWidth(prepared.Width, prepared.Height, DefaultDisplayWidth);

        // The same size must be saved whatever the stored dimensions say (MaxStoredWidth caps them).
        _displaySizes[uploaded.Id] = (width, height);

        // Built from the positions captured before the awaits, not from the live selection, which
        // the user may have moved during the upload.
        var range = Box.Document.GetRange(start, end);

        // The text is cleared only when something was selected. An empty selection just inserts at
        // the caret.
        if (end > start)
        {
            // Typed straight over, as inserting over a selection does.
            range.SetText(TextSetOptions.None, string.Empty);
        }

        var stream = new MemoryStream(prepared.Content);

        try
        {
            range.InsertImage(width, height, 0, VerticalCharacterAlignment.Baseline, RichEditFormats.ImageToken(uploaded.Id), stream.AsRandomAccessStream());

            // Just past the image, where typing continues.
            Box.Document.Selection.SetRange(start + 1, start + 1);
            Box.Focus(FocusState.Programmatic);
            RaiseChanged();
        }
        finally
        {
            // Disposed whether or not InsertImage succeeds.
            stream.Dispose();
        }
    }
}
