/*
 * A presentation model for a battery-plan renewal screen. It loads renewal process items for a
 * chosen date and set of companies, offers message templates and channels to pick from, and sends
 * renewal notices for the selected entities. Items is rebuilt from the latest visibility, date and
 * company selection, and yields an empty list unless the view is visible and at least one company
 * is selected. Loading and sending share IsBusy and StatusMessage to report progress and errors.
 * SendNoticesAsync reads the current template, channel, entity and date states, checks them in
 * that order, and then sends one request.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Uno.Extensions.Reactive;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.PetContainment;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Caching;
using Galtaro.Data.Dto.Messaging;
using Galtaro.Data.Dto.MessageTemplates;

namespace PetContainment.Presentation.BatteryPlanProcess
{
    public partial record RenewalModel : IAsyncDisposable
    {
        private readonly IGaltaroClient _client;
        private readonly ICacheService _cacheService;
        private readonly ILogger<RenewalModel> _logger;

        public IState<DateTimeOffset> ProcessDate { get; init; }
        public IFeed<IReadOnlyList<int>> SelectedCompanyIds { get; init; }

        /// <summary>
        /// Resolves the client, cache service and logger through ServiceLocator. The other
        /// constructor takes them as arguments instead.
        /// </summary>
        public RenewalModel(
            IState<DateTimeOffset> processDate,
            IFeed<IReadOnlyList<int>> selectedCompanyIds)
        {
            ProcessDate = processDate;
            SelectedCompanyIds = selectedCompanyIds;
            _client = ServiceLocator.GetRequiredService<IGaltaroClient>();
            _cacheService = ServiceLocator.GetRequiredService<ICacheService>();
            _logger = ServiceLocator.GetRequiredService<ILogger<RenewalModel>>();
        }

        /// <summary>
        /// Throws ArgumentNullException for a null client, cache service or logger. The two feed
        /// arguments are stored without a check.
        /// </summary>
        public RenewalModel(
            IState<DateTimeOffset> processDate,
            IFeed<IReadOnlyList<int>> selectedCompanyIds,
            IGaltaroClient client,
            ICacheService cacheService,
            ILogger<RenewalModel> logger)
        {
            ProcessDate = processDate;
            SelectedCompanyIds = selectedCompanyIds;
            _client = client ?? throw new ArgumentNullException(nameof(client));
            _cacheService = cacheService ?? throw new ArgumentNullException(nameof(cacheService));
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        }

        /// <summary>
        /// IsVisible starts false, so Items returns an empty list until the view sets it to true.
        /// </summary>
        public IState<bool> IsVisible => State<bool>.Value(this, () => false);
        public IState<bool> IsBusy => State<bool>.Value(this, () => false);
        public IState<string> StatusMessage => State<string>.Value(this, () => string.Empty);

        public IFeed<IReadOnlyList<PickerItem>> Templates => Feed
            .Async<IReadOnlyList<PickerItem>>(async ct =>
            {
                // Requests only templates for the Twilio provider. A null response becomes an
                // empty picker list.
                var templates = await _client.GaltaroTenant.MessageTemplate
                    .GetTemplatesForProviderAsync(ProviderKey.Twilio);
                return templates?.Select(t => new PickerItem(t.Id, t.Name)).ToList()
                       ?? new List<PickerItem>();
            });

        public IFeed<IReadOnlyList<PickerItem>> Channels => Feed
            .Async<IReadOnlyList<PickerItem>>(async ct =>
            {
                var channels = await _client.GaltaroTenant.Messaging.GetChannelsAsync();
                return channels?.Select(c => new PickerItem(c.Id, c.Name)).ToList()
                       ?? new List<PickerItem>();
            });

        /// <summary>
        /// Both selections start empty, so SendNoticesAsync reads them as null until the user picks
        /// a value.
        /// </summary>
        public IState<PickerItem> SelectedTemplate => State<PickerItem>.Empty(this);
        public IState<PickerItem> SelectedChannel => State<PickerItem>.Empty(this);
        /// <summary>
        /// Starts as an empty array, and SendNoticesAsync refuses to send while it stays empty.
        /// </summary>
        public IState<int[]> SelectedEntityIds => State<int[]>.Value(this, () => Array.Empty<int>());

        public IFeed<IReadOnlyList<ProcessDto>> Items => Feed
            .Combine(IsVisible, ProcessDate, SelectedCompanyIds)
            .SelectAsync(async (values, ct) =>
            {
                var (isVisible, date, companyIds) = values;
                // For example, visible with companies [3, 7] goes on to the request, but visible
                // with an empty list, or not visible at all, returns an empty array without
                // calling the server.
                if (!isVisible) return Array.Empty<ProcessDto>();
                if (companyIds == null || !companyIds.Any()) return Array.Empty<ProcessDto>();

                try
                {
                    await IsBusy.SetAsync(true, ct);
                    // Only the calendar date of the offset is sent. The time of day and the offset
                    // are dropped.
                    var result = await _client.GaltaroTenant.PetContainment
                        .GetBatteryPlanRenewalAsync(
                            DateOnly.FromDateTime(date.Date),
                            companyIds.ToList());
                    return result ?? Array.Empty<ProcessDto>();
                }
                catch (Exception ex)
                {
                    // A failure is logged and shown in StatusMessage, and Items then yields an
                    // empty list rather than an error.
                    _logger.LogError(ex, "Error loading battery-plan renewals");
                    await StatusMessage.SetAsync($"Error loading renewals: {ex.Message}", ct);
                    return Array.Empty<ProcessDto>();
                }
                finally
                {
                    // Passes the default token so that IsBusy is still cleared when ct has been
                    // cancelled.
                    await IsBusy.SetAsync(false, default);
                }
            });

        public async ValueTask SendNoticesAsync()
        {
            // Sets the busy flag and clears any earlier message before the checks, so an old error
            // does not stay on screen.
            await IsBusy.SetAsync(true);
            await StatusMessage.SetAsync(string.Empty);

            try
            {
                var template = await SelectedTemplate;
                var channel = await SelectedChannel;
                var entityIds = await SelectedEntityIds;
                var processDate = await ProcessDate;

                // The checks run as template, then channel, then entities. Only the first missing
                // selection is reported.
                if (template == null)
                {
                    await StatusMessage.SetAsync("Please select a template.");
                    return;
                }

                if (channel == null)
                {
                    await StatusMessage.SetAsync("Please select an SMS channel.");
                    return;
                }

                if (entityIds == null || entityIds.Length == 0)
                {
                    await StatusMessage.SetAsync("Please select at least one consumer.");
                    return;
                }

                var dto = new SendRenewalNoticesDto
                {
                    EntityIds = entityIds.ToList(),
                    TemplateId = template.Id,
                    FromSmsNumber = channel.Id,
                    ProcessDate = DateOnly.FromDateTime(processDate.Date)
                };

                var messages = await _client.GaltaroTenant.PetContainment.SendRenewalNoticesAsync(dto);
                // Reports how many messages the server returned, for example "Sent 3 renewal
                // notice(s) successfully."
                await StatusMessage.SetAsync($"Sent {messages.Count} renewal notice(s) successfully.");
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error sending renewal notices");
                await StatusMessage.SetAsync($"Error: {e.Message}");
            }
            finally
            {
                // Runs on every path, including the early returns from failed checks, so the busy
                // flag is always cleared.
                await IsBusy.SetAsync(false);
            }
        }
    }
}
