/*
 * Builds, in code, the parts of a full-screen overlay that shows and edits one note. The
 * constructor stretches the control over its host, makes it focusable and gives it automation ids.
 * It installs translucent white button brushes, then creates every named part and wires its tap,
 * click, date or text events. Title and sender text use a handwriting font from the application
 * resources when one is registered. Both button brush sets leave buttons transparent at rest and
 * tint them only on hover and press.
 */
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;
using Windows.UI;

namespace Galtaro.Shell.Presentation.Corkboard;

// Full-screen overlay for one note: a backdrop plus a large paper card with a fold.
// Title, due date, photo and body are shown and edited in place.
public sealed partial class CorkboardCardDetail : UserControl
{
    /// <summary>
    /// Looked up in Application.Current.Resources; when it is missing, the controls keep their
    /// default font.
    /// </summary>
    private const string HandwritingFontKey = "CorkboardHandwritingFont";

    /// <summary>
    /// Each part starts as null! and is assigned by BuildNamedParts during construction, so
    /// handlers may rely on it being set.
    /// </summary>
    private Border Backdrop = null!;
    private CompositeTransform CardTransform = null!;
    private Polygon ShadowShape = null!;
    private Polygon PaperShape = null!;
    private Polygon FoldShape = null!;
    private TextBlock StateText = null!;
    private TextBlock FromText = null!;
    private CalendarDatePicker DuePicker = null!;
    private Button ClearDueButton = null!;
    private TextBox TitleBox = null!;
    private Image PhotoImage = null!;
    private Border PhotoFrame = null!;
    private StackPanel BodyView = null!;

    public CorkboardCardDetail()
    {
        HorizontalAlignment = HorizontalAlignment.Stretch;
        VerticalAlignment = VerticalAlignment.Stretch;
        IsTabStop = true;
        AutomationProperties.SetAutomationId(this, "CorkDetail");
        // Buttons inside this control find these brush keys first; ClearDueButton overrides them
        // with its own nearer dictionary.
        Resources = BackdropButtonBrushes();

        // Must run inside the constructor so that every field is set before any event can fire.
        BuildNamedParts();
    }

    private void BuildNamedParts()
    {
        Backdrop = new Border();
        Backdrop.Tapped += Backdrop_Tapped;
        AutomationProperties.SetAutomationId(Backdrop, "CorkDetailBackdrop");

        CardTransform = new CompositeTransform();
        ShadowShape = new Polygon();
        PaperShape = new Polygon();
        FoldShape = new Polygon();

        StateText = new TextBlock();
        AutomationProperties.SetAutomationId(StateText, "CorkDetailState");

        FromText = new TextBlock();
        if (HandwritingFont() is { } fromFont)
        {
            FromText.FontFamily = fromFont;
        }

        AutomationProperties.SetAutomationId(FromText, "CorkDetailFrom");

        DuePicker = new CalendarDatePicker();
        AutomationProperties.SetAutomationId(DuePicker, "CorkDetailDuePicker");
        AutomationProperties.SetName(DuePicker, "Due date");
        DuePicker.DateChanged += DuePicker_DateChanged;

        ClearDueButton = new Button { Resources = PaperButtonBrushes() };
        AutomationProperties.SetAutomationId(ClearDueButton, "CorkDetailClearDue");
        AutomationProperties.SetName(ClearDueButton, "Remove the due date");
        ToolTipService.SetToolTip(ClearDueButton, "Remove the due date");
        ClearDueButton.Click += ClearDueButton_Click;

        TitleBox = new TextBox();
        // Puts the title in the second row, index 1, of whichever Grid it is added to.
        Grid.SetRow(TitleBox, 1);
        if (HandwritingFont() is { } titleFont)
        {
            TitleBox.FontFamily = titleFont;
        }

        AutomationProperties.SetAutomationId(TitleBox, "CorkDetailTitleBox");
        AutomationProperties.SetName(TitleBox, "Title");
        TitleBox.TextChanged += TitleBox_TextChanged;

        PhotoImage = new Image();
        PhotoFrame = new Border { Child = PhotoImage };
        AutomationProperties.SetAutomationId(PhotoFrame, "CorkDetailPhoto");

        BodyView = new StackPanel();
        BodyView.Tapped += BodyView_Tapped;
        AutomationProperties.SetAutomationId(BodyView, "CorkDetailBody");
    }

    /// <summary>
    /// Returns null both when the key is absent and when its value is not a FontFamily.
    /// </summary>
    private static FontFamily? HandwritingFont() =>
        Application.Current.Resources.TryGetValue(HandwritingFontKey, out var font) ? font as FontFamily : null;

    // Buttons over the backdrop light up on hover; buttons on the paper darken instead.
    private static ResourceDictionary BackdropButtonBrushes() =>
        ButtonBrushes(ColorHelper.FromArgb(38, 255, 255, 255), ColorHelper.FromArgb(89, 255, 255, 255));

    /// <summary>
    /// Black at alpha 64 and 102 of 255, about 25% and 40%, so the paper darkens under hover and
    /// press.
    /// </summary>
    private static ResourceDictionary PaperButtonBrushes() =>
        ButtonBrushes(ColorHelper.FromArgb(64, 0, 0, 0), ColorHelper.FromArgb(102, 0, 0, 0));

    /// <summary>
    /// These keys replace the Button theme resources locally; background and border stay
    /// transparent at rest.
    /// </summary>
    private static ResourceDictionary ButtonBrushes(Color pointerOver, Color pressed) => new()
    {
        ["ButtonBackground"] = new SolidColorBrush(Colors.Transparent),
        ["ButtonBackgroundPointerOver"] = new SolidColorBrush(pointerOver),
        ["ButtonBackgroundPressed"] = new SolidColorBrush(pressed),
        ["ButtonBorderBrush"] = new SolidColorBrush(Colors.Transparent),
    };
}
