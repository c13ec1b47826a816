/*
 * Turns a control definition's icon type and value into WinUI icon elements or icon sources, and
 * converts icon sources into elements. Each public method hands the build to a dispatcher queue
 * and blocks the caller until the icon is returned, so icon objects are created on the queue's
 * thread. The queue is the one given to InitializeDispatcher if set, otherwise the calling
 * thread's own queue.
 */
using System;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using System.Threading.Tasks;
using Galtaro.Shell.Models;

namespace Galtaro.Shell.Helpers;

public static class IconHelper
{
    public const string SymbolFontFamily = "ms-appx:///Uno.Fonts.Fluent/Fonts/uno-fluentui-assets.ttf";

    private static DispatcherQueue _uiDQ;

    public static void InitializeDispatcher(DispatcherQueue dq)
        => _uiDQ = dq;

    /// <summary>
    /// On a thread without a queue this yields null, and OnUIAsync then runs the factory inline on
    /// the caller's thread.
    /// </summary>
    private static DispatcherQueue UI => _uiDQ ?? DispatcherQueue.GetForCurrentThread();

    private static async Task<T> OnUIAsync<T>(Func<T> factory)
    {
        var q = UI;
        // Runs directly when already on the queue's thread or when no queue is known; otherwise
        // the factory is enqueued and its result or exception comes back through the completion
        // source.
        if (q is null || q.HasThreadAccess)
            return factory();

        var tcs = new TaskCompletionSource<T>();
        q.TryEnqueue(() =>
        {
            try { tcs.SetResult(factory()); }
            catch (System.Exception ex) { tcs.SetException(ex); }
        });
        // ConfigureAwait(false) keeps the continuation off the captured context, so a caller
        // blocking in GetResult is not waiting on a context it holds itself.
        return await tcs.Task.ConfigureAwait(false);
    }

    public static IconElement CreateIconElement(ControlDefinition def)
        => OnUIAsync(() => CreateIconElementUnsafe(def)).GetAwaiter().GetResult();

    /// <summary>
    /// An unparsable symbol name, a path whose geometry can't be built, or any unknown icon type
    /// falls back to the Help symbol; font icons take the glyph and family as given.
    /// </summary>
    private static IconElement CreateIconElementUnsafe(ControlDefinition def)
        => def.IconType switch
        {
            "symbol" when Enum.TryParse<Symbol>(def.IconValue, out var sym)
                => new SymbolIcon(sym),
            "path" when IconGeometry.TryCreate(def.IconValue, out var geo) && geo is not null
                => new PathIcon { Data = geo },
            "font"
                => new FontIcon
                {
                    FontFamily = new FontFamily(def.FontFamily),
                    Glyph = def.IconValue
                },
            _ => new SymbolIcon(Symbol.Help)
        };

    public static IconSource CreateIconSource(ControlDefinition def)
        => OnUIAsync(() => CreateIconSourceUnsafe(def)).GetAwaiter().GetResult();

    /// <summary>
    /// Same mapping as CreateIconElementUnsafe, but the font case converts the family string with a
    /// cast instead of the FontFamily constructor.
    /// </summary>
    private static IconSource CreateIconSourceUnsafe(ControlDefinition def)
        => def.IconType switch
        {
            "symbol" when Enum.TryParse<Symbol>(def.IconValue, out var sym)
                => new SymbolIconSource { Symbol = sym },
            "path" when IconGeometry.TryCreate(def.IconValue, out var geo) && geo is not null
                => new PathIconSource { Data = geo },
            "font"
                => new FontIconSource
                {
                    FontFamily = (FontFamily)def.FontFamily,
                    Glyph = def.IconValue
                },
            _ => new SymbolIconSource { Symbol = Symbol.Help }
        };

    public static IconElement ConvertToElement(IconSource iconSource)
        => OnUIAsync(() => ConvertToElementUnsafe(iconSource)).GetAwaiter().GetResult();

    /// <summary>
    /// Only symbol, bitmap and font sources are mapped; any other source, including a null one,
    /// becomes the Help symbol.
    /// </summary>
    private static IconElement ConvertToElementUnsafe(IconSource iconSource)
        => iconSource switch
        {
            SymbolIconSource symbol => new SymbolIcon(symbol.Symbol),
            BitmapIconSource bitmap => new BitmapIcon
            {
                UriSource = bitmap.UriSource,
                ShowAsMonochrome = bitmap.ShowAsMonochrome
            },
            FontIconSource font => new FontIcon
            {
                FontFamily = font.FontFamily,
                Glyph = font.Glyph
            },
            _ => new SymbolIcon(Symbol.Help)
        };
}
