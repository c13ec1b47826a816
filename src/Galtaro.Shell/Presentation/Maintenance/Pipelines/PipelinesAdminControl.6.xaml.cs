/*
 * Loads the lookup lists that the pipeline editor offers as choices, then the pipeline list and
 * catalog access, the first time the control loads. Message templates and action queues come from
 * the tenant client. Event plans, order types, event types and entity tags come from _cache. Each
 * source is read in its own try block, so a failing call leaves only its own field at its earlier
 * value.
 */
using System;
using System.Collections.Generic;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.Foundation;
using Galtaro.Data.Dto.CatalogDesigners;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.UI;
using Galtaro.Components.Cards;
using Galtaro.Shell.Services.CustomControl;
using System.Linq;
using System.Collections.Immutable;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.SignalR.Client;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Views;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Orders;
using Galtaro.Shell.Presentation.Maintenance.Localization;
using Galtaro.Shell.Services;
using Galtaro.Components.Docking.Models;

namespace Galtaro.Shell.Presentation.Maintenance.Pipelines;

public sealed partial class PipelinesAdminControl : UserControl, IClosableControl
{
	private async void OnLoaded(object sender, RoutedEventArgs e)
	{
		// Detaching the handler means this setup runs only on the first Loaded event.
		Loaded -= OnLoaded;
		MasterDetail.ShowDetail(false);

		// The three loads run one after another, not in parallel.
		await LoadLookupsAsync();
		await LoadListAsync(null);
		await LoadCatalogAccessAsync();
	}

	private async Task LoadLookupsAsync()
	{
		try
		{
			var templates = await _client.GaltaroTenant.MessageTemplate.GetAllTemplatesAsync();
			_messageTemplates = templates
				.OrderBy(t => t.Name)
				.Select(t => new Choice(t.IsActive ? t.Name : t.Name + " (inactive)", t.Id))
				.ToList();
		}
		catch (Exception)
		{
		}

		try
		{
			var queues = await _client.GaltaroTenant.ActionQueues.ListCatalogAsync();
			_queues = queues
				.OrderBy(q => q.Name)
				.Select(q => new Choice(q.Name, q.Id))
				.ToList();
			// For an outcome id found under several queues, GroupBy keeps the first queue in
			// service order, so ToDictionary never meets a duplicate key.
			_outcomeQueues = queues
				.SelectMany(q => q.Actions.SelectMany(a => a.Outcomes).Select(o => (o.Id, q.Name)))
				.GroupBy(o => o.Item1)
				.ToDictionary(g => g.Key, g => g.First().Item2);
			// Outcomes are ordered by action, then by outcome sort order, and deduplicated by id.
			// Queues with no outcomes are dropped.
			_queueOutcomes = queues
				.OrderBy(q => q.Name)
				.Select(q => (new Choice(q.Name, q.Id),
					q.Actions
						.OrderBy(a => a.SortOrder)
						.SelectMany(a => a.Outcomes.OrderBy(o => o.SortOrder))
						.Select(o => new Choice(o.Name, o.Id))
						.DistinctBy(c => c.Value)
						.ToList()))
				.Where(q => q.Item2.Count > 0)
				.ToList();
		}
		catch (Exception)
		{
		}

		// Without a cache, the four remaining lists keep whatever they held before.
		if (_cache == null)
		{
			return;
		}

		try
		{
			var plans = await _cache.EventPlans;
			// A null result becomes an empty list instead of null.
			_eventPlans = plans?
				.OrderBy(p => p.Name)
				.Select(p => new Choice(p.Name, p.Id))
				.ToList() ?? new List<Choice>();
		}
		catch (Exception)
		{
		}

		try
		{
			var orderTypes = await _cache.OrderTypes;
			_orderTypes = orderTypes?
				.OrderBy(t => t.SortOrder)
				.ThenBy(t => t.Name)
				.Select(t => new Choice(t.Name, t.Id))
				.ToList() ?? new List<Choice>();
		}
		catch (Exception)
		{
		}

		try
		{
			var eventTypes = await _cache.EventTypes;
			_eventTypes = eventTypes?
				.OrderBy(t => t.SortOrder)
				.ThenBy(t => t.Name)
				.Select(t => new Choice(t.Name, t.Id))
				.ToList() ?? new List<Choice>();
		}
		catch (Exception)
		{
		}

		try
		{
			var tags = await _cache.EntityTags;
			_entityTags = tags?
				.OrderBy(t => t.Name)
				.Select(t => new Choice(t.Name, t.Id))
				.ToList() ?? new List<Choice>();
		}
		catch (Exception)
		{
		}
	}
}
