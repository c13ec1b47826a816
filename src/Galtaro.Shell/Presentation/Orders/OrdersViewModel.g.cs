#pragma warning disable
#nullable enable

using System;
using System.Collections.Concurrent;
using System.Collections.Immutable;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Uno.Extensions;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Bindings.Collections;
using Uno.Extensions.Reactive.Commands;
using Uno.Extensions.Reactive.Config;
using Uno.Extensions.Reactive.Core;
using Uno.Extensions.Reactive.Sources;
using Galtaro.Api.Client.Infrastructure;

namespace Galtaro.Shell.Presentation.Orders
{
	#nullable restore
#pragma warning restore
	[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
	[global::Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(global::Galtaro.Shell.Presentation.Orders.OrdersModel))]
	public class OrdersViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
	{
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		protected object __reactiveModel;
		private (global::System.Type Type, string Name, object? Value)[]? __reactiveModelArgs;
		private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isBusy { get; set; }
		private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isPaneOpen { get; set; }
		private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isNavLoading { get; set; }
		private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Nullable<int>> _selectedOrderId { get; set; }
		private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _scopeEventId { get; set; }
		private global::Uno.Extensions.Reactive.Bindings.Bindable<uint> _currentPage { get; set; }
		private global::Uno.Extensions.Reactive.Bindings.Bindable<uint> _pageSize { get; set; }
		private global::Uno.Extensions.Reactive.Bindings.Bindable<uint> _totalCount { get; set; }
		private global::Uno.Extensions.Reactive.Bindings.Bindable<string?> _grandTotalDisplay { get; set; }
		private global::Uno.Extensions.Reactive.Bindings.Bindable<string?> _grandBalanceDisplay { get; set; }
		
		public OrdersViewModel(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient client, global::Galtaro.Shell.Services.ICurrentEntityService entityContext)
			: this(new global::Galtaro.Shell.Presentation.Orders.OrdersModel(client, entityContext))
		{
			if(global::Uno.Extensions.Reactive.Config.FeedConfiguration.EffectiveHotReload.HasFlag(global::Uno.Extensions.Reactive.Config.HotReloadSupport.Rehydrate))
			{
				__reactiveModelArgs = new (global::System.Type Type, string Name, object? Value)[]{ (typeof(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient), "client", client), (typeof(global::Galtaro.Shell.Services.ICurrentEntityService), "entityContext", entityContext) };
			}
		}

