using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.Extensions.DependencyInjection;
using Windows.ApplicationModel.DataTransfer;
using Windows.Storage.Pickers;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Import;

/// <summary>
/// Import window: one review row per item with an action chip and a
/// decision picker, plus a list of recent imports.
/// </summary>
public sealed partial class ImportControl : UserControl, IClosableControl
{
    /// <summary>
    /// Always true, so this window never asks to stay open when a close is requested, whatever the
    /// review state.
    /// </summary>
    public bool ShouldClose => true;
}
