using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.Navigation;
using Galtaro.Shell.Extensions;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Models;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Maintenance;

public sealed partial class MaintenanceControl
{
    /// <summary>
    /// Opens another area in its own tab from inside an open editor (a pipeline step opening its message template),
    /// under the header given and with the argument handed to the area's factory; the editor asking stays open in
    /// its tab. An area already open is brought forward; a key the catalog does not hold (not allowed here) opens
    /// nothing.
    /// </summary>
    public void Open(string key, string header, string argument)
    {
        var id = (ControlKeyId)key;
        if (_openTabs.TryGetValue(id, out var existing))
        {
            EditorTabs.SelectedItem = existing;
            return;
        }

        if (!_controlKeyDictionary.TryGetValue(id, out var descriptor) || descriptor.CreateContent is null)
        {
            return;
        }

        var control = this.CreateControl(descriptor.CreateContent, argument);
        if (control is IClosableControl closable)
        {
            closable.CloseRequested += OnChildCloseRequested;
        }

        var tab = new TabViewItem
        {
            Header = header,
            IconSource = IconHelper.CreateIconSource(descriptor),
            Content = control,
            Tag = id,
        };
        _openTabs[id] = tab;
        EditorTabs.TabItems.Add(tab);
        EditorTabs.SelectedItem = tab;
        MasterDetail.ShowDetail(true);
    }
}