		protected OrdersViewModel(global::Galtaro.Shell.Presentation.Orders.OrdersModel model)
		{
			var context = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
			global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, context);
			RegisterDisposable(model);
			__reactiveModel = model;
			model.__reactiveBindableViewModel = this;
			Dispose = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("Dispose", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]{new global::Uno.Extensions.Reactive.Commands.CommandConfig() {Execute = async (object? reactive_commandParameter, CancellationToken reactive_ct) => {
			model.Dispose();
		}}}, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, context);
		if (this._isBusy is null)
		{
			_isBusy = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(this.Property<bool>("IsBusy", model.IsBusy ?? throw new global::System.NullReferenceException("The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (this._isPaneOpen is null)
		{
			_isPaneOpen = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(this.Property<bool>("IsPaneOpen", model.IsPaneOpen ?? throw new global::System.NullReferenceException("The feed property 'IsPaneOpen' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (this._isNavLoading is null)
		{
			_isNavLoading = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(this.Property<bool>("IsNavLoading", model.IsNavLoading ?? throw new global::System.NullReferenceException("The feed property 'IsNavLoading' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (this._selectedOrderId is null)
		{
			_selectedOrderId = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Nullable<int>>(this.Property<global::System.Nullable<int>>("SelectedOrderId", model.SelectedOrderId ?? throw new global::System.NullReferenceException("The feed property 'SelectedOrderId' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (this._scopeEventId is null)
		{
			_scopeEventId = new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(this.Property<int>("ScopeEventId", model.ScopeEventId ?? throw new global::System.NullReferenceException("The feed property 'ScopeEventId' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (this._currentPage is null)
		{
			_currentPage = new global::Uno.Extensions.Reactive.Bindings.Bindable<uint>(this.Property<uint>("CurrentPage", model.CurrentPage ?? throw new global::System.NullReferenceException("The feed property 'CurrentPage' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (this._pageSize is null)
		{
			_pageSize = new global::Uno.Extensions.Reactive.Bindings.Bindable<uint>(this.Property<uint>("PageSize", model.PageSize ?? throw new global::System.NullReferenceException("The feed property 'PageSize' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (this._totalCount is null)
		{
			_totalCount = new global::Uno.Extensions.Reactive.Bindings.Bindable<uint>(this.Property<uint>("TotalCount", model.TotalCount ?? throw new global::System.NullReferenceException("The feed property 'TotalCount' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (this._grandTotalDisplay is null)
		{
			_grandTotalDisplay = new global::Uno.Extensions.Reactive.Bindings.Bindable<string?>(this.Property<string?>("GrandTotalDisplay", model.GrandTotalDisplay ?? throw new global::System.NullReferenceException("The feed property 'GrandTotalDisplay' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (this._grandBalanceDisplay is null)
		{
			_grandBalanceDisplay = new global::Uno.Extensions.Reactive.Bindings.Bindable<string?>(this.Property<string?>("GrandBalanceDisplay", model.GrandBalanceDisplay ?? throw new global::System.NullReferenceException("The feed property 'GrandBalanceDisplay' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if(Filter is null)
		{Filter = new global::Galtaro.Shell.Presentation.Orders.BindableOrderListFilterViewModel(this.Property<global::Galtaro.Shell.Presentation.Orders.OrderListFilter>("Filter", model.Filter ?? throw new global::System.NullReferenceException("The feed field 'Filter' is null. Public feeds fields must be initialized in the constructor.")));}
		if(this.Orders is null)
		{var __p_10 = (model.Orders ?? throw new global::System.NullReferenceException("The list feed property 'Orders' is null. Public feeds properties must be initialized in the constructor.")).ToListFeed<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Shell.Presentation.Orders.OrderListRow>, global::Galtaro.Shell.Presentation.Orders.OrderListRow>();
		var __ls_10 = context.GetOrCreateListState(__p_10);
		global::Uno.Extensions.Reactive.IListState<global::Galtaro.Shell.Presentation.Orders.OrderListRow> __lsr_10 = __ls_10;
		this.Orders = global::Uno.Extensions.Reactive.Bindings.BindableHelper.CreateBindableList<global::Galtaro.Shell.Presentation.Orders.OrderListRow>("Orders", __lsr_10);}
		RefreshAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("RefreshAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]{new global::Uno.Extensions.Reactive.Commands.CommandConfig() {Execute = async (object? reactive_commandParameter, CancellationToken reactive_ct) => {
			await model.RefreshAsync();
		}}}, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, context);
		SelectAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("SelectAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]{new global::Uno.Extensions.Reactive.Commands.CommandConfig() {CanExecute = (object? reactive_commandParameter) => { if (!(reactive_commandParameter is global::Galtaro.Shell.Presentation.Orders.OrderListRow))
		{
			return false;
		}

		return true; }, Execute = async (object? reactive_commandParameter, CancellationToken reactive_ct) => {
			var row = (global::Galtaro.Shell.Presentation.Orders.OrderListRow)reactive_commandParameter!;
			await model.SelectAsync(row);
		}}}, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, context);
		ClearFiltersAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("ClearFiltersAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]{new global::Uno.Extensions.Reactive.Commands.CommandConfig() {Execute = async (object? reactive_commandParameter, CancellationToken reactive_ct) => {
			await model.ClearFiltersAsync();
		}}}, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, context);
		if ((object)model is global::System.ComponentModel.INotifyPropertyChanged __notifier)
		{
			__notifier.PropertyChanged += __Reactive_OnModelPropertyChanged;
		}
		}
		protected override (global::System.Type Type, string Name, object? Value)[]? __Reactive_GetModelArguments() => __reactiveModelArgs ?? base.__Reactive_GetModelArguments();
		protected sealed override void __Reactive_UpdateModel(object updatedModel)
		{
			var previousModel = __reactiveModel;
			__reactiveModel = updatedModel;
			if(previousModel is not null)
			{
				((dynamic)previousModel).__reactiveBindableViewModel = null;
				#pragma warning disable
				if(previousModel is global::System.ComponentModel.INotifyPropertyChanged __p_0)
				{
					__p_0.PropertyChanged -= __Reactive_OnModelPropertyChanged;
				}
				#pragma warning restore
			}
			((dynamic)updatedModel).__reactiveBindableViewModel = this;
			RegisterDisposable((global::System.IAsyncDisposable)updatedModel);
			__Reactive_BindableInitializeForUpdatedModel(updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(updatedModel));
			__Reactive_TryPatchBindableProperties(previousModel, updatedModel);
			if(updatedModel is global::System.ComponentModel.INotifyPropertyChanged __p_1)
			{
				__p_1.PropertyChanged += __Reactive_OnModelPropertyChanged;
			}
			RaisePropertyChanged("");
		}

		protected virtual void __Reactive_BindableInitializeForUpdatedModel(object updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext ctx)
		{
			try
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Trace))
				{
						__Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'Dispose' from the updated model.");
				}
				Dispose = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("Dispose", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]{new global::Uno.Extensions.Reactive.Commands.CommandConfig() {Execute = async (object? reactive_commandParameter, CancellationToken reactive_ct) => {
				((dynamic)updatedModel).Dispose();
			}}}, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
			}
			catch (global::System.Exception)
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Warning))
				{
					__Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'Dispose' from the updated model, this member is unlikely to work properly.");
				}
			}

			// Initialize IsBusy binding.
			try
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Trace))
				{
						__Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'IsBusy' from the updated model.");
				}
				if (_isBusy is null)
				{
					_isBusy = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(Property<bool>("IsBusy", ((global::Uno.Extensions.Reactive.IFeed<bool>)((dynamic)updatedModel).IsBusy) ?? throw new global::System.NullReferenceException("The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor.")));
				}
			}
			catch (global::System.Exception)
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Warning))
				{
					__Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'IsBusy' from the updated model, this member is unlikely to work properly.");
				}
			}
			// Initialize IsPaneOpen binding.
			try
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Trace))
				{
						__Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'IsPaneOpen' from the updated model.");
				}
				if (_isPaneOpen is null)
				{
					_isPaneOpen = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(Property<bool>("IsPaneOpen", ((global::Uno.Extensions.Reactive.IFeed<bool>)((dynamic)updatedModel).IsPaneOpen) ?? throw new global::System.NullReferenceException("The feed property 'IsPaneOpen' is null. Public feeds fields must be initialized in the constructor.")));
				}
			}
			catch (global::System.Exception)
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Warning))
				{
					__Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'IsPaneOpen' from the updated model, this member is unlikely to work properly.");
				}
			}
			// Initialize IsNavLoading binding.
			try
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Trace))
				{
						__Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'IsNavLoading' from the updated model.");
				}
				if (_isNavLoading is null)
				{
					_isNavLoading = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(Property<bool>("IsNavLoading", ((global::Uno.Extensions.Reactive.IFeed<bool>)((dynamic)updatedModel).IsNavLoading) ?? throw new global::System.NullReferenceException("The feed property 'IsNavLoading' is null. Public feeds fields must be initialized in the constructor.")));
				}
			}
			catch (global::System.Exception)
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Warning))
				{
					__Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'IsNavLoading' from the updated model, this member is unlikely to work properly.");
				}
			}
			// Initialize SelectedOrderId binding.
			try
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Trace))
				{
						__Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'SelectedOrderId' from the updated model.");
				}
				if (_selectedOrderId is null)
				{
					_selectedOrderId = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Nullable<int>>(Property<global::System.Nullable<int>>("SelectedOrderId", ((global::Uno.Extensions.Reactive.IFeed<global::System.Nullable<int>>)((dynamic)updatedModel).SelectedOrderId) ?? throw new global::System.NullReferenceException("The feed property 'SelectedOrderId' is null. Public feeds fields must be initialized in the constructor.")));
				}
			}
			catch (global::System.Exception)
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Warning))
				{
					__Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'SelectedOrderId' from the updated model, this member is unlikely to work properly.");
				}
			}
			// Initialize ScopeEventId binding.
			try
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Trace))
				{
						__Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'ScopeEventId' from the updated model.");
				}
				if (_scopeEventId is null)
				{
					_scopeEventId = new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(Property<int>("ScopeEventId", ((global::Uno.Extensions.Reactive.IFeed<int>)((dynamic)updatedModel).ScopeEventId) ?? throw new global::System.NullReferenceException("The feed property 'ScopeEventId' is null. Public feeds fields must be initialized in the constructor.")));
				}
			}
			catch (global::System.Exception)
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Warning))
				{
					__Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'ScopeEventId' from the updated model, this member is unlikely to work properly.");
				}
			}
			// Initialize CurrentPage binding.
			try
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Trace))
				{
						__Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'CurrentPage' from the updated model.");
				}
				if (_currentPage is null)
				{
					_currentPage = new global::Uno.Extensions.Reactive.Bindings.Bindable<uint>(Property<uint>("CurrentPage", ((global::Uno.Extensions.Reactive.IFeed<uint>)((dynamic)updatedModel).CurrentPage) ?? throw new global::System.NullReferenceException("The feed property 'CurrentPage' is null. Public feeds fields must be initialized in the constructor.")));
				}
			}
			catch (global::System.Exception)
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Warning))
				{
					__Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'CurrentPage' from the updated model, this member is unlikely to work properly.");
				}
			}
			// Initialize PageSize binding.
			try
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Trace))
				{
						__Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'PageSize' from the updated model.");
				}
				if (_pageSize is null)
				{
					_pageSize = new global::Uno.Extensions.Reactive.Bindings.Bindable<uint>(Property<uint>("PageSize", ((global::Uno.Extensions.Reactive.IFeed<uint>)((dynamic)updatedModel).PageSize) ?? throw new global::System.NullReferenceException("The feed property 'PageSize' is null. Public feeds fields must be initialized in the constructor.")));
				}
			}
			catch (global::System.Exception)
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Warning))
				{
					__Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'PageSize' from the updated model, this member is unlikely to work properly.");
				}
			}
			// Initialize TotalCount binding.
			try
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Trace))
				{
						__Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'TotalCount' from the updated model.");
				}
				if (_totalCount is null)
				{
					_totalCount = new global::Uno.Extensions.Reactive.Bindings.Bindable<uint>(Property<uint>("TotalCount", ((global::Uno.Extensions.Reactive.IFeed<uint>)((dynamic)updatedModel).TotalCount) ?? throw new global::System.NullReferenceException("The feed property 'TotalCount' is null. Public feeds fields must be initialized in the constructor.")));
				}
			}
			catch (global::System.Exception)
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Warning))
				{
					__Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'TotalCount' from the updated model, this member is unlikely to work properly.");
				}
			}
			// Initialize GrandTotalDisplay binding.
			try
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Trace))
				{
						__Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'GrandTotalDisplay' from the updated model.");
				}
				if (_grandTotalDisplay is null)
				{
					_grandTotalDisplay = new global::Uno.Extensions.Reactive.Bindings.Bindable<string?>(Property<string?>("GrandTotalDisplay", ((global::Uno.Extensions.Reactive.IFeed<string?>)((dynamic)updatedModel).GrandTotalDisplay) ?? throw new global::System.NullReferenceException("The feed property 'GrandTotalDisplay' is null. Public feeds fields must be initialized in the constructor.")));
				}
			}
			catch (global::System.Exception)
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Warning))
				{
					__Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'GrandTotalDisplay' from the updated model, this member is unlikely to work properly.");
				}
			}
			// Initialize GrandBalanceDisplay binding.
			try
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Trace))
				{
						__Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'GrandBalanceDisplay' from the updated model.");
				}
				if (_grandBalanceDisplay is null)
				{
					_grandBalanceDisplay = new global::Uno.Extensions.Reactive.Bindings.Bindable<string?>(Property<string?>("GrandBalanceDisplay", ((global::Uno.Extensions.Reactive.IFeed<string?>)((dynamic)updatedModel).GrandBalanceDisplay) ?? throw new global::System.NullReferenceException("The feed property 'GrandBalanceDisplay' is null. Public feeds fields must be initialized in the constructor.")));
				}
			}
			catch (global::System.Exception)
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Warning))
				{
					__Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'GrandBalanceDisplay' from the updated model, this member is unlikely to work properly.");
				}
			}
			try
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Trace))
				{
						__Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'Filter' from the updated model.");
				}
				if(Filter is null)
				{Filter = new global::Galtaro.Shell.Presentation.Orders.BindableOrderListFilterViewModel(this.Property<global::Galtaro.Shell.Presentation.Orders.OrderListFilter>("Filter", ((global::Uno.Extensions.Reactive.IFeed<global::Galtaro.Shell.Presentation.Orders.OrderListFilter>)((dynamic)updatedModel).Filter) ?? throw new global::System.NullReferenceException("The feed field 'Filter' is null. Public feeds fields must be initialized in the constructor.")));}
			}
			catch (global::System.Exception)
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Warning))
				{
					__Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'Filter' from the updated model, this member is unlikely to work properly.");
				}
			}
			// Initialize Orders binding.
			try
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Trace))
				{
						__Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'Orders' from the updated model.");
				}
				if(this.Orders is null)
				{var __p_10 = (((global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Shell.Presentation.Orders.OrderListRow>>)((dynamic)updatedModel).Orders) ?? throw new global::System.NullReferenceException("The list feed property 'Orders' is null. Public feeds properties must be initialized in the constructor.")).ToListFeed<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Shell.Presentation.Orders.OrderListRow>, global::Galtaro.Shell.Presentation.Orders.OrderListRow>();
				var __ls_10 = ctx.GetOrCreateListState(__p_10);
				global::Uno.Extensions.Reactive.IListState<global::Galtaro.Shell.Presentation.Orders.OrderListRow> __lsr_10 = __ls_10;
				this.Orders = global::Uno.Extensions.Reactive.Bindings.BindableHelper.CreateBindableList<global::Galtaro.Shell.Presentation.Orders.OrderListRow>("Orders", __lsr_10);}
			}
			catch (global::System.Exception)
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Warning))
				{
					__Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'Orders' from the updated model, this member is unlikely to work properly.");
				}
			}
			// Initialize RefreshAsync binding.
			try
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Trace))
				{
						__Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'RefreshAsync' from the updated model.");
				}
				RefreshAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("RefreshAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]{new global::Uno.Extensions.Reactive.Commands.CommandConfig() {Execute = async (object? reactive_commandParameter, CancellationToken reactive_ct) => {
				await ((dynamic)updatedModel).RefreshAsync();
			}}}, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
			}
			catch (global::System.Exception)
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Warning))
				{
					__Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'RefreshAsync' from the updated model, this member is unlikely to work properly.");
				}
			}
			// Initialize DeleteOrderAsync binding.
			try
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Trace))
				{
						__Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'DeleteOrderAsync' from the updated model.");
				}
			}
			catch (global::System.Exception)
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Warning))
				{
					__Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'DeleteOrderAsync' from the updated model, this member is unlikely to work properly.");
				}
			}
			// Initialize SelectAsync binding.
			try
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Trace))
				{
						__Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'SelectAsync' from the updated model.");
				}
				SelectAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("SelectAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]{new global::Uno.Extensions.Reactive.Commands.CommandConfig() {CanExecute = (object? reactive_commandParameter) => { if (!(reactive_commandParameter is global::Galtaro.Shell.Presentation.Orders.OrderListRow))
			{
				return false;
			}

			return true; }, Execute = async (object? reactive_commandParameter, CancellationToken reactive_ct) => {
				var row = (global::Galtaro.Shell.Presentation.Orders.OrderListRow)reactive_commandParameter!;
				await ((dynamic)updatedModel).SelectAsync(row);
			}}}, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
			}
			catch (global::System.Exception)
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Warning))
				{
					__Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'SelectAsync' from the updated model, this member is unlikely to work properly.");
				}
			}
			// Initialize ClearFiltersAsync binding.
			try
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Trace))
				{
						__Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'ClearFiltersAsync' from the updated model.");
				}
				ClearFiltersAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("ClearFiltersAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]{new global::Uno.Extensions.Reactive.Commands.CommandConfig() {Execute = async (object? reactive_commandParameter, CancellationToken reactive_ct) => {
				await ((dynamic)updatedModel).ClearFiltersAsync();
			}}}, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
			}
			catch (global::System.Exception)
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Warning))
				{
					__Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'ClearFiltersAsync' from the updated model, this member is unlikely to work properly.");
				}
			}
		}
		
		private void __Reactive_OnModelPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs args) => RaisePropertyChanged(args.PropertyName);
		public global::Galtaro.Shell.Presentation.Orders.OrdersModel Model => (global::Galtaro.Shell.Presentation.Orders.OrdersModel)__reactiveModel;
		public global::Uno.Extensions.Reactive.IAsyncCommand Dispose { get; private set; }
		public bool IsBusy
		{
			get => _isBusy.GetValue();
			set => _isBusy.SetValue(value);
		}
		public bool IsPaneOpen
		{
			get => _isPaneOpen.GetValue();
			set => _isPaneOpen.SetValue(value);
		}
		public bool IsNavLoading
		{
			get => _isNavLoading.GetValue();
			set => _isNavLoading.SetValue(value);
		}
		public global::System.Nullable<int> SelectedOrderId
		{
			get => _selectedOrderId.GetValue();
			set => _selectedOrderId.SetValue(value);
		}
		public int ScopeEventId
		{
			get => _scopeEventId.GetValue();
			set => _scopeEventId.SetValue(value);
		}
		public uint CurrentPage
		{
			get => _currentPage.GetValue();
			set => _currentPage.SetValue(value);
		}
		public uint PageSize
		{
			get => _pageSize.GetValue();
			set => _pageSize.SetValue(value);
		}
		public uint TotalCount
		{
			get => _totalCount.GetValue();
			set => _totalCount.SetValue(value);
		}
		public string? GrandTotalDisplay
		{
			get => _grandTotalDisplay.GetValue();
			set => _grandTotalDisplay.SetValue(value);
		}
		public string? GrandBalanceDisplay
		{
			get => _grandBalanceDisplay.GetValue();
			set => _grandBalanceDisplay.SetValue(value);
		}
		public Galtaro.Shell.Presentation.Orders.BindableOrderListFilterViewModel Filter { [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(Galtaro.Shell.Presentation.Orders.BindableOrderListFilterViewModel))] get; private set; }
		public global::Uno.Extensions.Reactive.IListFeed<Galtaro.Shell.Presentation.Orders.OrderListRow> Orders { [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(Galtaro.Shell.Presentation.Orders.OrderListRow))] get; private set; }
		public global::Uno.Extensions.Reactive.IAsyncCommand RefreshAsync { get; private set; }
		public global::System.Threading.Tasks.ValueTask<global::Galtaro.Data.Dto.Orders.OrderDeleteResultDto?> DeleteOrderAsync(int orderId, bool returnBatteries) => Model.DeleteOrderAsync(orderId, returnBatteries);
		public global::Uno.Extensions.Reactive.IAsyncCommand SelectAsync { get; private set; }
		public global::Uno.Extensions.Reactive.IAsyncCommand ClearFiltersAsync { get; private set; }
	}
}
