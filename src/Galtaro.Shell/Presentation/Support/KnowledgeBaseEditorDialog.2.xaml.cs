using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace Galtaro.Shell.Presentation.Support;

/// <summary>
/// Authoring dialog for one Knowledge Base guide: the publish fields (popular slot, tags,
/// published state), the capability bindings, the markdown body with screenshot upload,
/// and the change summary and ticket recorded with a save.
/// </summary>
public sealed partial class KnowledgeBaseEditorDialog : ContentDialog
{
    /// <summary>
    /// Assigned only when its Initialize method runs; until then the null-forgiving default is
    /// still null, so handlers must not read it earlier.
    /// </summary>
    private TextBox PopularBox = null!;

    private TextBox TagsBox = null!;

    private ToggleSwitch PublishedSwitch = null!;

    private CheckBox ShowAllCapabilitiesBox = null!;

    private GridView CapabilityList = null!;

    private Button AddImageButton = null!;

    private TextBox MarkdownBox = null!;

    private TextBlock ImagesText = null!;

    private TextBox ChangeSummaryBox = null!;

    private TextBox ChangeTicketBox = null!;

    private TextBlock ErrorText = null!;

    /// <summary>
    /// Looks up a style from the application resources.
    /// </summary>
    /// <param name="key">The resource key.</param>
    /// <returns>The style.</returns>
    private static Style FindStyle(string key) => (Style)Application.Current.Resources[key];

    /// <summary>
    /// Styles a field label.
    /// </summary>
    /// <param name="label">The label.</param>
    private static void InitializeFieldLabel(TextBlock label) => label.Style = FindStyle("GaltaroFieldLabelStyle");

    /// <summary>
    /// Styles a caption line.
    /// </summary>
    /// <param name="caption">The caption.</param>
    private static void InitializeCaption(TextBlock caption) => caption.Style = FindStyle("GaltaroCaptionTextStyle");

    /// <summary>
    /// Sets up the popular-slot box in the publish row.
    /// </summary>
    /// <param name="box">The text box.</param>
    private void InitializePopularBox(TextBox box)
    {
        // The field is stored before any handler is attached, so a TextChanged raised during setup
        // already finds the box through this field.
        this.PopularBox = box;
        // Columns 2, 3 and 4 of the publish row hold the popular slot, tags and published switch;
        // moving one means checking the others so two controls never share a cell.
        Grid.SetColumn(box, 2);
        box.Style = FindStyle("GaltaroFieldTextBoxStyle");
        // The tooltip states the contract for this box: 1 is the first slot and empty leaves the
        // guide out of the list.
        ToolTipService.SetToolTip(box, "Position in the Knowledge Base's Popular guides list (1 = first). Empty = not listed.");
        box.TextChanged += this.PopularBox_TextChanged;
    }

    /// <summary>
    /// Sets up the tags box in the publish row.
    /// </summary>
    /// <param name="box">The text box.</param>
    private void InitializeTagsBox(TextBox box)
    {
        this.TagsBox = box;
        Grid.SetColumn(box, 3);
        box.Style = FindStyle("GaltaroFieldTextBoxStyle");
        box.TextChanged += this.TagsBox_TextChanged;
    }

    /// <summary>
    /// Sets up the published switch in the publish row.
    /// </summary>
    /// <param name="toggle">The toggle switch.</param>
    private void InitializePublishedSwitch(ToggleSwitch toggle)
    {
        this.PublishedSwitch = toggle;
        Grid.SetColumn(toggle, 4);
        toggle.Toggled += this.PublishedSwitch_Toggled;
    }

    /// <summary>
    /// Sets up the "Show all" capability filter box.
    /// </summary>
    /// <param name="box">The check box.</param>
    private void InitializeShowAllCapabilitiesBox(CheckBox box)
    {
        this.ShowAllCapabilitiesBox = box;
        // Checked and Unchecked share one handler, so both states of the filter go through the
        // same code path.
        box.Checked += this.ShowAllCapabilitiesBox_Changed;
        box.Unchecked += this.ShowAllCapabilitiesBox_Changed;
    }

    /// <summary>
    /// Sets up the capability list.
    /// </summary>
    /// <param name="list">The grid view.</param>
    private void InitializeCapabilityList(GridView list)
    {
        this.CapabilityList = list;
        list.SelectionChanged += this.CapabilityList_SelectionChanged;
    }

    /// <summary>
    /// Sets up the screenshot upload button.
    /// </summary>
    /// <param name="button">The button.</param>
    private void InitializeAddImageButton(Button button)
    {
        this.AddImageButton = button;
        Grid.SetColumn(button, 1);
        button.Click += this.AddImageButton_Click;
        ToolTipService.SetToolTip(button, "Upload a screenshot and insert it where the cursor is");
    }

    /// <summary>
    /// Sets up the markdown body box.
    /// </summary>
    /// <param name="box">The text box.</param>
    private void InitializeMarkdownBox(TextBox box)
    {
        this.MarkdownBox = box;
        // Auto shows the scroll bar only once the markdown runs past the visible height.
        ScrollViewer.SetVerticalScrollBarVisibility(box, ScrollBarVisibility.Auto);
        box.TextChanged += this.MarkdownBox_TextChanged;
    }

    /// <summary>
    /// Sets up the image count caption.
    /// </summary>
    /// <param name="text">The text block.</param>
    private void InitializeImagesText(TextBlock text)
    {
        this.ImagesText = text;
        // The caption style comes from application resources by key; a missing key fails at the
        // indexer, or at the Style cast, when this runs.
        InitializeCaption(text);
    }

    /// <summary>
    /// Sets up the change summary box.
    /// </summary>
    /// <param name="box">The text box.</param>
    private void InitializeChangeSummaryBox(TextBox box)
    {
        this.ChangeSummaryBox = box;
        box.Style = FindStyle("GaltaroFieldTextBoxStyle");
        box.TextChanged += this.ChangeSummaryBox_TextChanged;
    }

    /// <summary>
    /// Sets up the change ticket box.
    /// </summary>
    /// <param name="box">The text box.</param>
    private void InitializeChangeTicketBox(TextBox box)
    {
        this.ChangeTicketBox = box;
        Grid.SetColumn(box, 1);
        box.Style = FindStyle("GaltaroFieldTextBoxStyle");
        box.TextChanged += this.ChangeTicketBox_TextChanged;
    }

    /// <summary>
    /// Sets up the error line below the editor.
    /// </summary>
    /// <param name="text">The text block.</param>
    private void InitializeErrorText(TextBlock text)
    {
        this.ErrorText = text;
        Grid.SetRow(text, 2);
        // The critical brush is looked up and cast here as well, so the key must exist in
        // application resources before this line runs.
        text.Foreground = (Brush)Application.Current.Resources["SystemFillColorCriticalBrush"];
    }

    /// <summary>
    /// Attaches the publish handler to the dialog's primary button.
    /// </summary>
    private void InitializeDialogButtons()
    {
        // Publishing is tied only to the primary button; the other dialog buttons close without
        // going through this handler.
        this.PrimaryButtonClick += this.PublishButton_PrimaryButtonClick;
    }
}
