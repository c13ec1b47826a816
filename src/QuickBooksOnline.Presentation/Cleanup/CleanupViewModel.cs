using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Config;
using Uno.Extensions.Reactive.Core;
using Microsoft.Extensions.Logging;

namespace QuickBooksOnline.Presentation.Cleanup;

#nullable enable
[System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
[global::Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(global::QuickBooksOnline.Presentation.Cleanup.CleanupModel))]
public partial class CleanupViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	protected object? __reactiveModel;
	private (Type, string, object?)[]? __reactiveModelArgs;
	private global::Uno.Extensions.Reactive.IListFeed<CleanupRow>? _rows;
	private global::QuickBooksOnline.Presentation.Cleanup.BindableMatchStatusFilterViewModel? _matchStatusFilter;
	private global::Uno.Extensions.Reactive.IListFeed<CleanupEntityType>? _entityTypes;
	private 	global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _hasActiveCompany { get; set; }

	private 	global::Uno.Extensions.Reactive.Bindings.Bindable<global::QuickBooksOnline.Presentation.Cleanup.CleanupStep> _currentStep { get; set; }

	private 	global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _showingInstructions { get; set; }

	private 	global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isFetching { get; set; }

	private 	global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _hasReport { get; set; }

	private 	global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isApplying { get; set; }

	private 	global::Uno.Extensions.Reactive.Bindings.Bindable<global::QuickBooksOnline.Presentation.Cleanup.MatchQualityFilter> _qualityFilter { get; set; }

	private 	global::Uno.Extensions.Reactive.Bindings.Bindable<string?> _searchText { get; set; }

	private 	global::Uno.Extensions.Reactive.Bindings.Bindable<global::QuickBooksOnline.Presentation.Cleanup.CleanupEntityType> _activeEntityType { get; set; }

	private 	global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _showEntityTypeSelector { get; set; }

	private 	global::Uno.Extensions.Reactive.Bindings.Bindable<int> _visibleResolveCount { get; set; }

	private 	global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::QuickBooksOnline.Presentation.Cleanup.BulkActionDef>> _bulkActions { get; set; }

	private 	global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _hasBulkActions { get; set; }

	private 	global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _canBulkResolve { get; set; }

	private 	global::Uno.Extensions.Reactive.Bindings.Bindable<uint> _currentPage { get; set; }

	private 	global::Uno.Extensions.Reactive.Bindings.Bindable<uint> _pageSize { get; set; }

	private 	global::Uno.Extensions.Reactive.Bindings.Bindable<uint> _filteredCount { get; set; }

	private 	global::Uno.Extensions.Reactive.Bindings.Bindable<int> _countMatched { get; set; }

	private 	global::Uno.Extensions.Reactive.Bindings.Bindable<int> _countMismatched { get; set; }

	private 	global::Uno.Extensions.Reactive.Bindings.Bindable<int> _countNeedsLink { get; set; }

	private 	global::Uno.Extensions.Reactive.Bindings.Bindable<int> _countAmbiguous { get; set; }

	private 	global::Uno.Extensions.Reactive.Bindings.Bindable<int> _countStaleLink { get; set; }

	private 	global::Uno.Extensions.Reactive.Bindings.Bindable<int> _countInactiveInQbo { get; set; }

	private 	global::Uno.Extensions.Reactive.Bindings.Bindable<int> _countNotInQbo { get; set; }

	private 	global::Uno.Extensions.Reactive.Bindings.Bindable<int> _countNotInGaltaro { get; set; }

	private 	global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _showWarning { get; set; }

	private 	global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _showWorkArea { get; set; }

	private 	global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _showNoCompany { get; set; }

	private 	global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _showReport { get; set; }

	private 	global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _showWaitingPlaceholder { get; set; }

	private 	global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _canResolveAll { get; set; }

	private 	global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _showingInvoices { get; set; }

	private 	global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isCheckingInvoices { get; set; }

	private 	global::Uno.Extensions.Reactive.Bindings.Bindable<string?> _invoiceSummary { get; set; }

	private 	global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _hasInvoiceBreak { get; set; }

	private 	global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _hasClearableInvoices { get; set; }

	private 	global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isItemsArea { get; set; }

	private 	global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isRepairingStartDates { get; set; }

	private 	global::Uno.Extensions.Reactive.Bindings.Bindable<string?> _startDateSummary { get; set; }

	private 	global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _hasStartDateRepairs { get; set; }

	public CleanupViewModel(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient client,global::Microsoft.Extensions.Logging.ILogger<global::QuickBooksOnline.Presentation.Cleanup.CleanupModel> logger,global::QuickBooksOnline.Presentation.IQboCompanyContext companyContext,global::Galtaro.Shell.Services.Caching.ICacheService cacheService) : this(new global::QuickBooksOnline.Presentation.Cleanup.CleanupModel(client,logger,companyContext,cacheService))
	{
		if (FeedConfiguration.EffectiveHotReload.HasFlag(HotReloadSupport.ConstructorArgs))
		{
			__reactiveModelArgs = [
				(typeof(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient), "client", client),
				(typeof(global::Microsoft.Extensions.Logging.ILogger<CleanupModel>), "logger", logger),
				(typeof(global::QuickBooksOnline.Presentation.IQboCompanyContext), "companyContext", companyContext),
				(typeof(global::Galtaro.Shell.Services.Caching.ICacheService), "cacheService", cacheService)
			];
		}
	}
}
