/*
 * Runs once on first load: it fetches queries, the action library, users, roles and fulfillment
 * statuses in parallel, filters and sorts them into fields, and builds the SMS template list in a
 * separate guarded step. It then binds the query combo and loads the list. An error in the main
 * fetch is shown to the user, and the list still loads afterwards.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Galtaro.Api.Client;
using Galtaro.Components.Primitives.Converters;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.ActionQueues;
using Galtaro.Data.Dto.MessageTemplates;
using Galtaro.Shell.AppModel;
using Galtaro.Shell.Services.AppModel;
using Galtaro.Shell.Services.CustomControl;
using Galtaro.Shell.Services.MessageBox;
using Galtaro.Shell.Services.XInjector;
using Galtaro.Shell.Utilities;
using WinUI.TableView;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Galtaro.Shell.Presentation.Maintenance.ActionQueues;

public sealed partial class ActionQueuesAdminControl : UserControl, IClosableControl
{
    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Detaching first makes the setup run only once, even if Loaded fires again when the
        // control re-enters the visual tree.
        Loaded -= OnLoaded;
        MasterDetail.ShowDetail(false);

        try
        {
            var queriesTask = _client.GaltaroTenant.ActionQueues.GetQueriesAsync();
            var libraryTask = _client.GaltaroTenant.ActionQueues.GetLibraryAsync();
            var usersTask = _client.GaltaroTenant.User.ListAsync();
            var rolesTask = _client.GaltaroTenant.Role.ListAsync();
            var statusesTask = _client.GaltaroTenant.LookupAdmin.ListOrderFulfillmentStatusesAsync();

            // If any of the five calls faults, WhenAll rethrows into the outer catch, so none of
            // the fields below are assigned and the combo stays unbound.
            await Task.WhenAll(queriesTask, libraryTask, usersTask, rolesTask, statusesTask);

            _queries    = queriesTask.Result.Where(q => !q.IsGrouped).ToList();
            _library    = libraryTask.Result;
            _fulfillmentStatuses = statusesTask.Result;
            _users      = usersTask.Result.Where(u => u.IsActive).OrderBy(u => u.EntityName).ToList();

            // Template authoring: which providers (send contexts) can reach an entity through the
            // send-context graph.
            try
            {
                var providers = await _client.GaltaroTenant.MessageTemplate.GetProvidersAsync();
                var reachable = TemplateSendContextGraph.Reachable(TemplateSendContexts.Traversal);

                // A provider with a null EntityType throws here, and the inner catch then empties
                // the template list without affecting the other data.
                var entityProviders = providers
                    .Where(p => reachable.Contains((EntityType)p.EntityType!.Value))
                    .Select(p => p.Key)
                    .ToHashSet();

                var templates = await _client.GaltaroTenant.MessageTemplate.GetAllTemplatesAsync();
                // Matching "Sms" ignores case, so "SMS" and "sms" templates are both kept; only
                // templates of a reachable provider are offered.
                _smsTemplates = templates
                    .Where(t => string.Equals(t.MessageType, "Sms", StringComparison.OrdinalIgnoreCase))
                    .Where(t => entityProviders.Contains(t.ProviderKey))
                    .OrderBy(t => t.Name).ToList();
            }
            catch
            {
                _smsTemplates = new();
            }
            // rolesTask has already completed because of WhenAll, so Result returns at once.
            _roles      = rolesTask.Result.OrderBy(r => r.Name).ToList();

            QueryCombo.ItemsSource = _queries;
        }
        catch (Exception ex)
        {
            ShowError(ex.Message);
        }

        // This is outside the try, so the list loads even after an error.
        await LoadListAsync();
    }
}
