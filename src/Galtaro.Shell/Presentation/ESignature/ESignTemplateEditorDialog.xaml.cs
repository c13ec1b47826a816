/*
 * Keeps a template id, provider key and catalog flag from construction and passes them to the
 * Editor control once, on first load.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Galtaro.Shell.Presentation.ESignature;

/// <summary>
/// Dialog that opens an eSign template in the template editor.
/// </summary>
public sealed partial class ESignTemplateEditorDialog : ContentDialog
{
    private readonly int _templateId;
    private readonly string _providerKey;
    private readonly bool _catalog;

    public ESignTemplateEditorDialog(int templateId, string providerKey, bool catalog = false)
    {
        InitializeComponent();
        _templateId = templateId;
        // A null provider key becomes empty, so Editor.Load never receives null.
        _providerKey = providerKey ?? string.Empty;
        _catalog = catalog;
        this.Loaded += OnLoaded;
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Unsubscribing first means any later Loaded event does not reload the editor.
        this.Loaded -= OnLoaded;
        Editor.Load(_templateId, _providerKey, _catalog);
    }
}
