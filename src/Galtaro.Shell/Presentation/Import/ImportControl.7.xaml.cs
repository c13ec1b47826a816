/*
 * Builds the import user control, loading its XAML-declared layout when constructed.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Import;

public sealed partial class ImportControl : UserControl, IClosableControl
{
    public ImportControl()
    {
        // Named XAML elements stay null until this generated call runs.
        this.InitializeComponent();
    }
}
