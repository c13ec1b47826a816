/*
 * An admin editor for support channels, with a list of channel rows on one side and a detail pane
 * for name, description, active state and agent members on the other. Loading and cancelling fetch
 * the channels and agents from the tenant support client, and Apply rebuilds the rows and records
 * a baseline signature. Edits in the detail pane write straight into the selected row, and
 * UpdateDirty compares the current signature with the baseline to set the action bar. Save sends
 * only new rows and rows whose signature is not in the baseline, then applies what the server
 * returns. Every server call goes through RunAsync, which disables the controls while it runs and
 * shows any error.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Navigation.UI;
using Windows.Graphics;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Administration;

public sealed partial class SupportChannelsControl : UserControl
{
    private readonly IGaltaroClient _client;

    private readonly ObservableCollection<SupportChannelRow> _rows = [];
    private List<Galtaro.Data.Dto.Support.SupportChannelAgentDto> _agents = [];
    private SupportChannelRow? _selected;
    /// <summary>
    /// The row signatures from the last load or save, joined by newlines; the list is dirty when
    /// the current join differs from this.
    /// </summary>
    private string _baseline = string.Empty;
    /// <summary>
    /// Loaded can fire again when the control is put back into the tree, so the channels are
    /// fetched only the first time.
    /// </summary>
    private bool _loaded;
    /// <summary>
    /// Set while ShowDetail fills the editors, so their change handlers neither write back into the
    /// row nor mark it dirty.
    /// </summary>
    private bool _populating;

    public SupportChannelsControl()
    {
        this.InitializeComponent();

        _client = (this.GetServiceProvider() ?? ServiceLocator.ServiceProvider).GetRequiredService<IGaltaroClient>();
        GroupList.ItemsSource = _rows;

        // Clearing the selection means that picking the same row again still raises
        // SelectionChanged.
        MasterDetail.BackToMasterRequested += (_, _) => GroupList.SelectedItem = null;

        Loaded += async (_, _) =>
        {
            if (_loaded)
            {
                return;
            }

            _loaded = true;
            await RunAsync(async () =>
            {
                var data = await _client.GaltaroTenant.Support.GetChannelsAsync();
                Apply(data);
            });
        };

        // Runs before any data arrives: with no rows, IsDirty is false and CanSave is true.
        UpdateDirty();
    }

    /// <summary>
    /// Fill the list with what the server holds. <paramref name="reselectId"/> picks back the
    /// row being edited; after a save the new rows get fresh ids, so the newly saved name is
    /// what picks the right one.
    /// </summary>
    private void Apply(Galtaro.Data.Dto.Support.SupportChannelsDto data, int? reselectId = null)
    {
        _agents = data.Agents;
        _rows.Clear();
        foreach (var g in data.Groups)
        {
            _rows.Add(new SupportChannelRow(g));
        }

        // The baseline is taken after the rows are rebuilt, so the list is clean straight after
        // Apply.
        _baseline = Signature();

        var keep = reselectId.HasValue
            ? _rows.FirstOrDefault(r => r.Id == reselectId.Value)
            : null;
        // Setting SelectedItem raises SelectionChanged, which opens the detail for a kept row;
        // when no row is kept, the pane is closed below.
        GroupList.SelectedItem = keep;
        if (keep is null)
        {
            _selected = null;
            MasterDetail.ShowDetail(false);
        }

        UpdateDirty();
    }

    private string Signature() => string.Join("\n", _rows.Select(r => r.Signature()));

    private void UpdateDirty()
    {
        ActionBar.IsDirty = _rows.Count > 0 && Signature() != _baseline;
        // Every row needs a non-blank name before Save is allowed.
        ActionBar.CanSave = _rows.All(r => !string.IsNullOrWhiteSpace(r.Name));
        // RunAsync disables the Add button, and its finally block calls this method to turn it
        // back on.
        AddButton.IsEnabled = true;
    }

    private void GroupList_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (GroupList.SelectedItem is SupportChannelRow row)
        {
            ShowDetail(row);
            MasterDetail.ShowDetail(true);
        }
    }

    private void AddButton_Click(object sender, RoutedEventArgs e)
    {
        var row = new SupportChannelRow(new Galtaro.Data.Dto.Support.SupportChannelGroupDto
        {
            Name = NextNewName(), IsActive = true,
        });
        _rows.Add(row);
        GroupList.SelectedItem = row;
        UpdateDirty();

        NameBox.Focus(FocusState.Programmatic);
        NameBox.SelectAll();
    }

    private string NextNewName()
    {
        var name = "New channel";
        var n = 1;
        // Example: if "New channel" and "new channel 2" exist, the second matches ignoring case,
        // so the loop moves on and returns "New channel 3".
        while (_rows.Any(r => string.Equals(r.Name.Trim(), name, System.StringComparison.OrdinalIgnoreCase)))
        {
            n++;
            name = $"New channel {n}";
        }

        return name;
    }

    private void ShowDetail(SupportChannelRow row)
    {
        _selected = row;
        _populating = true;
        try
        {
            NameBox.Text = row.Name;
            DescriptionBox.Text = row.Description;
            ActiveSwitch.IsOn = row.IsActive;

            MemberPanel.Children.Clear();
            // With no agents this note is the only entry, because the loop below adds nothing.
            if (_agents.Count == 0)
            {
                MemberPanel.Children.Add(new TextBlock
                {
                    Text = "No support agents found.",
                    Style = (Style)Application.Current.Resources["GaltaroSubtleTextStyle"],
                });
            }

            foreach (var agent in _agents)
            {
                var box = new CheckBox
                {
                    Content = agent.DisplayName == agent.Email ? agent.Email : $"{agent.DisplayName}  ({agent.Email})",
                    IsChecked = row.Members.Contains(agent.Email),
                    Tag = agent.Email,
                };
                box.Checked += MemberBox_Changed;
                box.Unchecked += MemberBox_Changed;
                MemberPanel.Children.Add(box);
            }
        }
        finally
        {
            _populating = false;
        }

        // Called after _populating is cleared, because it reads the row rather than the editors.
        UpdateTicketText();
    }

    /// <summary>
    /// Say how many open tickets sit on the channel, and warn when this save will take some off
    /// it. The server does that on its own, so the note only says what will happen.
    /// </summary>
    private void UpdateTicketText()
    {
        if (_selected is not { } row)
        {
            return;
        }

        OpenTicketsText.Text = row.Id == 0
            ? "New channel: it is created when you save."
            : row.OpenTicketCount switch
            {
                0 => "No open tickets are sent to this channel.",
                1 => "1 open ticket is sent to this channel.",
                _ => $"{row.OpenTicketCount} open tickets are sent to this channel.",
            };

        // Warns only when a row that was active is now switched off and still has open tickets.
        bool turningOff = row.WasActive && !row.IsActive && row.OpenTicketCount > 0;
        TurnOffWarning.Message = turningOff
            ? $"Saving clears the channel on its {row.OpenTicketCount} open ticket{(row.OpenTicketCount == 1 ? "" : "s")}, so every agent sees {(row.OpenTicketCount == 1 ? "it" : "them")} in the Support Queue."
            : string.Empty;
        TurnOffWarning.IsOpen = turningOff;
    }

    private void NameBox_TextChanged(object sender, TextChangedEventArgs e)
    {
        if (_populating || _selected is null)
        {
            return;
        }

        _selected.Name = NameBox.Text;
        UpdateDirty();
    }

    private void DescriptionBox_TextChanged(object sender, TextChangedEventArgs e)
    {
        if (_populating || _selected is null)
        {
            return;
        }

        _selected.Description = DescriptionBox.Text;
        UpdateDirty();
    }

    private void ActiveSwitch_Toggled(object sender, RoutedEventArgs e)
    {
        if (_populating || _selected is null)
        {
            return;
        }

        _selected.IsActive = ActiveSwitch.IsOn;
        UpdateTicketText();
        UpdateDirty();
    }

    private void MemberBox_Changed(object sender, RoutedEventArgs e)
    {
        // Member boxes without a string Tag are ignored.
        if (_populating || _selected is null || sender is not CheckBox { Tag: string email } box)
        {
            return;
        }

        _selected.SetMember(email, box.IsChecked == true);
        UpdateDirty();
    }

    private async void ActionBar_SaveRequested(object? sender, System.EventArgs e)
    {
        // A row counts as unchanged only when its signature matches a baseline line exactly. New
        // rows (Id 0) are always sent.
        var baselineRows = _baseline.Split('\n').ToHashSet();
        var changed = _rows.Where(r => r.Id == 0 || !baselineRows.Contains(r.Signature())).ToList();
        if (changed.Count == 0)
        {
            return;
        }

        // The selection is captured before the await, because Apply replaces every row object.
        var reselect = _selected;
        await RunAsync(async () =>
        {
            var data = await _client.GaltaroTenant.Support.SaveChannelsAsync(new Galtaro.Data.Dto.Support.SaveSupportChannelsDto
            {
                Groups = changed.Select(r => r.ToDto()).ToList(),
            });
            // An existing row is picked back by its id. A new row is matched to the first returned
            // group whose name equals its trimmed name, ignoring case.
            Apply(data, reselect is null
                ? null
                : reselect.Id != 0
                    ? reselect.Id
                    : data.Groups.FirstOrDefault(g => string.Equals(g.Name, reselect.Name.Trim(), System.StringComparison.OrdinalIgnoreCase))?.Id);
        });
    }

    private async void ActionBar_CancelRequested(object? sender, System.EventArgs e)
    {
        // Only saved rows (id above 0) can be picked back; unsaved new rows disappear on reload.
        var reselectId = _selected?.Id is > 0 ? _selected.Id : (int?)null;
        await RunAsync(async () =>
        {
            var data = await _client.GaltaroTenant.Support.GetChannelsAsync();
            Apply(data, reselectId);
        });
    }

    private async Task RunAsync(System.Func<Task> work)
    {
        BusyRing.IsActive = true;
        ErrorBar.IsOpen = false;
        ActionBar.IsEnabled = false;
        AddButton.IsEnabled = false;
        try
        {
            await work();
        }
        catch (System.Exception ex)
        {
            // When the call fails before Apply, the rows and baseline are left untouched, so the
            // user's edits are kept.
            ErrorBar.Message = ex.Message;
            ErrorBar.IsOpen = true;
        }
        finally
        {
            BusyRing.IsActive = false;
            ActionBar.IsEnabled = true;
            // This recomputes the dirty and save state and turns the Add button back on after the
            // work has finished.
            UpdateDirty();
        }
    }
}
