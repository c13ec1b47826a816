/*
 * Turns an integer flag set into a row of small symbols inside SymbolPanel. Setting OptInStatusId,
 * or constructing the control, runs UpdateSymbol, which clears the panel and rebuilds it from
 * three bit tests. The Out bit wins outright. When neither the Transactional nor the Marketing bit
 * is set, a placeholder is shown. Otherwise one symbol is added for each of those bits that is
 * set.
 */
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using WinMedia = Microsoft.UI.Xaml.Media;

namespace Galtaro.Shell.Controls;

/// <summary>
/// Renders an OptInStatus id as glyphs: a disable glyph for DoNotSolicit,
/// "$" for AllowTransactionalSolicit and a megaphone glyph for
/// AllowMarketingSolicit. Ids without any of these render a "?" placeholder.
/// </summary>
public sealed partial class OptInStatusDisplay : UserControl
{
    /// <summary>
    /// Font file loaded from the app package by ms-appx URI; both glyph icons use it, while the
    /// text symbols set no font family of their own.
    /// </summary>
    private const string SegoeMdl2 = "ms-appx:///Uno.Fonts.Fluent/Fonts/uno-fluentui-assets.ttf";
    private static readonly string DisableGlyph = char.ConvertFromUtf32(0xE783);
    private static readonly string MegaphoneGlyph = char.ConvertFromUtf32(0xE789);

    public static readonly DependencyProperty OptInStatusIdProperty =
        DependencyProperty.Register(
            nameof(OptInStatusId),
            typeof(int),
            typeof(OptInStatusDisplay),
            new PropertyMetadata(0, OnOptInStatusChanged));

    public OptInStatusDisplay()
    {
        // UpdateSymbol must follow InitializeComponent, since SymbolPanel does not exist before
        // it. The call is needed because the default 0 never raises OnOptInStatusChanged.
        InitializeComponent();
        UpdateSymbol();
    }

    public int OptInStatusId
    {
        get => (int)GetValue(OptInStatusIdProperty);
        set => SetValue(OptInStatusIdProperty, value);
    }

    private static void OnOptInStatusChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is OptInStatusDisplay display)
        {
            display.UpdateSymbol();
        }
    }

    private void UpdateSymbol()
    {
        var id = OptInStatusId;
        // Each test requires every bit of the member to be present, so a member with several bits
        // only matches when all of them are set.
        var hasDrop = (id & (int)Galtaro.Data.Dto.Entities.Enums.OptInStatusEnum.Out) == (int)Galtaro.Data.Dto.Entities.Enums.OptInStatusEnum.Out;
        var hasTxn = (id & (int)Galtaro.Data.Dto.Entities.Enums.OptInStatusEnum.Transactional) == (int)Galtaro.Data.Dto.Entities.Enums.OptInStatusEnum.Transactional;
        var hasMktg = (id & (int)Galtaro.Data.Dto.Entities.Enums.OptInStatusEnum.Marketing) == (int)Galtaro.Data.Dto.Entities.Enums.OptInStatusEnum.Marketing;

        // Clearing first keeps repeated updates from stacking old symbols.
        SymbolPanel.Children.Clear();

        if (hasDrop)
        {
            SymbolPanel.Children.Add(MakeFontIcon(DisableGlyph, SegoeMdl2));
            return;
        }
        if (!hasTxn && !hasMktg)
        {
            SymbolPanel.Children.Add(MakeTextSymbol("?"));
            return;
        }

        // Both checks can pass, which gives "$" followed by the megaphone.
        if (hasTxn)
        {
            SymbolPanel.Children.Add(MakeTextSymbol("$"));
        }
        if (hasMktg)
        {
            SymbolPanel.Children.Add(MakeFontIcon(MegaphoneGlyph, SegoeMdl2));
        }
    }

    private static FontIcon MakeFontIcon(string glyph, string fontFamily) => new()
    {
        Glyph = glyph,
        FontFamily = new WinMedia.FontFamily(fontFamily),
        FontSize = 14,
        VerticalAlignment = VerticalAlignment.Center,
    };

    private static TextBlock MakeTextSymbol(string text) => new()
    {
        Text = text,
        FontSize = 14,
        FontWeight = FontWeights.SemiBold,
        VerticalAlignment = VerticalAlignment.Center,
        TextAlignment = TextAlignment.Center,
    };
}
