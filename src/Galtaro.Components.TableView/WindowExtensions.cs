namespace Galtaro.Components.TableView;

/// <summary>
/// Uno generates this method call into every App.cs — a no-op stub makes the calls disappear
/// on platforms where setting an icon does not exist or is not worth it.
/// </summary>
[System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822")]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
public static class WindowExtensions
{
    /// <summary>
    /// Empty on purpose: generated calls compile and do nothing on every platform that uses this
    /// library.
    /// </summary>
    public static void SetWindowIcon(this Microsoft.UI.Xaml.Window window)
    {
    }
}
